/*
 * A single tooltip row that shows either a capacity (title, description and optional picto) or a
 * linked card (a title chosen by link type plus a card view placed in the side or inside holder).
 * Both setInfo overloads end in UpdateAlignement, which cancels the parent panel's mirror on the
 * text and the linked card and sets the layout's child alignment. Open and Close fade the
 * CanvasGroup alpha with LeanTween and return the tween so the owner can attach completion. The
 * row holds the linked card view only by reference; the owner destroys it and then calls
 * releaseCardViewLinked.
 */
using Assets.Code.Game.Datas.Cards;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.UI.Common;

using UnityEngine;
using UnityEngine.UI;

public class CardCapacityUI : MonoBehaviour {
    [SerializeField]
    protected Text m_title;
    [SerializeField]
    protected Text m_text;
    [SerializeField]
    protected Image m_picto;
    [SerializeField]
    protected RectTransform m_linkedCardDummySide;
    [SerializeField]
    protected RectTransform m_linkedCardDummyInside;
    [SerializeField]
    protected VerticalLayoutGroup m_verticalLayout;
    [SerializeField]
    protected CanvasGroup m_canvasGroup;

    public enum CardMode {
        Side,
        Inside
    }

    [SerializeField]
    private CardCapacitiesPictos m_pictosDictionnary;

    private CardView m_cardViewLinked;
    public CardView CardViewLinked {
        get { return m_cardViewLinked; }
    }

    /// <summary>
    /// Only the reference is cleared; the caller must destroy the view beforehand.
    /// </summary>
    public void releaseCardViewLinked() {
        m_cardViewLinked = null;
    }

    public void setInfo(CardCapacity capacity, CardCapacitiesTooltipUI.HorizontalAlignement hAlignement) {
        m_title.text = i18n.DisplayedName(capacity);
        m_title.gameObject.SetActive(true);
        m_text.text = i18n.DisplayeDescription(capacity);
        m_text.gameObject.SetActive(true);
        m_picto.sprite = m_pictosDictionnary.Get(capacity);
        // The picto is hidden whenever the dictionary gives no sprite for the capacity.
        m_picto.gameObject.SetActive(m_picto.sprite != null);
        m_linkedCardDummySide.gameObject.SetActive(false);
        m_linkedCardDummyInside.gameObject.SetActive(false);
        UpdateAlignement(hAlignement);
    }

    public void setInfo(LinkedCardCapacity likedType, CardView cardView, CardCapacitiesTooltipUI.HorizontalAlignement hAlignement, CardMode cardMode) {
        // Any other LinkedCardCapacity value leaves the title text from the row's previous use.
        switch(likedType) {
            case LinkedCardCapacity.Summon:
                m_title.text = GameSingleton.GetText(i18nTextKey.TOOLTIP_CARD_SUMMON_EFFECT);
                break;
            case LinkedCardCapacity.Draw:
                m_title.text = GameSingleton.GetText(i18nTextKey.TOOLTIP_CARD_DRAW_EFFECT);
                break;
            case LinkedCardCapacity.Transform:
                m_title.text = GameSingleton.GetText(i18nTextKey.TOOLTIP_CARD_TRANSFORM_EFFECT);
                break;
        }
        m_title.gameObject.SetActive(true);
        m_text.gameObject.SetActive(false);
        m_picto.gameObject.SetActive(false);

        m_linkedCardDummySide.gameObject.SetActive(cardMode == CardMode.Side);
        m_linkedCardDummyInside.gameObject.SetActive(cardMode == CardMode.Inside);
        m_cardViewLinked = cardView;
        // Both modes parent the view to the chosen holder, zero its position and reset its scale;
        // UpdateAlignement then sets the x scale to the side.
        switch(cardMode) {
            case CardMode.Side:
                m_cardViewLinked.transform.SetParent(m_linkedCardDummySide, false);
                m_cardViewLinked.transform.localPosition = Vector3.zero;
                m_cardViewLinked.transform.localScale = Vector3.one;
                break;
            case CardMode.Inside:
                RectTransform rectTransform = m_cardViewLinked.transform as RectTransform;
                rectTransform.transform.SetParent(m_linkedCardDummyInside, false);
                rectTransform.localPosition = Vector3.zero;
                rectTransform.localScale = Vector3.one;
                break;
        }

        UpdateAlignement(hAlignement);
    }

    private void UpdateAlignement(CardCapacitiesTooltipUI.HorizontalAlignement hAlignement) {
        // For LEFT the parent panel has x scale -1, so the -1 here gives a net +1 and the text is
        // not shown reversed.
        m_title.transform.localScale = new Vector3(hAlignement == CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT ? 1 : -1, 1, 1);
        m_text.transform.localScale = new Vector3(hAlignement == CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT ? 1 : -1, 1, 1);
        if(m_cardViewLinked != null) {
            m_cardViewLinked.transform.localScale = new Vector3(hAlignement == CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT ? 1 : -1, 1, 1);
        }
        // RIGHT uses UpperLeft and LEFT uses UpperRight; under the parent's -1 x scale, local
        // right shows on the screen's left.
        m_verticalLayout.childAlignment = hAlignement == CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT ? TextAnchor.UpperLeft : TextAnchor.UpperRight;
    }

    private void SetAlpha(float value) {
        m_canvasGroup.alpha = value;
    }

    /// <summary>
    /// Running tweens are cancelled and alpha is set to 0 before the alpha is read, so a fade-in
    /// always starts from fully transparent, even in the middle of a close.
    /// </summary>
    public LTDescr Open(float delay = 0, float duration = 0.2f) {
        LeanTween.cancel(gameObject);
        SetAlpha(0);
        LTDescr tween = LeanTween.value(gameObject, SetAlpha, m_canvasGroup.alpha, 1, duration).setDelay(delay);
        return tween;
    }

    /// <summary>
    /// The fade starts from the current alpha, so closing during an open fades out from the partial
    /// value.
    /// </summary>
    public LTDescr Close(float delay, float duration) {
        LeanTween.cancel(gameObject);
        LTDescr tween = LeanTween.value(gameObject, SetAlpha, m_canvasGroup.alpha, 0, duration).setDelay(delay);
        return tween;
    }
}
