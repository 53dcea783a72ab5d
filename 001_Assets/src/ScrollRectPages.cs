/*
 * Adds page snapping to a horizontal ScrollRect. It splits the content width into pages, places an
 * empty marker object per page inside the content, and tweens the content so a chosen marker lands
 * half a viewport width in. Markers are built lazily on the first snap and rebuilt after the
 * rect's dimensions change. Ending a drag snaps to the nearest marker when m_snapOnScroll is set,
 * and snapToNearestPage lets other code step toward one side.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;


[RequireComponent( typeof( ScrollRect ) )]
public class ScrollRectPages : MonoBehaviour, IDragHandler, IEventSystemHandler ,IScrollHandler, IEndDragHandler
{
    [SerializeField] protected bool m_snapOnScroll;
    [SerializeField, Header("Snap Anim")]
    protected float m_snapDurartion = 0.15f;
    [SerializeField] protected LeanTweenType m_snapTweenType = LeanTweenType.easeOutQuad;

    protected ScrollRect m_scrollRect;

    protected List<Transform> m_pageDummy = new List<Transform>();
    protected bool m_isPageSetup;
    /// <summary>
    /// Remembers the last snapped page, so a directional snap that finds no candidate stays on it.
    /// </summary>
    protected int m_lastPageIndex;

    void Start()
    {
        m_scrollRect = GetComponent<ScrollRect>();
    }

    /// <summary>
    /// Old markers are destroyed first so a rebuild after a resize never leaves stale pages in the
    /// content.
    /// </summary>
    void setupPages()
    {
        for(int i = 0; i < m_pageDummy.Count; i++)
        {
            Destroy( m_pageDummy[i].gameObject );
        }
        m_pageDummy.Clear();

        float viewportWidth = m_scrollRect.viewport.rect.width;
        float contentWidth = m_scrollRect.content.rect.width;
        // Example: content 1000 wide and viewport 400 give ceil(2.5) = 3 pages with markers at x
        // 200, 533.3 and 866.7, spaced by contentWidth / pageCount rather than by the viewport
        // width.
        int pageCount = Mathf.CeilToInt( contentWidth / viewportWidth );
        for(int i = 0; i < pageCount; i++)
        {
            m_pageDummy.Add( new GameObject("PageDummy_" + i).transform );
            m_pageDummy[i].SetParent( m_scrollRect.content, false );
            m_pageDummy[i].localPosition = m_pageDummy[i].localPosition.WithX( i * contentWidth / pageCount + viewportWidth / 2f );
        }

        m_isPageSetup = true;
    }

    public void snapToNearestPage( float direction )
    {
        if( !m_isPageSetup )
        {
            setupPages();
        }

        if( m_pageDummy.Count == 0 )
        {
            return;
        }

        // Markers within 30% of the viewport width are skipped, so the snap moves to another page
        // instead of re-centering the current one.
        float ignoreRange = m_scrollRect.viewport.rect.width * 0.3f;
        float spacingToCenter = float.PositiveInfinity;
        int destIdx = -1;
        for(int i = 0; i < m_pageDummy.Count; i++)
        {
            float localX = m_scrollRect.viewport.InverseTransformPoint( m_pageDummy[i].position ).x;
            float localAbsX = Mathf.Abs( localX );
            // direction must be 1 or -1 to match Mathf.Sign; any other value matches nothing and
            // keeps m_lastPageIndex.
            if( Mathf.Sign(localX) == direction && localAbsX < spacingToCenter && localAbsX > ignoreRange )
            {
                spacingToCenter = localAbsX;
                destIdx = i;
            }
        }

        // The clamp keeps the stored index valid after a rebuild that produced fewer pages.
        m_lastPageIndex = Mathf.Clamp( destIdx < 0 ? m_lastPageIndex : destIdx, 0, m_pageDummy.Count - 1 );
        snapOn( m_pageDummy[m_lastPageIndex] );
    }

    Transform getNearestPage()
    {
        if( !m_isPageSetup )
        {
            setupPages();
        }

        if( m_pageDummy.Count == 0 )
        {
            return m_scrollRect.content;
        }

        float spacingToCenter = float.PositiveInfinity;
        int destinationIdx = -1;
        for(int i = 0; i < m_pageDummy.Count; i++)
        {
            float localX = m_scrollRect.viewport.InverseTransformPoint( m_pageDummy[i].position ).x;
            float localAbsX = Mathf.Abs( localX );
            if( localAbsX < spacingToCenter )
            {
                spacingToCenter = localAbsX;
                destinationIdx = i;
            }
        }

        // With at least one marker the first comparison against infinity always succeeds, so the
        // index is never -1 here.
        return m_pageDummy[destinationIdx];
    }

    void snapOn( Transform dummy )
    {
        // Cancels a running snap so two tweens never drive anchoredPosition at once.
        LeanTween.cancel( m_scrollRect.content.gameObject );

        float viewWidth = m_scrollRect.viewport.rect.width;
        float contentWidth = m_scrollRect.content.rect.width;
        float localX = m_scrollRect.content.InverseTransformPoint( dummy.position ).x;
        // Example: viewport 400 and content 1000 with the marker at 533.3 give -333.3; the marker
        // at 866.7 gives -666.7, clamped to -600 so the content never scrolls past its edges.
        float destination = viewWidth / 2f - localX;
        destination = Mathf.Clamp( destination, -contentWidth + viewWidth, 0 );
        LeanTween.value( m_scrollRect.content.gameObject, (float x) => { m_scrollRect.content.anchoredPosition = new Vector2( x, m_scrollRect.content.anchoredPosition.y ); } , m_scrollRect.content.anchoredPosition.x, destination, m_snapDurartion ).setEase( m_snapTweenType );
    }

    void OnRectTransformDimensionsChange()
    {
        // Only flags a rebuild; markers are recreated on the next snap, when sizes are final.
        m_isPageSetup = false;
    }

    #region IDragHandler implementation

    public void OnDrag( PointerEventData data )
    {
        if( !m_snapOnScroll )
        {
            return;
        }
    }

    public void OnEndDrag( PointerEventData data )
    {
        if( !m_snapOnScroll )
        {
            return;
        }

        // The drag has already moved the content, so the snap goes to whichever marker is now
        // closest.
        snapOn( getNearestPage() );
    }

    #endregion

    #region IScrollHandler implementation

    /// <summary>
    /// Only logs; wheel scrolling never triggers a snap.
    /// </summary>
    public void OnScroll( PointerEventData data )
    {
        Debug.Log("scroll");
        return;
    }

    #endregion
}
