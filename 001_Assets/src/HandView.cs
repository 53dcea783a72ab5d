/*
 * Keeps the ordered list of card views shown in a hand, plus a separate list of pending cards that
 * are announced before they arrive. It drives the layout, the drag controller and the preview
 * controller from these lists. A card is first passed to PrepareForNewCardAdded, which reserves
 * its slot in the layout, then to AddCard, which moves it from pending to the live list. OnEnable
 * must run before cards are handled, because it gives the layout the shared card list and gives
 * the controller index lookups into it. Most changes to the list end in UpdateLayout, which also
 * notifies OnCardHandModified listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;

[ExecuteInEditMode]
public class HandView : MonoBehaviour
{
  [SerializeField] HandViewLayout m_layout;
  [SerializeField] HandViewCardController m_controller;
  [HideInInspector, SerializeField] protected UnityEvent OnCardAdded;
  HandViewSimulationController m_simulationController;

  /// <summary>
  /// Receives the live card list itself, not a copy, each time UpdateLayout runs.
  /// </summary>
  public Action<List<CardView>> OnCardHandModified;


  public HandViewLayout HandViewLayout
  {
    get { return m_layout; }
  }

  /// <summary>
  /// Cards announced by PrepareForNewCardAdded but not yet given to AddCard. Lookups, refreshes and
  /// folding cover these as well.
  /// </summary>
  readonly List<CardView> m_pendingCards = new List<CardView>();
  public List<CardView> Cards
  {
    get
    {
      return m_cards;
    }
  }
  readonly List<CardView> m_cards = new List<CardView>();

  public int CardCount
  {
    get
    {
      return m_cards.Count;
    }
  }


  public bool IsDragEnabled
  {
    get
    {
      return m_controller.IsDragEnabled;
    }
  }

  public void SetDragEnabled(bool value, bool cancelActiveDrag = true)
  {
    m_controller.SetDragEnabled(value, cancelActiveDrag);
  }

  public bool AnyCardInteraction
  {
    get
    {
      return (m_controller != null) && m_controller.anyCardInteraction;
    }
  }


  public bool IsDraggingCard
  {
    get
    {
      return (null != m_controller) && (null != m_controller.draggedCard);
    }
  }


  public bool IsIntroCard
  {
    get
    {
      return false;
    }
  }

  [UsedImplicitly]
  public void OnEnable()
  {
    // The layout gets the same list instance, so later adds and removals here are seen by it
    // without reassignment.
    m_layout.Cards = m_cards;

    if (null != m_controller)
    {
      // These lambdas read the live list, so an index is only valid until the next change to the
      // hand.
      m_controller.GetCardIndex = c => m_cards.IndexOf(c);
      m_controller.GetCardView = i => m_cards[i];
      // Spectators cannot drag cards. This is evaluated only when the component is enabled.
      m_controller.IsDragForbidden = OmgMain.FightInfo != null && OmgMain.FightInfo.IsSpectator;
    }

    // Optional: preview calls do nothing when this component is absent.
    m_simulationController = GetComponent<HandViewSimulationController>();
    UpdateLayout();
  }


  public bool PlayerSide
  {
    get
    {
      return m_layout.PlayerSide;
    }
  }



  public void PrepareForNewCardAdded(CardView card)
  {
    // add an entry in HandLayout for future card created. In this way, we'll be able to ask for the card position
    // before actual card creation
    m_layout.AddFutureCard(card.CardInstanceId);

    UpdateLayout();

    m_pendingCards.Add(card);
  }


  public void AddCard(CardView card)
  {
    // Clearing the pending entry and the reserved layout slot before adding keeps the card from
    // being counted twice.
    m_pendingCards.Remove(card);
    m_layout.RemoveFutureCard(card.CardInstanceId);

    card.transform.SetParent(transform, true);
    card.gameObject.SetActive(true);

    CanvasGroup canvasGroup = card.GetComponent<CanvasGroup>();
    // The card joins the hand unable to block raycasts or take input, whatever its own settings
    // were.
    canvasGroup.blocksRaycasts = false;
    canvasGroup.interactable = false;

    m_cards.Add(card);
    // Only player-side hands attach a controller.
    AttachCardController(card);
    UpdateLayout();
    OnCardAdded.Invoke();
  }

  // used when card is changed
  public void ReplaceCard(CardInstanceId id, CardView newCard)
  {
    // Only the first card with a matching id is replaced. If none matches, newCard is left
    // unparented and unchanged.
    int cardCount = m_cards.Count;
    for (var i = 0; i < cardCount; i++)
    {
      CardView card = m_cards[i];

      if (card.CardInstanceId == id)
      {
        Transform oldCardTransform = card.transform;
        Transform newCardTransform = newCard.transform;

        // insert new card in hierarchy
        newCardTransform.SetParent(transform, false);

        // copy old card round
        newCardTransform.localPosition = oldCardTransform.localPosition;
        newCardTransform.localRotation = oldCardTransform.localRotation;
        newCardTransform.localScale = oldCardTransform.localScale;

        // The old view is destroyed and its index in m_cards reused, so the new card keeps the
        // same position in the hand.
        Destroy(card.gameObject);

        newCard.gameObject.SetActive(true);

        CanvasGroup canvasGroup = newCard.GetComponent<CanvasGroup>();
        canvasGroup.blocksRaycasts = false;
        canvasGroup.interactable = false;

        m_cards[i] = newCard;

        AttachCardController(newCard);

        UpdateLayout();
        return;
      }
    }
  }


  public CardView RemoveCard(CardInstanceId cardId)
  {
    // A missing id is logged and returns null, leaving the hand and any preview untouched.
    int cardIndex = m_cards.FirstIndexOf(c => c.CardInstanceId == cardId);
    if (cardIndex < 0)
    {
      Debug.Log("[HandView] Card was not found during RemoveCard. cardId:" + cardId.Value);
      return null;
    }
    // The preview stops before removal. The removed view is not destroyed, so the caller owns it
    // afterwards.
    StopCardPreview();
    CardView card = m_cards[cardIndex];
    m_cards.RemoveAt(cardIndex);
    UpdateLayout();
    return card;
  }


  public void RefreshCardUsability(CardView cardView)
  {
    // Cards in a folded hand are forced disabled.
    cardView.ForceDisable = m_layout.folded;
    cardView.RefreshActionPoints(OmgMain.FightInfo.Allied, true);
    cardView.RefreshHighlight();
  }


  public void RefreshCardsActionPoints()
  {
    // Live and pending cards are both refreshed against the allied fighter, skipping null entries,
    // so a card still arriving shows current costs.
    Fighter allied = OmgMain.FightInfo.Allied;
    int cardCount = m_cards.Count;
    for (int i = 0; i < cardCount; i++)
    {
      CardView cardView = m_cards[i];
      if (null != cardView)
      {
        cardView.RefreshActionPoints(allied, true);
        cardView.RefreshHighlight();
      }
    }

    int pendingCardCount = m_pendingCards.Count;
    for (int i = 0; i < pendingCardCount; i++)
    {
      CardView cardView = m_pendingCards[i];
      if (null != cardView)
      {
        cardView.RefreshActionPoints(allied, true);
        cardView.RefreshHighlight();
      }
    }
  }

  public void RefreshCardsSecondaryCosts()
  {
    Fighter allied = OmgMain.FightInfo.Allied;
    int cardCount = m_cards.Count;
    for (int i = 0; i < cardCount; i++)
    {
      CardView cardView = m_cards[i];
      if (null != cardView)
      {
        cardView.RefreshSecondaryCosts(allied);
        cardView.RefreshHighlight();
      }
    }

    int pendingCardCount = m_pendingCards.Count;
    for (int i = 0; i < pendingCardCount; i++)
    {
      CardView cardView = m_pendingCards[i];
      if (null != cardView)
      {
        cardView.RefreshSecondaryCosts(allied);
        cardView.RefreshHighlight();
      }
    }
  }


  /// <summary>
  /// Unlike the two methods above, this one does not refresh highlights.
  /// </summary>
  public void RefreshCardsDamageBoosts()
  {
    Fighter allied = OmgMain.FightInfo.Allied;
    int cardCount = m_cards.Count;
    for (int i = 0; i < cardCount; i++)
    {
      CardView cardView = m_cards[i];
      if (null != cardView)
      {
        cardView.RefreshDamageBoost(allied);
      }
    }

    int pendingCardCount = m_pendingCards.Count;
    for (int i = 0; i < pendingCardCount; i++)
    {
      CardView cardView = m_pendingCards[i];
      if (null != cardView)
      {
        cardView.RefreshDamageBoost(allied);
      }
    }
  }


  public void MarkCardForRemoval(int id)
  {
    // The int is cast to CardInstanceId and unknown ids are ignored. Pending cards can be marked
    // too, because GetCardView searches both lists.
    CardView card = GetCardView((CardInstanceId) id);
    if (null != card)
    {
      card.MarkForRemoval();
    }
  }

  void AttachCardController(CardView card)
  {
    // Opponent hands never get a controller attached.
    if (!PlayerSide)
    {
      return;
    }

    if (null != m_controller)
    {
      m_controller.AttachTo(card);
    }
  }


  public void UpdateLayout()
  {
    if (m_layout != null)
    {
      m_layout.UpdateLayout();
    }
    OnCardHandModified.SafeInvoke(m_cards);
  }


  public void SetCardsCollidersEnabled(bool value)
  {
    for (var i = 0; i < m_cards.Count; i++)
    {
      // Only the first collider found in each card's children is toggled.
      Collider col = m_cards[i].GetComponentInChildren<Collider>();
      if (col != null)
      {
        col.enabled = value;
      }
    }
  }


  /// <summary>
  /// Live cards are searched before pending ones, so a card present in both lists is returned from
  /// the live list.
  /// </summary>
  public CardView GetCardView(CardInstanceId id)
  {
    // find InGame entries
    int cardCount = m_cards.Count;
    for (var i = 0; i < cardCount; i++)
    {
      CardView card = m_cards[i];
      if (card.CardInstanceId == id)
      {
        return card;
      }
    }

    // find pending entries
    int pendingCardCount = m_pendingCards.Count;
    for (var i = 0; i < pendingCardCount; i++)
    {
      CardView card = m_pendingCards[i];
      if (card.CardInstanceId == id)
      {
        return card;
      }
    }

    return null;
  }


  public void ForeachCard(Action<CardView> action)
  {
    int cardCount = m_cards.Count;
    for (var i = 0; i < cardCount; i++)
    {
      CardView card = m_cards[i];
      action(card);
    }
  }


  /// <summary>
  /// Matches on the id of each view's CardInstance. Pending cards are not checked.
  /// </summary>
  public bool Contains(CardInstance card)
  {
    return m_cards.Any(c => c.CardInstance.Id == card.Id);
  }


  /// <summary>
  /// Destroys live views and clears the layout. Pending cards stay in m_pendingCards, and
  /// OnCardHandModified is not raised.
  /// </summary>
  public void Clear()
  {
    int cardCount = m_cards.Count;
    for (var i = 0; i < cardCount; i++)
    {
      CardView card = m_cards[i];
      if (null != card)
      {
        Destroy(card.gameObject);
      }
    }
    m_cards.Clear();
    m_layout.Clear();
  }


  public void FoldHand(bool folded)
  {
    // Returning when nothing changes avoids resetting every card and a needless relayout.
    if (m_layout.folded == folded)
    {
      return;
    }

    m_layout.folded = folded;
    // Opponent-side cards stay disabled even when unfolded. For example, folded false on the
    // opponent side still gives true.
    bool forceDisable = folded || !m_layout.PlayerSide;

    int cardCount = m_cards.Count;
    for (var i = 0; i < cardCount; i++)
    {
      m_cards[i].ForceDisable = forceDisable;
    }

    int pendingCardCount = m_pendingCards.Count;
    for (var i = 0; i < pendingCardCount; i++)
    {
      m_pendingCards[i].ForceDisable = forceDisable;
    }

    UpdateLayout();
  }


  /// <summary>
  /// Does nothing unless the card is mid-play. The flag is cleared before the controller is told to
  /// cancel.
  /// </summary>
  public void CancelPendingPlayCard(CardView card)
  {
    if (card.IsBeingPlayed)
    {
      card.IsBeingPlayed = false;
      if (null != m_controller)
      {
        m_controller.CancelPlayedCard(card, true);
      }
    }
  }

  /// <summary>
  /// index refers to the live list only, and it is read only when a preview controller exists.
  /// </summary>
  public void StartCardPreview(int index)
  {
    if (null != m_simulationController)
    {
      CardView card = m_cards[index];
      if (null != card)
      {
        m_simulationController.StartCardPreview(card);
      }
    }
  }

  public void StopCardPreview()
  {
    if (null != m_simulationController)
    {
      m_simulationController.StopCardPreview();
    }
  }
}
