using UnityEngine;

namespace Pelnerix.OMG.Games.Summons
{
	/// <summary>
	/// A stat shown on a summon on the board: shown by its picto.
	/// </summary>
	public class CaracValue : MonoBehaviour
	{
		[SerializeField] protected SpriteRenderer m_picto;
	}
}
