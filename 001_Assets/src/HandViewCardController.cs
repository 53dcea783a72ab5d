using System;
using UnityEngine;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine.EventSystems;

/// <summary>
/// Drags the cards of the player's hand: a card that can't be played raises OnCardDragError;
/// otherwise the drag raises OnCardDragBegin, OnCardDrag and, on release, OnCardDragEnd with a
/// CardPlayingState. A card neither played nor deferred by the end handler goes back to the hand
/// (OnCardDragCancelled); a deferred one goes back when its deferred action finds it unplayed.
/// </summary>
public class HandViewCardController : MonoBehaviour
{
	/// <summary>
	/// Forwards a card's drag events to its hand's controller.
	/// </summary>
	public class CardDragHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public HandViewCardController controller;
		public CardView card;

		public void OnBeginDrag(PointerEventData eventData)
		{
			controller.BeginDrag(card);
		}

		public void OnDrag(PointerEventData eventData)
		{
			controller.Drag(card, eventData.position);
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			controller.EndDrag(card, eventData.position);
		}
	}

	private bool m_dragEnabled = true;

	public Func<CardView, int> GetCardIndex;
	public Func<int, CardView> GetCardView;
	public bool IsDragForbidden;

	public CardView draggedCard { get; private set; }

	public bool IsDragEnabled
	{
		get { return m_dragEnabled && !IsDragForbidden; }
	}

	/// <summary>
	/// True while a card is dragged.
	/// </summary>
	public bool anyCardInteraction
	{
		get { return null != draggedCard; }
	}

	public void SetDragEnabled(bool value, bool cancelActiveDrag = true)
	{
		m_dragEnabled = value;
		if (!value && cancelActiveDrag && null != draggedCard)
		{
			CardView card = draggedCard;
			draggedCard = null;
			ReturnToHand(card);
		}
	}

	public void AttachTo(CardView card)
	{
		CardDragHandler handler = card.GetComponent<CardDragHandler>() ?? card.gameObject.AddComponent<CardDragHandler>();
		handler.controller = this;
		handler.card = card;
		// The hand leaves the card's raycasts off; the controller lets the pointer grab it.
		card.GetComponent<CanvasGroup>().blocksRaycasts = true;
	}

	/// <summary>
	/// A card whose play the server refused goes back to the hand.
	/// </summary>
	public void CancelPlayedCard(CardView card, bool notify)
	{
		card.gameObject.SetActive(true);
		ReturnToHand(card, notify);
	}

	public void BeginDrag(CardView card)
	{
		if (!IsDragEnabled || null != draggedCard)
		{
			return;
		}

		if (!card.Playable)
		{
			GameSingleton.Instance.OnCardDragError.SafeInvoke(card, IsDragEnabled);
			return;
		}

		draggedCard = card;
		GameSingleton.Instance.OnCardDragBegin.SafeInvoke(card);
	}

	public void Drag(CardView card, Vector2 position)
	{
		if (card != draggedCard)
		{
			return;
		}

		card.transform.position = new Vector3(position.x, position.y, card.transform.position.z);
		GameSingleton.Instance.OnCardDrag.SafeInvoke(card);
	}

	public void EndDrag(CardView card, Vector2 position)
	{
		if (card != draggedCard)
		{
			return;
		}
		draggedCard = null;

		CardPlayingState playingState = null;
		playingState = new CardPlayingState(() =>
		{
			if (!playingState.Played)
			{
				ReturnToHand(card);
			}
		});

		GameSingleton.Instance.OnCardDragEnd.SafeInvoke(card, new Vector3(position.x, position.y, 0f), playingState);

		if (!playingState.Played && !playingState.Deferred)
		{
			ReturnToHand(card);
		}
	}

	private void ReturnToHand(CardView card, bool notify = true)
	{
		HandView hand = GetComponent<HandView>();
		if (null != hand)
		{
			hand.UpdateLayout();
		}
		if (notify)
		{
			GameSingleton.Instance.OnCardDragCancelled.SafeInvoke(card);
		}
	}
}
