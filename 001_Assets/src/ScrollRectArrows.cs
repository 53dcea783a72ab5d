/*
 * Enables the left and right arrows of a horizontal ScrollRect by whether its content overflows
 * the viewport and how far it is scrolled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(ScrollRect))]
public class ScrollRectArrows : MonoBehaviour
{

	protected ScrollRect m_scrollRect;

	[SerializeField]
	[Header("Arrows")]
	protected Button m_arrowLeftButton;
	[SerializeField]
	protected Button m_arrowRightButton;

	void Start()
	{
		m_scrollRect = GetComponent<ScrollRect>();
		m_scrollRect.onValueChanged.AddListener(updateArrows);

		// Forces a layout pass so the widths read by the first updateArrows call are current.
		Canvas.ForceUpdateCanvases();

		updateArrows(m_scrollRect.normalizedPosition);
	}

	public void updateArrows(Vector2 normPos)
	{
		bool test = m_scrollRect.viewport.rect.width < m_scrollRect.content.rect.width;
		// Positions within 1% of either end count as that end, e.g. x=0.995 disables the right
		// arrow.
		m_arrowRightButton.interactable = test && normPos.x < 0.99f;
		m_arrowLeftButton.interactable = test && normPos.x > 0.01f;
	}
}
