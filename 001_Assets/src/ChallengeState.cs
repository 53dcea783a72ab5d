/*
 * Shows or hides the tick image through a write-only Selected flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChallengeState : MonoBehaviour
{
	[SerializeField]
	private Image m_tickImage;

	public bool Selected
	{
		set { m_tickImage.gameObject.SetActive(value); }
	}
}
