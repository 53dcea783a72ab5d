/*
 * A clickable tile for a card back in a selection list. Init shows the asset's sprite and name,
 * moves the card image under a dummy transform and marks the tile selected when its id matches the
 * given id. Pointer handlers scale m_buttonScaleDummy with LeanTween: 0.98 while pressed, 1.1
 * while hovered and after release, and back to the captured scale on exit. Hover and click are
 * passed on to the public callbacks.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using com.pelnerix.omg.data;

public class CardBackUI : MonoBehaviour,
                            IPointerClickHandler,
                            IPointerEnterHandler,
                            IPointerExitHandler,
                            IPointerDownHandler,
                            IPointerUpHandler
{
    public Action OnClick;
    public Action<PointerEventData> OnMouseEnter;
    public Action<PointerEventData> OnMouseExit;

    [SerializeField]
    protected Vector2 m_originalCardSize;
    [SerializeField]
    protected Text m_nameText;
    [SerializeField]
    protected Image m_background;
    [SerializeField]
    protected Transform m_cardViewDummy;
    [SerializeField]
    protected Transform m_panelDummy;
    [SerializeField]
    protected Transform m_buttonScaleDummy;
    [SerializeField]
    protected Image m_cardBackView;
    [SerializeField]
    protected Image m_selection;
    [SerializeField]
    protected Color m_disableColor = Color.grey;

    protected Vector3 m_originalScale;

    protected bool m_isActive = true;

    protected int m_scaleTweenId = -1;

    public Vector2 OriginalCardSize { get { return m_originalCardSize; } }

    public bool IsActive { get { return m_isActive; } set { m_isActive = value; } }

    private CardBackAsset m_cardBackAsset;
    public CardBackAsset CardBackAsset { get { return m_cardBackAsset; } }

    public void Init( CardBackAsset cardBackAsset, CardBackId selected )
    {
        m_cardBackAsset = cardBackAsset;

        m_cardBackView.sprite = cardBackAsset.BackSprite;
        m_nameText.text = i18n.DisplayedName( cardBackAsset );

        m_cardBackView.transform.SetParent( m_cardViewDummy, false );
        m_cardBackView.transform.localPosition = Vector3.zero;

        // The base scale is captured here, so the pointer scale tweens expect Init to have run
        // first.
        m_originalScale = m_buttonScaleDummy.localScale;

        // A tile is selected only when its asset id equals the given selected id.
        SetSelected( selected == CardBackAsset.Data.Id );
    }

    public void SetCardScale( float scale )
    {
        m_cardBackView.transform.localScale = Vector3.one * scale;
        // The card is lowered by half of its scaled height, and the panel sits 50 units above it;
        // for example, a height of 300 at scale 0.5 places the card at y −75 and the panel at y
        // −25.
        m_cardBackView.transform.localPosition = new Vector3( 0, -m_originalCardSize.y * scale * 0.5f, 0 );
        m_panelDummy.transform.localPosition = m_cardBackView.transform.localPosition + Vector3.up * 50;
    }

    public void OnPointerDown( PointerEventData eventData )
    {
        // Each handler cancels the running tween by its stored id before starting a new one, so
        // only one scale tween acts on the dummy at a time.
        LeanTween.cancel( m_buttonScaleDummy.gameObject, m_scaleTweenId );
        m_scaleTweenId = LeanTween.scale( m_buttonScaleDummy.gameObject, m_originalScale * 0.98f, 0.1f ).id;
    }

    private bool m_mouseOver = false;
    public bool MouseOver { get { return m_mouseOver; } }

    public void OnPointerEnter( PointerEventData eventData )
    {
        m_mouseOver = true;
        LeanTween.cancel( m_buttonScaleDummy.gameObject, m_scaleTweenId );
        m_scaleTweenId = LeanTween.scale( m_buttonScaleDummy.gameObject, (m_originalScale * 1.1f), 0.15f ).id;

        OnMouseEnter.SafeInvoke( eventData );
    }

    public void OnPointerExit( PointerEventData eventData )
    {
        m_mouseOver = false;
        LeanTween.cancel( m_buttonScaleDummy.gameObject, m_scaleTweenId );
        m_scaleTweenId = LeanTween.scale( m_buttonScaleDummy.gameObject, m_originalScale, 0.15f ).id;

        OnMouseExit.SafeInvoke( eventData );
    }

    public void OnPointerUp( PointerEventData eventData )
    {
        LeanTween.cancel( m_buttonScaleDummy.gameObject, m_scaleTweenId );
        m_scaleTweenId = LeanTween.scale( m_buttonScaleDummy.gameObject, m_originalScale * 1.1f, 0.1f ).id;
    }

    public void OnPointerClick( PointerEventData eventData )
    {
        // A release at the end of a drag does not count as a click.
        if( eventData.dragging )
            return;

        OnClick.SafeInvoke();
    }

    public void SetSelected( bool value )
    {
        m_selection.gameObject.SetActive( value );
    }
}
