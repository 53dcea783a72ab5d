/*
 * Presents one entry of a deck list as a mini card, showing its name, action-point cost, copy
 * count and illustration. Its background is chosen by card type, rarity and god. Pointer click,
 * hover and drag callbacks from the UI event system are re-raised through public delegates, so the
 * owner decides what they do. God backgrounds load asynchronously in a coroutine run on the game
 * singleton and are cached for the last god used; IsLoadingAssets reports true while that
 * coroutine runs. Hovering turns off masking on every child graphic, and exit or disable turns it
 * back on.
 */
using System;
using System.Collections;
using System.Globalization;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

public class DeckCard : MonoBehaviour, IPointerClickHandler, IAssetBundleLoaderUI, IPointerEnterHandler, IPointerExitHandler, IDragHandler, IEndDragHandler, IBeginDragHandler
{
    #region events

    public System.Action<PointerEventData> OnMouseClick;
    public System.Action<PointerEventData> OnMouseEnter;
    public System.Action<PointerEventData> OnMouseExit;
    public System.Action<PointerEventData> OnBeginDragging;
    public System.Action<PointerEventData> OnDragging;
    public System.Action<PointerEventData> OnEndDragging;

    #endregion

    #region serialized fields

    [SerializeField] Image m_backgroundImage;
    [SerializeField] Image m_IlluImage;
    [SerializeField] UISpriteTextRenderer m_costText;
    [SerializeField] Text m_nameText;
    [SerializeField] Text m_countText;
    [SerializeField] protected Button m_button;
    [SerializeField][Header("Resources")] protected DeckBuildingMiniCardResources m_resources;

    #endregion

    #region private fields

    /// <summary>
    /// Gathered once in Awake, including inactive children, so hovering also unmasks graphics that
    /// become active later.
    /// </summary>
    MaskableGraphic[] m_maskableGraphics;
    bool m_mouseOver;
    /// <summary>
    /// Non-null only while a god background coroutine runs; the coroutine clears it itself when it
    /// finishes.
    /// </summary>
    Coroutine m_setInfoCoroutine;
    /// <summary>
    /// Together with m_god, caches the last loaded god background; a null sprite here forces a
    /// reload on the next request.
    /// </summary>
    Sprite m_godBackground;
    God m_god;

    #endregion

    #region protected fields

    protected TradingCardAsset m_tradingCardAsset;
    protected int m_count;

    #endregion

    #region properties

    public Button Button { get { return m_button; } }
    public TradingCardAsset TradingCardAsset { get { return m_tradingCardAsset; } }
    public int Count
    {
        set
        {
            m_count = value;
            // The label appears only for two or more copies, so a single copy never shows x1.
            m_countText.gameObject.SetActive(m_count > 1);
            m_countText.text = "x" + m_count;
        }
        get { return m_count; }
    }
    #endregion

    #region public methods

    public bool IsLoadingAssets()
    {
        return m_setInfoCoroutine != null;
    }

    #endregion
    #region MonoBehaviour methods

    void Awake()
    {
        m_maskableGraphics = GetComponentsInChildren<MaskableGraphic>(true);
    }

    void OnDisable()
    {
        if (m_mouseOver)
        {
            // Simulates the exit for a card disabled while hovered, restoring masking; OnMouseExit
            // listeners then receive a null event.
            OnPointerExit(null);
        }
        if (m_setInfoCoroutine != null)
        {
            // The coroutine was started on the singleton, not on this object, so it must be
            // stopped there; otherwise it could keep writing to this card's image after the card
            // is disabled.
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = null;
        }
    }
    #endregion
    #region methods

    public void setInfo(TradingCardAsset tradingCardAsset, int count)
    {
        // When the card is reused for another asset, any pending load is dropped first, so a late
        // sprite for the old god cannot overwrite the new background.
        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = null;
        }
        m_tradingCardAsset = tradingCardAsset;
        m_nameText.text = i18n.DisplayedName(tradingCardAsset);
        m_costText.text = tradingCardAsset.CardData.CostAP.ToString(CultureInfo.InvariantCulture);
        Count = count;

        m_IlluImage.sprite = tradingCardAsset.LoadIllustrationImmediate();
        // Dofus always use their god background; other cards use INFINITE first, then their god,
        // then neutral.
        if (tradingCardAsset.CardType == CardType.Dofus)
        {
            setGodBackground(tradingCardAsset.CardData.GodType);
        }
        else if (tradingCardAsset.CardData.Rarity == CardRarity.Infinite)
        {
            m_backgroundImage.sprite = m_resources.InfiniteBackground;
        }
        else if (tradingCardAsset.CardData.GodType != God.None)
        {
            setGodBackground(tradingCardAsset.CardData.GodType);
        }
        else
        {
            m_backgroundImage.sprite = m_resources.NeutralBackground;
        }
    }


    void setGodBackground(God god)
    {
        // Starts a load when the god changes or nothing is cached; otherwise reuses the cached
        // sprite with no wait.
        if (m_god != god || m_godBackground == null)
        {
            m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(setMiniCardCoroutine(m_backgroundImage, god, m_resources.DefaultGodBackground));
        }
        else
        {
            m_backgroundImage.sprite = m_godBackground;
        }
    }

    IEnumerator setMiniCardCoroutine(Image image, God god, Sprite defaultSprite)
    {
        // Waits for the god's mini-card loader; the callback sets the sprite, which may still be
        // null once loading ends.
        yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadCardMini((Sprite sprite) =>
        {
            image.sprite = sprite;
        });
        // The cache is written before the default fallback, so a failed load leaves
        // m_godBackground null and the next request for this god retries.
        m_godBackground = image.sprite;
        m_god = god;

        if (image.sprite == null)
        {
            image.sprite = defaultSprite;
        }
        m_setInfoCoroutine = null;
    }

    /* events */


    public void OnPointerClick(PointerEventData eventData)
    {
        OnMouseClick.SafeInvoke(eventData);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        m_mouseOver = true;
        // disable masking to be able to se repulled anim
        foreach (var mg in m_maskableGraphics)
        {
            mg.maskable = false;
        }

        OnMouseEnter.SafeInvoke(eventData);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        m_mouseOver = false;
        foreach (var mg in m_maskableGraphics)
        {
            mg.maskable = true;
        }
        OnMouseExit.SafeInvoke(eventData);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        OnBeginDragging.SafeInvoke(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        OnDragging.SafeInvoke(eventData);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        OnEndDragging.SafeInvoke(eventData);
    }

    #endregion
}
