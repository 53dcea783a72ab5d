/*
 * Keeps a highlight object under the playground, offset along z by m_zOffset, and hidden until
 * Display moves it onto a board cell and shows it; Hide only deactivates it.
 */
using UnityEngine;
using UnityEngine.Events;

public class CellHighlight : MonoBehaviour
{
	[SerializeField]
	protected float m_zOffset = -0.15f;

	[HideInInspector]
	[SerializeField]
	protected UnityEvent OnDisplay;

	protected void Awake()
	{
		transform.SetParent(OmgMain.Playground.InstantiationTransform, false);
		transform.localPosition = new Vector3(0f, 0f, m_zOffset);
		Hide();
	}

	public void Display(Coords coords)
	{
		OnDisplay.Invoke();

		// OnDisplay has already fired here, yet for x of 0 or 9 the highlight is neither moved nor
		// activated, so it keeps its current parent and visibility.
		if (coords.x == 0 || coords.x == 9)
		{
			return;
		}

		BoardCell bc = OmgMain.Playground.Board.GetBoardCell(coords);
		transform.SetParent(bc.transform, false);

		gameObject.SetActive(true);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
