/*
 * Draws the match history as a horizontal scrolling strip, turning each HistoryEvent into a tree
 * of author, target and effect visuals. Layout work is deferred: AddEvent, RemoveEvent, scroll
 * changes and resizes only set dirty flags, and Update consumes them by first resizing the scroll
 * content and then placing every element. Elements that scroll past the left or right dummy are
 * squeezed into a pile beside it, and those beyond the pile are deactivated. UpdateGridSize
 * derives the element scale and slot size from the scroll rect's height, and positions are only
 * meaningful after it has run at least once.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using static Pelnerix.OMG.Games.Events;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Core.Extensions;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

public class HistoryPreview : MonoBehaviour
{
	[SerializeField] private RectTransform m_resizableContent;
	[SerializeField] private ScrollRect m_scrollRect;
	[SerializeField] private RectTransform m_rightDummy;
	[SerializeField] private RectTransform m_leftDummy;
	[SerializeField] private float m_space;
	[SerializeField] private bool m_beginToLeft;
	[Header("Pile")]
	[SerializeField] private float m_pileOffset;
	[SerializeField] private int m_nbElementVisibleInPile;
	[Header("Event Prefab")]
	[SerializeField] private HistoryVisualEvent m_eventPrefab;
	[SerializeField] private CanvasGroup m_eventIconFightPrefab;
	[SerializeField] private CanvasGroup m_eventIconBasePrefab;
	[SerializeField]
	[Header("Prefabs object")]
	private HistoryVisualObject m_emptyObjectPrefab;
	[SerializeField] private HistoryVisualObjectCard m_cardObjectPrefab;
	[SerializeField] private HistoryVisualObjectDofus m_dofusObjectPrefab;
	[Header("Prefabs effect")]
	[SerializeField] private HistoryVisualEffectTrigger m_triggerEffectPrefab;
	[SerializeField] private HistoryVisualEffectDammage m_damageEffectPrefab;
	[SerializeField] private HistoryVisualEffect m_summonPropertyEffectPrefab;
	[SerializeField] private HistoryVisualEffectCardMoved m_cardMovedEffectPrefab;

	/// <summary>
	/// Every layout size is multiplied by this factor before it is compared with or added to world
	/// positions.
	/// </summary>
	private float m_canvasScale = 0.01f;
	private float m_elementScale;
	private Vector3 m_elementSize;

	private bool m_scrollContentDirty;
	private bool m_elementPositionDirty;

	protected List<HistoryVisualEvent> m_elements = new List<HistoryVisualEvent>();

	protected bool ScrollContentDirty
	{
		get { return m_scrollContentDirty; }
		// Setting content dirty also sets position dirty, because a new width moves every element;
		// clearing it leaves the position flag alone.
		set
		{
			m_scrollContentDirty = value;
			if (value)
				ElementPositionDirty = true;
		}
	}

	protected bool ElementPositionDirty
	{
		get { return m_elementPositionDirty; }
		set { m_elementPositionDirty = value; }
	}

	protected void Awake()
	{
		m_scrollRect.onValueChanged.AddListener(OnScrollValueChanged);
	}

	// Mono
	private void Update()
	{
		// Content width is the sum of each scaled element width plus one space between neighbours:
		// three elements 100 wide at scale 1 with m_space 10 give 300 + 20 = 320. An empty list
		// gives width 0.
		if (ScrollContentDirty)
		{
			float newContentWidth = 0f;
			if (m_elements.Count > 0)
			{
				for (int i = 0; i < m_elements.Count; i++)
				{
					newContentWidth += m_elements[i].TotalSize.x * m_elements[i].transform.localScale.x;
				}
				newContentWidth += m_space * (m_elements.Count - 1);
			}
			m_scrollRect.content.sizeDelta = new Vector2(newContentWidth, m_scrollRect.content.sizeDelta.y);
			ScrollContentDirty = false;
		}

		if (ElementPositionDirty)
		{
			// With nothing to place, the flag is cleared and the rest of Update is skipped.
			if (m_elements.Count == 0)
			{
				ElementPositionDirty = false;
				return;
			}

			Vector3 rightDummyPos = m_rightDummy.position;
			Vector3 leftDummyPos = m_leftDummy.position;
			// Elements left of the midpoint between the dummies belong to the left side and the
			// rest to the right.
			Vector3 zeroPos = (rightDummyPos + leftDummyPos) / 2.0f;
			float rightPilePosX = rightDummyPos.x + m_pileOffset * m_canvasScale;
			float leftPilePosX = leftDummyPos.x - m_pileOffset * m_canvasScale;
			// Right limit for the visible span passed to each element: the right dummy plus half
			// an element width.
			float clampRightX = rightDummyPos.x + m_elementSize.x / 2.0f * m_canvasScale;
			Vector3 elementPos = Vector3.zero;
			if (m_beginToLeft)
			{
				elementPos = m_scrollRect.content.transform.position + Vector3.right * m_eventPrefab.OriginalSize.x * m_canvasScale * m_elementScale / 2.0f;
			}
			else
			{
				elementPos = m_scrollRect.content.transform.position + Vector3.right * m_eventPrefab.OriginalSize.x * m_canvasScale * m_elementScale / 2.0f;
			}

			// Walks from the newest element (last index) to the oldest, so i counts positions away
			// from the starting edge.
			for (int i = 0; i < m_elements.Count; i++)
			{ // Trigger are created by event, so by order reverse
				int index = m_elements.Count - 1 - i;
				HistoryVisualEvent element = m_elements[index];

				// In this mode the cursor steps left before each placement by the element's scaled
				// width, adding a space for every element after the first.
				if (!m_beginToLeft)
				{
					elementPos -= Vector3.right * (element.TotalSize.x * element.transform.localScale.x + (i > 0 ? m_space : 0.0f)) * m_canvasScale;
				}

				Vector3 targetPos = elementPos;
				if (targetPos.x < zeroPos.x)
				{ // Left part

					// Reparenting keeps local values, so the world position is set again below;
					// the sibling order keeps the drawing order consistent with the walk
					// direction.
					element.transform.SetParent(m_leftDummy, false);

					if (m_beginToLeft)
						element.transform.SetAsLastSibling();
					else
						element.transform.SetAsFirstSibling();

					if (targetPos.x < leftDummyPos.x)
					{ // Hiding or above the dummy

						// Compute how many pixels I need to correct my pos
						float hideStartX = leftDummyPos.x - m_nbElementVisibleInPile * (m_elementSize.x + m_space) * m_canvasScale - element.TargetLayoutSize.x * m_canvasScale * element.transform.localScale.x;
						// The pile starts after room for m_nbElementVisibleInPile slots plus this
						// element's own width; elements get one more slot and their newer
						// neighbour's width before they are hidden entirely.
						float hideEndX = hideStartX - (m_elementSize.x + m_space) * m_canvasScale;

						if (index + 1 < m_elements.Count)
							hideEndX -= m_elements[index + 1].TotalSize.x * m_canvasScale * element.transform.localScale.x;

						if (targetPos.x < hideEndX)
						{
							element.gameObject.SetActive(false);
						}
						else
						{
							element.gameObject.SetActive(true);
							// Maps the range from hideStartX to the dummy onto the range from the
							// pile to the dummy. Mathf.Lerp clamps t to 0..1, so anything left of
							// hideStartX sits exactly on leftPilePosX. For example, with the dummy
							// at 0 and hideStartX at -3, a target at -1.5 gives t = 0.5, halfway
							// between the pile and the dummy.
							float interpolation = (targetPos.x - hideStartX) / (leftDummyPos.x - hideStartX);
							targetPos = targetPos.WithX(Mathf.Lerp(leftPilePosX, leftDummyPos.x, interpolation));
						}
					}
				}
				else
				{ // Right part

					element.transform.SetParent(m_rightDummy, false);

					if (m_beginToLeft)
						element.transform.SetAsFirstSibling();
					else
						element.transform.SetAsLastSibling();

					if (targetPos.x > rightDummyPos.x)
					{ // Hiding or above the dummy

						// Compute how many pixels I need to correct my pos
						float hideStartX = rightDummyPos.x + m_nbElementVisibleInPile * (m_elementSize.x + m_space) * m_canvasScale + element.TargetLayoutSize.x * m_canvasScale * element.transform.localScale.x;
						// Mirror of the left pile: the older neighbour at index - 1 widens the
						// band in which the element is still shown.
						float hideEndX = hideStartX + (m_elementSize.x + m_space) * m_canvasScale;
						if (index - 1 >= 0)
							hideEndX += m_elements[index - 1].TotalSize.x * m_canvasScale * element.transform.localScale.x;

						if (targetPos.x > hideEndX)
						{
							element.gameObject.SetActive(false);
						}
						else
						{
							element.gameObject.SetActive(true);
							// Here t is 0 at the dummy and 1 at hideStartX; beyond that it clamps
							// to 1, so the element rests on rightPilePosX.
							float interpolation = (targetPos.x - rightDummyPos.x) / (hideStartX - rightDummyPos.x);
							targetPos = targetPos.WithX(Mathf.Lerp(rightDummyPos.x, rightPilePosX, interpolation));
						}
					}
				}

				if (element.gameObject.activeInHierarchy)
				{
					// Hidden elements keep their last position; shown ones are held between the
					// two pile positions.
					targetPos = targetPos.ClampX(leftPilePosX, rightPilePosX);
					element.transform.position = targetPos;

					// The span runs from the element's unmoved slot edges, clamped to between the
					// moved element's left edge and clampRightX, then converted back to unscaled
					// layout units by dividing out localScale and m_canvasScale.
					Vector3 leftMaskPos = elementPos - Vector3.right * m_elementSize.x / 2.0f * m_canvasScale;
					Vector3 rightMaskPos = leftMaskPos + Vector3.right * element.TotalSize.x * element.transform.localScale.x * m_canvasScale;
					rightMaskPos = rightMaskPos.ClampX(targetPos.x - m_elementSize.x / 2.0f * m_canvasScale, clampRightX);
					leftMaskPos = leftMaskPos.ClampX(targetPos.x - m_elementSize.x / 2.0f * m_canvasScale, clampRightX);

					Debug.DrawLine(rightMaskPos, rightMaskPos + Vector3.up * 5.0f, Color.red);
					Debug.DrawLine(leftMaskPos, leftMaskPos + Vector3.up * 5.0f, Color.green);
					element.updateTragetPositions(elementPos, targetPos, (rightMaskPos.x - leftMaskPos.x) / element.transform.localScale.x / m_canvasScale);
				}

				// In this mode the cursor moves right after placement, so the first element starts
				// half a slot right of the content origin.
				if (m_beginToLeft)
					elementPos += Vector3.right * (element.TotalSize.x * element.transform.localScale.x + m_space) * m_canvasScale;
			}

			ElementPositionDirty = false;
		}

	}

	/// <summary>
	/// New events go to the end of the list, so they count as newest; they start under the right
	/// dummy until Update places them.
	/// </summary>
	public void AddEvent(HistoryEvent historyEvent)
	{
		HistoryVisualEvent visualEvent = createVisualHistoryEvent(historyEvent);
		m_elements.Add(visualEvent);
		visualEvent.transform.SetParent(m_rightDummy, false);
		visualEvent.transform.localScale = Vector3.one * m_elementScale;
		ScrollContentDirty = true;
	}

	/// <summary>
	/// Only drops the element from the layout list and requests a new width.
	/// </summary>
	private void RemoveEvent(HistoryVisualEvent element)
	{
		m_elements.Remove(element);
		ScrollContentDirty = true;
	}

	private void OnScrollValueChanged(Vector2 value)
	{
		ElementPositionDirty = true;
	}

	private void OnRectTransformDimensionsChange()
	{
		UpdateGridSize();
	}

	/// <summary>
	/// The scroll rect's height becomes the element height, and the element width follows
	/// OriginalRatio. The slot count is the floor of the available width over width plus space:
	/// 1000 available with width 90 and space 10 gives 10 slots and a content width of 900 + 90 =
	/// 990.
	/// </summary>
	private void UpdateGridSize()
	{
		float rectHeight = ((RectTransform) m_scrollRect.transform).rect.height;
		float rectWidth = ((RectTransform) transform).rect.width - m_pileOffset*2.0f;

		float elementPrefabSideSize = rectHeight;
		float elementWidth = elementPrefabSideSize * m_eventPrefab.OriginalRatio;

		int rectRowCount = Mathf.FloorToInt(rectWidth / (elementWidth + m_space));
		float widthContentModif = rectRowCount * elementWidth + (rectRowCount - 1) * m_space;
		m_resizableContent.SetWidth(widthContentModif);

		m_rightDummy.sizeDelta = new Vector2(elementWidth, elementPrefabSideSize);
		// Each dummy is one slot in size, offset by half an element width: negative for the right
		// dummy and positive for the left.
		m_rightDummy.anchoredPosition = new Vector2(-elementWidth/2.0f, 0);
		m_leftDummy.sizeDelta = new Vector2(elementWidth, elementPrefabSideSize);
		m_leftDummy.anchoredPosition = new Vector2(elementWidth/2.0f, 0);

		// The scale maps the prefab's original height onto the row height and is applied again to
		// every existing element.
		m_elementScale = elementPrefabSideSize / m_eventPrefab.OriginalSize.y;

		m_elementSize = m_eventPrefab.OriginalSize * m_elementScale;
		foreach (HistoryVisualEvent element in m_elements)
		{
			element.transform.localScale = Vector3.one * m_elementScale;
		}

		ScrollContentDirty = true;
	}

	private HistoryVisualEvent createVisualHistoryEvent(HistoryEvent historyEvent)
	{
		// Trigger events show the author's own first effect visual and, over it, a trigger visual
		// that tints the card.
		HistoryVisualObject parentVisualObject = createVisualHistoryObject(historyEvent.Author);

		if (historyEvent.EventType == HistoryEvent.Type.Trigger)
		{
			HistoryVisualEffectTrigger visualEffectTrigger = Instantiate(m_triggerEffectPrefab);
			visualEffectTrigger.setInfo(parentVisualObject, historyEvent.Author.Effects);
			parentVisualObject.attachEffect(visualEffectTrigger);
		}

		List<HistoryVisualObject> targetVisualObjects = new List<HistoryVisualObject>();
		for (int didx = 0; didx < historyEvent.Targets.Count; didx++)
		{
			HistoryVisualObject childVisualObject = createVisualHistoryObject(historyEvent.Targets[didx]);
			targetVisualObjects.Add(childVisualObject);
		}

		HistoryVisualEvent visualHistoryEvent = Instantiate(m_eventPrefab);
		// The final flag tells the visual whether this is a fight event.
		visualHistoryEvent.setObjects(parentVisualObject, targetVisualObjects, historyEvent.EventType == HistoryEvent.Type.Fight);

		// The icon is only added when there are targets; createEventIcon may return null for event
		// types it does not map.
		if (targetVisualObjects.Count > 0)
			visualHistoryEvent.setEventIcon(createEventIcon(historyEvent.EventType));

		return visualHistoryEvent;
	}

	private HistoryVisualObject createVisualHistoryObject(HistoryObject historyObject)
	{
		HistoryVisualObject visualObject = null;
		// HistorySummonObject and HistoryAoeObject derive from HistoryCardObject, so they also use
		// the card prefab; any other entry type gets the empty prefab.
		if (historyObject is HistoryCardObject)
		{
			HistoryVisualObjectCard visualObjectCard = Instantiate(m_cardObjectPrefab);
			visualObjectCard.setInfo(historyObject as HistoryCardObject);
			visualObject = visualObjectCard;
		}
		else if (historyObject is HistoryDofusObject)
		{
			HistoryVisualObjectDofus visualObjectDofus = Instantiate(m_dofusObjectPrefab);
			visualObjectDofus.setInfo(historyObject as HistoryDofusObject);
			visualObject = visualObjectDofus;
		}
		
		if (visualObject == null)
		{
			visualObject = Instantiate(m_emptyObjectPrefab);
		}

		// The visual type is chosen from the first event alone, but it receives the whole list;
		// this matches TryMergeWith, which groups events by their first type.
		if (historyObject.Effects.Count > 0)
		{
			HistoryVisualEffect effect = createVisualHistoryEffect(historyObject.Effects[0]);
			if (effect != null)
			{
				effect.setInfo(visualObject, historyObject.Effects);
				visualObject.attachEffect(effect);
			}
		}

		return visualObject;
	}

	private HistoryVisualEffect createVisualHistoryEffect(GameEvent gameEvent)
	{
		// The group order in HistoryObject decides the visual: group 0 uses the property prefab,
		// group 1 the damage prefab, CARD_MOVED its own prefab, and any other type gets no effect
		// visual.
		if (Array.IndexOf(HistoryObject.m_mergeableEvent[0], gameEvent.EventType) != -1)
		{
			return Instantiate(m_summonPropertyEffectPrefab);
		}
		
		if (Array.IndexOf(HistoryObject.m_mergeableEvent[1], gameEvent.EventType) != -1)
		{
			return Instantiate(m_damageEffectPrefab);
		}
		
		switch (gameEvent.EventType)
		{
			case GameEventData.Types.EventType.CARD_MOVED:
				return Instantiate(m_cardMovedEffectPrefab);
		}
		
		return null;
	}

	/// <summary>
	/// Fight gets the fight icon, CardPlayed and Trigger share the base icon, and any other type
	/// yields null.
	/// </summary>
	private CanvasGroup createEventIcon(HistoryEvent.Type type)
	{
		switch (type)
		{
			case HistoryEvent.Type.Fight:
				return Instantiate(m_eventIconFightPrefab);
			case HistoryEvent.Type.CardPlayed:
			case HistoryEvent.Type.Trigger:
				return Instantiate(m_eventIconBasePrefab);
		}

		return null;
	}
}
