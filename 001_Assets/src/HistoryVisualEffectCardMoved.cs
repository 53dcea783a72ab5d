/*
 * Shows one icon for a card move, chosen from the destination after both locations are converted
 * relative to the concerned fighter.
 */
using System.Collections.Generic;
using Assets.Code.Game.Events;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

public class HistoryVisualEffectCardMoved : HistoryVisualEffect
{
	[SerializeField] private RectTransform m_iconDummy;

	[SerializeField][Header("Resources")] private GameObject m_drawIconPrefab;
	[SerializeField] private GameObject m_discardIconPrefab;
	[SerializeField] private GameObject m_banishIconPrefab;

	public override void setInfo(HistoryVisualObject visualObject, List<GameEvent> events)
	{
		// Only a single move event is handled; with any other count the method returns before
		// UpdateRenderersList, so the renderer list stays empty.
		if (events.Count != 1)
			return;

		CardMovedEvent cardMovedEvent = events[0] as CardMovedEvent;

		CardLocation locationFrom = CardMovedExecutor.relativeToMe((CardLocation) cardMovedEvent.CardLocationFrom, cardMovedEvent.ConcernedFighter);
		CardLocation locationTo = CardMovedExecutor.relativeToMe((CardLocation) cardMovedEvent.CardLocationTo, cardMovedEvent.ConcernedFighter);
		// Any hand destination uses the draw icon, graveyards and DiscardSent use the discard
		// icon, Banned uses the banish icon, and any other destination adds no icon.
		if (locationTo == CardLocation.OwnHand || locationTo == CardLocation.OpponentHand || locationTo == CardLocation.TemporaryHand)
		{
			if (locationFrom == CardLocation.DeckPreview)
			{ // Generate
				createIcon(m_drawIconPrefab);
			}
			else
			{ // Draw
				createIcon(m_drawIconPrefab);
			}
		}
		else if (locationTo == CardLocation.OwnGraveyard || locationTo == CardLocation.OpponentGraveyard || locationTo == CardLocation.DiscardSent)
		{
			createIcon(m_discardIconPrefab);
		}
		else if (locationTo == CardLocation.Banned)
		{
			createIcon(m_banishIconPrefab);
		}

		UpdateRenderersList();
	}

	public void createIcon(GameObject prefab)
	{
		GameObject icon = Instantiate(prefab);
		// Parenting without keeping the world position and then zeroing the local position centres
		// the icon on m_iconDummy.
		icon.transform.SetParent(m_iconDummy, false);
		icon.transform.localPosition = Vector3.zero;
	}
}
