/*
 * Shows a card instance as a non-interactive card view placed at the allied or opponent
 * out-of-fight card spot. Create builds the view fully transparent, and callers then run FadeIn
 * and FadeOut as coroutines. FadeOut is what destroys the view, because Release does nothing. Both
 * fades need Create to have run first, since they use the view it stored.
 */
using System.Collections;
using Assets.Code.Game.Main;
using UnityEngine;

public class CardPreviewTooltip : ITooltip {
	protected CardTooltipParameters m_parameters;
	protected CardInstance m_cardInstance;
	protected bool m_isMine;

	protected CardView m_cardView;
	protected CanvasGroup m_cardCanvasGroup;

	public CardPreviewTooltip(CardTooltipParameters parameters, CardInstance cardInstance, bool isMine) {
		m_parameters = parameters;
		m_cardInstance = cardInstance;
		m_isMine = isMine;
	}

	public void Create() {
		// Builds the view with no fighter passed to the prefab factory.
		Create(null);
	}

	public void Create(Fighter fighter) {
		// The side flag picks the reference transform, which supplies both the position and the
		// scale.
		Transform cardLocation = OmgMain.FrontGameUI.CardAnimationController.GetReferenceLocation(m_isMine ? CardKeyLocation.ALLIED_OUTSIDEFIGHT : CardKeyLocation.OPPONENT_OUTSIDEFIGHT);

		m_cardView = OmgMain.PrefabFactory.CreateCardView(m_cardInstance, fighter);
		m_cardView.transform.SetParent(OmgMain.FrontGameUI.TooltipParent, false);
		m_cardView.transform.position = cardLocation.position;
		m_cardView.transform.localScale = cardLocation.localScale;
		m_cardView.EnableCollider(false);

		m_cardCanvasGroup = m_cardView.GetComponentInChildren<CanvasGroup>();
		m_cardCanvasGroup.interactable = false;
		m_cardCanvasGroup.blocksRaycasts = false;

		// Starts invisible so FadeIn can tween up from zero.
		m_cardCanvasGroup.alpha = 0;
	}

	public void Release() { }

	public IEnumerator FadeIn() {
		GameObject go = m_cardView.gameObject;
		// Cancels any running tween on the view first, so a fade-out in progress cannot keep
		// writing alpha during the fade-in.
		LeanTween.cancel(go);
		int id = LeanTween.value(go, SetAlpha, 0, 1f, m_parameters.fadeDuration).setEase(m_parameters.curve).id;
		do {
			yield return null;
		} while (LeanTween.isTweening(id));
	}

	public IEnumerator FadeOut() {
		GameObject go = m_cardView.gameObject;
		LeanTween.cancel(go);
		float currentAlpha = m_cardCanvasGroup.alpha;
		// A view that is already fully transparent skips the tween and is destroyed at once.
		// Unlike FadeIn, this fade uses no easing curve.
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
