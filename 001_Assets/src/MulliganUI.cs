using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using Assets.Code.Game.UI.Mulligan;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Opening-hand screen. Expected call order: SetCards, DrawCards, then ReplaceCards after
/// OnReplace, DrawBonusCards for the second player, and PushCardsToHand last.
/// </summary>
public class MulliganUI : BaseMenu
{
	/// <summary>
	/// The tutorial deals a fixed hand, so the card to swap is found by its position in m_cards.
	/// The list needs at least three cards, or the index lookup throws.
	/// </summary>
	private const int TUTO_MOST_EXPENSIVE_CARD_INDEX = 2;
	
	
	private CardDisplayLayout m_layout;
	private CardDisplayDrawing m_drawing;
	private CardDisplayDiscarding m_discarding;
	private BonusCardDisplayLayout m_bonusDrawing;
	private List<MulliganCard> m_cards;
	
	[SerializeField]
	[Space(10)]
	private GameObject m_removeMarkPrefab;
	
	[SerializeField]
	private GameObject m_bonusMarkPrefab;
	
	[SerializeField]
	private float m_pauseBeforeReDraw = 0.5f;
	
	[SerializeField]
	[Space(10)]
	private OpponentHand m_opponentHand;

	[SerializeField]
	[Space(10)]
	private AlertButton m_confirmButtonAlert;

	[SerializeField]
	private Text m_buttonTimer;

	[SerializeField]
	private Text m_textPlayerTurn;

	public AlertButton ConfirmButton
	{
		get { return m_confirmButtonAlert; }
	}

	[SerializeField]
	private TooltipUIBigInfo m_tutoTooltipInfo;

	[SerializeField]
	private Transform m_cardsDummy;

	[SerializeField]
	private Transform m_cardsTutoPos;

	[SerializeField]
	[Header("Tuto Hands Tooltips")]
	private GameObject m_buttonHand;

	[SerializeField]
	private GameObject m_cardHand;

	private bool IsTuto
	{
		get
		{
			return OmgMain.FightInfo != null && OmgMain.FightInfo.FightConfig.IsTuto;
		}
	}
	
	[SerializeField]
	[Header("WaitPopup")]
	protected AnimatedMenu m_waitingOpponentPopup;
	
	public event Action<IEnumerable<CardInstanceId>> OnReplace;
	
	private CardCapacitiesTooltipUI m_cardCapacityTooltip;
	
	protected override void OnEnable()
	{
		base.OnEnable();
		
		UseBlur(true);
		
		m_layout = GetComponent<CardDisplayLayout>();
		m_drawing = GetComponent<CardDisplayDrawing>();
		m_discarding = GetComponent<CardDisplayDiscarding>();
		m_bonusDrawing = GetComponent<BonusCardDisplayLayout>();

		m_tutoTooltipInfo.gameObject.SetActive(false);
		m_buttonHand.SetActive(false);
		m_cardHand.SetActive(false);

		m_buttonTimer.gameObject.SetActive(false);
		m_confirmButtonAlert.gameObject.SetActive(false);
		
		m_confirmButtonAlert.Button.onClick.AddListener(onConfirmClick);

		if (IsTuto)
		{
			m_textPlayerTurn.gameObject.SetActive(false);
		}
		else
		{
			m_textPlayerTurn.text = GameSingleton.GetText( OmgMain.FightInfo.PlayerIsFirst ? i18nTextKey.MULLIGAN_FIRST_PLAYER : i18nTextKey.MULLIGAN_SECOND_PLAYER);
			m_textPlayerTurn.gameObject.SetActive(true);
		}
	}
	
	protected override void OnDisable()
	{
		base.OnDisable();

		m_waitingOpponentPopup.Close();
		m_confirmButtonAlert.Button.onClick.RemoveAllListeners();
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		
		if (m_pileTransform != null)
		{
			Destroy(m_pileTransform.gameObject);
			m_pileTransform = null;
		}

		if (m_cardCapacityTooltip != null)
		{
			Destroy(m_cardCapacityTooltip.gameObject);
			m_cardCapacityTooltip = null;
		}
	}

	private Transform m_pileTransform;
	
	protected void Start()
	{
		m_pileTransform =
			OmgMain.FrontGameUI.CardAnimationController.CopyTransformInParent(CardKeyLocation.OwnPile,
		                                                                          GameSingleton.Instance.CanvasUIWorld.transform);

		// The pile is both where drawn cards start and where discarded cards fly back to. The two
		// must share one transform so a swap leaves and returns at the same spot.
		m_drawing.BeginTransform = m_discarding.EndTransform = m_pileTransform;

		// In the tutorial the cards move to the tutorial anchor. Otherwise the line writes back
		// their current position and nothing changes.
		m_cardsDummy.localPosition = IsTuto ? m_cardsTutoPos.localPosition : m_cardsDummy.localPosition;
		m_waitingOpponentPopup.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// m_cards is rebuilt here, so each list index matches the order the server dealt. No
	/// controllers are attached yet, so the cards cannot be clicked until DrawCards finishes.
	/// </summary>
	public void SetCards(List<CardInstance> cards)
	{
		int drawCount = cards.Count;
		m_cards = new List<MulliganCard>(drawCount);

		for (int i = 0; i < drawCount; i++)
		{
			MulliganCard mulliganCard = CreateMulliganCard(cards[i]);
			m_cards.Add(mulliganCard);

			m_drawing.SetCardToBegin(mulliganCard.CardView);
		}
	}

	private MulliganCard CreateMulliganCard(CardInstance cardInstance)
	{
		CardView cardView = CreateCardView(cardInstance);
		return new MulliganCard(cardView);
	}

	private CardView CreateCardView(CardInstance card)
	{
		Fighter fighter = OmgMain.FightInfo.Allied;
		CardView cardView = OmgMain.PrefabFactory.CreateCardView(card, fighter);
		cardView.SetCardBack(fighter.Customisations.cardBack);
		return cardView;
	}
	
	private void SetupMulliganCardController(MulliganCard card)
	{
		MulliganCardViewController viewController = card.AttachController();

		viewController.Interactable = true;
		viewController.OnClick += m => onMulliganCardClick(card);
		viewController.OnEnter += m => onMulliganCardEnter(card);
		viewController.OnExit += m => onMulliganCardExit(card);
	}
	
	/// <summary>
	/// Clears marks and selection first and waits one transition so the controllers can animate
	/// back. Only then are they removed. With no cards the wait is zero.
	/// </summary>
	public IEnumerator ClearCards()
	{
		// A spectator may get the player's choice before its cards are set and drawn (their controllers come at the draw's end).
		while (m_cards == null || m_cards.Exists(c => c.Controller == null))
		{
			yield return null;
		}
		int cardCount = m_cards.Count;
		for (int i = 0; i < cardCount; i++)
		{
			MulliganCard mulliganCard = m_cards[i];
			mulliganCard.DestroyMark();
			mulliganCard.Controller.Selected = false;
			mulliganCard.Controller.Interactable = true;
		}
		
		// All cards share one transition duration, so the first card's value stands for the rest.
		float animDuration = cardCount == 0 ? 0 : m_cards[0].Controller.TransitionDuration;
		yield return new WaitForSeconds(animDuration);
		
		for (int i = 0; i < cardCount; i++)
		{
			MulliganCard mulliganCard = m_cards[i];
			mulliganCard.DetachController();
		}
	}

	private int m_tutoConfirmClickCount;
	
	private bool m_tutoGoodCardChoice;

	/// <summary>
	/// In the tutorial, the first confirm without the expected card only shows a hint and does not
	/// send the swap. A second confirm in a row sends it anyway, because the count reaches 2. A
	/// card click resets the count to 0.
	/// </summary>
	private void onConfirmClick()
	{
		if (IsTuto)
		{
			m_tutoConfirmClickCount++;
			MulliganCard mostExpensiveMulliganCard = m_cards[TUTO_MOST_EXPENSIVE_CARD_INDEX];
			CardView mostExpensiveCardCard = mostExpensiveMulliganCard.CardView;

			m_buttonHand.SetActive(false);
			m_tutoGoodCardChoice = mostExpensiveMulliganCard.Controller.Selected;

			if (!m_tutoGoodCardChoice && m_tutoConfirmClickCount < 2)
			{
				DisplayTutoInfo(GameSingleton.GetText(i18nTextKey.TUTO_MULLIGAN_MOST_EXPENSIVE_NOT_SELECTED));
				m_cardHand.transform.position = new Vector3(mostExpensiveCardCard.ActionPoint.transform.position.x + 3f, mostExpensiveCardCard.ActionPoint.transform.position.y, mostExpensiveCardCard.ActionPoint.transform.position.z);
				m_cardHand.SetActive(true);
				return;
			}
			m_tutoTooltipInfo.Close();
		}

		m_confirmButtonAlert.gameObject.SetActive(false);

		List<CardInstanceId> removedCardIds = new List<CardInstanceId>();
		int cardCount = m_cards.Count;
		for (int i = 0; i < cardCount; i++)
		{
			MulliganCard card = m_cards[i];
			// Cards without a controller count as not selected. This covers bonus cards and cards
			// already replaced.
			if (null != card.Controller && card.Controller.Selected)
			{
				CardView cardView = card.CardView;
				if (null != cardView)
				{
					removedCardIds.Add(cardView.CardInstanceId);
				}
			}
		}

		// An empty list is still sent, meaning "keep all cards".
		OnReplace.SafeInvoke(removedCardIds);
	}
	
	/// <summary>
	/// Animates the opening hand in, removes the same number of cards from the shown deck pile, and
	/// only then makes the cards clickable. Spectators never see the confirm button.
	/// </summary>
	public IEnumerator DrawCards()
	{
		int cardCount = m_cards.Count;
		if (cardCount == 0)
		{
			yield break;
		}

		List<Transform> endTransforms = m_layout.CreateTransform(cardCount);

		List<CardView> cardViews = new List<CardView>(cardCount);
		for (int i = 0; i < cardCount; i++)
		{
			MulliganCard mulliganCard = m_cards[i];
			cardViews.Add(mulliganCard.CardView);
		}
		yield return m_drawing.StartDrawing(cardViews, endTransforms);

		// The deck pile is reduced after the draw animation, so the pile does not shrink before
		// the cards visibly leave it.
		OmgMain.Playground.Board.GetPile(FightSide.Allied, BoardPile.PileType.Deck).RemoveCards(cardCount);

		for (int i = 0; i < cardCount; i++)
		{
			SetupMulliganCardController(m_cards[i]);
		}

		m_confirmButtonAlert.gameObject.SetActive(!OmgMain.FightInfo.IsSpectator);
		m_confirmButtonAlert.IsAlert = false;

		if (IsTuto)
		{
			m_tutoTooltipInfo.setInfo(GameSingleton.GetText(i18nTextKey.TUTO_MULLIGAN_SELECT_CARD));
			m_tutoTooltipInfo.Open();
		}
	}

	private void onMulliganCardEnter(MulliganCard card)
	{
		if (m_cardCapacityTooltip == null)
		{
			m_cardCapacityTooltip = Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
		}
		
		m_cardCapacityTooltip.attachToCard(card.CardView, CardCapacitiesTooltipUI.HorizontalAlignement.AUTOMATIC, CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM, null, null);
		m_cardCapacityTooltip.Open(0, 0.2f, 0);
		m_cardCapacityTooltip.Canvas.overrideSorting = true;
		m_cardCapacityTooltip.Canvas.sortingOrder = m_cardCapacityTooltip.Canvas.rootCanvas.sortingOrder + 1;

		// The hover sound plays only for cards that can be clicked. The tooltip still shows either
		// way.
		if (card.Controller.Interactable)
		{
			CardMouseEnterSound.SafeInvoke();
		}
		
		
	}
	
	private void onMulliganCardExit(MulliganCard card)
	{
		// The tooltip is closed only if it still belongs to the card being left. This stops a late
		// exit event from closing the tooltip that was just moved to another card.
		if (m_cardCapacityTooltip != null && (m_cardCapacityTooltip.CardView == card.CardView))
		{
			m_cardCapacityTooltip.Close(0, 0.1f);
		}
	}
	
	private void onMulliganCardClick(MulliganCard card)
	{
		// The mark and sound depend on the state before the toggle. Selected is flipped only
		// afterwards.
		if (!card.Controller.Selected)
		{
			card.SetMark(Instantiate(m_removeMarkPrefab));
			CancelCardSound.SafeInvoke();
		}
		else
		{
			card.DestroyMark();
			if(card.Controller.Selected)
			{
				UnCancelCardSound.SafeInvoke();
			}
		}
		
		card.Controller.Selected = !card.Controller.Selected;

		if (IsTuto)
		{
			// Any change of selection resets the confirm count, so the tutorial warns again on the
			// next confirm.
			m_tutoConfirmClickCount = 0;

			bool isSelected = card.Controller.Selected;
			bool isMostExpensiveSelected = m_cards[TUTO_MOST_EXPENSIVE_CARD_INDEX].Controller.Selected;
			// The hint text depends on how many cards are selected (0, 1 or more) and whether the
			// expected card is among them.
			int cardsSelected = m_cards.Count(c => c.Controller.Selected);
			int cardIndex = m_cards.IndexOf(card);

			if (cardsSelected == 0)
			{
				DisplayTutoInfo(GameSingleton.GetText(i18nTextKey.TUTO_MULLIGAN_SELECT_CARD));
			}
			else if (cardsSelected == 1)
			{
				DisplayTutoInfo(GameSingleton.GetText(isMostExpensiveSelected
														? i18nTextKey.TUTO_MULLIGAN_AND_THEN
														: i18nTextKey.TUTO_MULLIGAN_REMOVE_MOST_EXPENSIVE));
			}
			else
			{
				DisplayTutoInfo(GameSingleton.GetText(isMostExpensiveSelected
														? i18nTextKey.TUTO_MULLIGAN_ONE_MORE_AND_THEN
														: i18nTextKey.TUTO_MULLIGAN_ONE_MORE));
			}
			
			if (isSelected && cardIndex == TUTO_MOST_EXPENSIVE_CARD_INDEX)
			{
				m_cardHand.SetActive(false);
			}

			if (cardsSelected == 1 && isSelected && cardIndex == TUTO_MOST_EXPENSIVE_CARD_INDEX)
			{
				m_buttonHand.SetActive(true);
			}
			else
			{
				m_buttonHand.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Matches the server's removed ids to the current cards. The resulting order of cards, views
	/// and indexes follows the hand order, not the order of the id list.
	/// </summary>
	public IEnumerator ReplaceCards(IList<CardInstanceId> removedCardIds, IList<CardInstance> newCards)
	{
		int cardCount = m_cards.Count;
		int switchCardCount = removedCardIds.Count;
		
		List<MulliganCard> selectedCards = new List<MulliganCard>(switchCardCount);
		List<CardView> selectedCardViews = new List<CardView>(switchCardCount);
		List<int> selectedCardIndexes = new List<int>(switchCardCount);
		
		for (int i = 0; i < cardCount; i++)
		{
			MulliganCard card = m_cards[i];
			CardView cardView = card.CardView;
			CardInstanceId cardInstanceId = cardView.CardInstanceId;
			
			for (int j = 0; j < switchCardCount; j++)
			{
				if (cardInstanceId == removedCardIds[j])
				{
					selectedCards.Add(card);
					selectedCardViews.Add(cardView);
					selectedCardIndexes.Add(i);
					break;
				}
			}
		}
		
		yield return m_discarding.StartDiscard(selectedCardViews);
		
		// Replacements land in the same slots as the cards they replace, found by their hand
		// indexes.
		List<Transform> endTransforms = m_layout.GetTransforms(selectedCardIndexes);

		yield return new WaitForSeconds(m_pauseBeforeReDraw);
		yield return DrawNewCards(selectedCardViews, newCards, endTransforms);

		if (IsTuto)
		{
			if (m_tutoGoodCardChoice)
			{
				if (newCards.Count > 1)
				{
					DisplayTutoInfo(GameSingleton.GetText(i18nTextKey.TUTO_MULLIGAN_BETTER_CARDS));
				}
				else
				{
					DisplayTutoInfo(GameSingleton.GetText(i18nTextKey.TUTO_MULLIGAN_BETTER_CARD));
				}
			}
			else
			{
				DisplayTutoInfo(GameSingleton.GetText(i18nTextKey.TUTO_MULLIGAN_TOO_BAD));
			}
		}
	}

	/// <summary>
	/// Pairs old and new cards by position. newCards must have at least as many entries as
	/// oldCards. Each new view starts at the old card's transform and takes its slot in m_cards.
	/// The new card gets no controller, so it cannot be clicked again. The old view is then
	/// destroyed.
	/// </summary>
	private Coroutine DrawNewCards(IList<CardView> oldCards, IList<CardInstance> newCards, IList<Transform> endTransforms)
	{
		List<CardView> newCardViews = new List<CardView>();
		for (int i = 0; i < oldCards.Count; i++)
		{
			CardView oldCard = oldCards[i];

			// The new view is built before the old one is destroyed, so it can copy the old card's
			// parent and transform.
			CardView newCardView = CreateCardView(newCards[i]);
			newCardView.transform.SetParent(oldCard.transform.parent, false);
			newCardView.transform.position = oldCard.transform.position;
			newCardView.transform.rotation = oldCard.transform.rotation;
			newCardView.transform.localScale = oldCard.transform.localScale;
			newCardViews.Add(newCardView);

			int indexToReplace = m_cards.FirstIndexOf(s => s.CardView == oldCard);
			MulliganCard mulliganCard = new MulliganCard(newCardView);
			m_cards[indexToReplace] = mulliganCard;
			
			Destroy(oldCard.gameObject);
		}
		
		return m_drawing.StartDrawing(newCardViews, endTransforms);
	}
	
	/// <summary>
	/// Cards are added one after another. Each one waits for its slide plus the full draw timing
	/// (begin + outside-screen + end) before the bonus mark appears.
	/// </summary>
	public IEnumerator DrawBonusCards(IList<CardInstance> bonusCards)
	{
		if (!IsTuto)
		{
			m_textPlayerTurn.gameObject.SetActive(true);
			m_textPlayerTurn.text = GameSingleton.GetText(i18nTextKey.MULLIGAN_SECOND_PLAYER_BONUS_CARD);
		}

		ForceCloseCardTooltip();
		
		for (int i = 0; i < bonusCards.Count; i++)
		{
			MulliganCard mulliganCard = CreateMulliganCard(bonusCards[i]);
			m_cards.Add(mulliganCard);
			
			SlideCardSound.SafeInvoke();
			yield return m_bonusDrawing.StartDrawBonusCard(mulliganCard.CardView);
			yield return new WaitForSeconds(m_drawing.BeginDuration + m_drawing.WaitingOutsideScreenDuration + m_drawing.EndDuration);
			
			GameObject replaceMark = Instantiate(m_bonusMarkPrefab);
			mulliganCard.SetMark(replaceMark);
			ExtraCardSound.SafeInvoke();
		}
	}

	[HideInInspector]
	public UnityEvent CancelCardSound;
	[HideInInspector]
	public UnityEvent UnCancelCardSound;
	[HideInInspector]
	public UnityEvent SlideCardSound;
	[HideInInspector]
	public UnityEvent ExtraCardSound;
	[HideInInspector]
	public UnityEvent PushHandCardSound;
	[HideInInspector]
	public UnityEvent CardMouseEnterSound;

	/// <summary>
	/// Moves every card to the hand without animation. The waiting popup opens only if the
	/// opponent's swap has not arrived yet.
	/// </summary>
	public IEnumerator PushCardsToHand()
	{
		if (IsTuto)
		{
			yield return new WaitForSeconds(2f);
		}
		
		ForceCloseCardTooltip();

		PushHandCardSound.SafeInvoke();
		
		if(IsTuto)
		{
			m_tutoTooltipInfo.Close();
		}

		if (m_waitingOpponent)
		{
			m_waitingOpponentPopup.Open();
		}

		foreach (MulliganCard mulliganCard in m_cards)
		{
			mulliganCard.DestroyMark();

			// With DoAnimation false the card goes straight from deck to hand. m_cards remains the
			// source of the final hand order.
			CardAnimationParameter anim = new CardAnimationParameter(mulliganCard.CardView,
																	 CardLocation.OwnPile,
																	 CardLocation.OwnHand);
			anim.DoAnimation = false;
			anim.Compute(null);
			
			OmgMain.FrontGameUI.CardAnimationController.ExecuteMoveCard(anim);
		}
	}
	
	[Serializable]
	private class OpponentHand
	{
		[SerializeField]
		private float m_translation = 50f;
		
		[SerializeField]
		private float m_translationDuration = 0.2f;
		
		[SerializeField]
		private AnimationCurve m_curve = AnimationCurve.EaseInOut(0, 0, 1, 1);
		
		[SerializeField]
		private float m_waitingDuration = 1f;

		public float Translation
		{
			get { return m_translation; }
		}

		public float TranslationDuration
		{
			get { return m_translationDuration; }
		}

		public AnimationCurve Curve
		{
			get { return m_curve; }
		}

		public float WaitingDuration
		{
			get { return m_waitingDuration; }
		}
	}

	/// <summary>
	/// Cleared once the opponent's swap arrives, so PushCardsToHand does not reopen the waiting
	/// popup afterwards.
	/// </summary>
	private bool m_waitingOpponent = true;
	
	/// <summary>
	/// A count of 0 only closes the popup. Otherwise the opponent's hand is lifted by Translation,
	/// held for WaitingDuration, then lowered. The count itself does not limit which cards move;
	/// every card in the hand moves.
	/// </summary>
	public IEnumerator OpponentChangeCards(int cardsChangedCount)
	{
		m_waitingOpponent = false;

		if (cardsChangedCount == 0)
		{
			m_waitingOpponentPopup.Close();
			yield break;
		}

		MoveOpponentCard(cardsChangedCount, new Vector3(0f, m_opponentHand.Translation, 0f));
		yield return new WaitForSeconds(m_opponentHand.WaitingDuration);

		m_waitingOpponentPopup.Close();
		MoveOpponentCard(cardsChangedCount, Vector3.zero);
	}

	/// <summary>
	/// The tooltip is deactivated before Open so that each new message replays its opening.
	/// </summary>
	private void DisplayTutoInfo(string text)
	{
		m_tutoTooltipInfo.setInfo(text);
		m_tutoTooltipInfo.gameObject.SetActive(false);
		m_tutoTooltipInfo.Open();
	}
	
	private void MoveOpponentCard(int count, Vector3 pos)
	{
		HandView handView = OmgMain.FrontGameUI.OpponentHandView;
		handView.ForeachCard(delegate(CardView c) {
			LeanTween.moveLocal(c.Visual.gameObject, pos, m_opponentHand.TranslationDuration)
				.setEase(m_opponentHand.Curve);
		});
	}
	
	/// <summary>
	/// Only switches the button to its alert look. timeRemaining is not read here.
	/// </summary>
	public void StartTimeoutCountdown(int timeRemaining)
	{
		m_confirmButtonAlert.IsAlert = true;
	}
	
	public void WaitForOpponent()
	{
		m_waitingOpponentPopup.Open();
	}
	
	private void ForceCloseCardTooltip()
	{
		if (m_cardCapacityTooltip != null)
		{
			m_cardCapacityTooltip.Close(0, 0.1f);
		}
	}

	private class MulliganCard
	{
		private readonly CardView m_cardView;
		private MulliganCardViewController m_mulliganCadViewController;
		private GameObject m_mark;

		public MulliganCard(CardView cardView)
		{
			m_cardView = cardView;
		}

		public CardView CardView
		{
			get { return m_cardView; }
		}

		public MulliganCardViewController Controller
		{
			get { return m_mulliganCadViewController; }
		}
		
		/// <summary>
		/// A fresh controller always starts unselected. Each attach adds a new component, so
		/// DetachController must run before attaching again.
		/// </summary>
		public MulliganCardViewController AttachController()
		{
			m_mulliganCadViewController = m_cardView.gameObject.AddComponent<MulliganCardViewController>();
			m_mulliganCadViewController.Selected = false;
			return m_mulliganCadViewController;
		}
		
		public void DetachController()
		{
			// Removed immediately so the controller's handlers stop before this frame ends.
			DestroyImmediate(m_mulliganCadViewController);
			m_mulliganCadViewController = null;
		}

		/// <summary>
		/// A card holds at most one mark. The old one is destroyed first. The mark takes the card's
		/// layer so the same camera renders it.
		/// </summary>
		public void SetMark(GameObject mark)
		{
			DestroyMark();

			m_mark = mark;
			m_mark.transform.SetParent(m_cardView.transform, false);
			m_mark.gameObject.layer = m_cardView.gameObject.layer;
		}

		public void DestroyMark()
		{
			if (m_mark != null)
			{
				Destroy(m_mark.gameObject);
				m_mark = null;
			}
		}
	}
}
