/*
 * Shows a card view for an object that carries a card instance, places it at the owning side's
 * out-of-fight card spot and fades it in. A capacities panel is attached when the card data has
 * capacities. Create starts the fade itself, while Release launches a coroutine that fades the
 * view out and destroys it. The fight object decides side, fighter and panel alignment, and the
 * target supplies the card shown. The two differ when the card belongs to a persistent effect
 * attached to another object.
 */
using System.Collections;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using UnityEngine;

public class CardTooltip : ITooltip {
	protected CardTooltipParameters m_parameters;
	protected WithCardInstance m_target;
	protected FightObject m_fightObject;

	protected CardView m_cardView;
	protected CanvasGroup m_cardCanvasGroup;

	public CardTooltip(CardTooltipParameters parameters, WithCardInstance target, FightObject fightObject) {
		m_parameters = parameters;
		m_target = target;
		m_fightObject = fightObject;
	}

	/// <summary>
	/// Uses the target as its own fight object; the cast throws if the target is not a FightObject.
	/// </summary>
	public CardTooltip(CardTooltipParameters parameters, WithCardInstance target) : this(parameters, target, (FightObject)target) { }

	public void Create() {
		FightObject fightObject = m_fightObject;
		// Allied objects get the allied fighter and the allied card spot; anything else gets the
		// opponent's.
		Fighter fighter = fightObject.IsMine ? OmgMain.FightInfo.Allied : OmgMain.FightInfo.Opponent;
		Transform cardLocation = OmgMain.FrontGameUI.CardAnimationController.GetReferenceLocation(fightObject.IsMine ? CardKeyLocation.ALLIED_OUTSIDEFIGHT : CardKeyLocation.OPPONENT_OUTSIDEFIGHT);

		m_cardView = OmgMain.PrefabFactory.CreateCardView(m_target, fighter);
		m_cardView.transform.SetParent(OmgMain.FrontGameUI.TooltipParent, false);
		m_cardView.transform.position = cardLocation.position;
		m_cardView.transform.localScale = cardLocation.localScale;
		m_cardView.EnableCollider(false);

		m_cardCanvasGroup = m_cardView.GetComponentInChildren<CanvasGroup>();
		m_cardCanvasGroup.interactable = false;
		m_cardCanvasGroup.blocksRaycasts = false;

		m_cardCanvasGroup.alpha = 0;

		if (m_cardView.TradingCard.CardDataAsset.HasCapacities()) {
			var capacityTooltip = Object.Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
			// Alignment follows the same side check: left and top for allied objects, right and
			// bottom otherwise.
			capacityTooltip.attachToCard(m_cardView, fightObject.IsMine ? CardCapacitiesTooltipUI.HorizontalAlignement.LEFT : CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT, fightObject.IsMine ? CardCapacitiesTooltipUI.VerticalAlignement.TOP : CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM);
			capacityTooltip.Open();
		}

		FadeIn();
	}

	public void Release() {
		// The game singleton hosts the fade-out coroutine, which ends by destroying the card view.
		// Create must have run first, because the coroutine reads m_cardView.
		GameSingleton.Instance.StartCoroutine(FadeOutCoroutine());
	}

	protected void FadeIn() {
		GameObject go = m_cardView.gameObject;
		LeanTween.cancel(go);
		LeanTween.value(go, SetAlpha, 0, 1f, m_parameters.fadeDuration).setEase(m_parameters.curve);
	}

	protected IEnumerator FadeOutCoroutine() {
		GameObject go = m_cardView.gameObject;
		LeanTween.cancel(go);
		float currentAlpha = m_cardCanvasGroup.alpha;
		// When alpha is still zero, for example on a release before any fade-in frame ran, the
		// view is destroyed without a tween.
		if (currentAlpha > 0) {
			float duration = m_parameters.fadeDuration;
			int id = LeanTween.value(go, SetAlpha, currentAlpha, 0, duration).id;
			do {
				yield return null;
			} while (LeanTween.isTweening(id));
		}
		Object.Destroy(go);
	}

	protected void SetAlpha(float value) {
		m_cardCanvasGroup.alpha = value;
	}
}
