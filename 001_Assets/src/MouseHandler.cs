/*
 * Forwards each of Unity's EventSystem pointer and drag callbacks on this object to a matching C#
 * event, invoking it through SafeInvoke, and tracks whether the pointer is currently over the
 * object.
 */
using Pelnerix.Framework.Helpers.Extensions;

using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Implementing all eight handler interfaces makes the EventSystem send every pointer and drag
/// callback here; the object only receives them if it can be hit by a raycast, such as through a
/// Graphic or a collider with a physics raycaster.
/// </summary>
public class MouseHandler : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler,
    IPointerDownHandler, IPointerUpHandler, IBeginDragHandler, IEndDragHandler, IDragHandler
{
    #region Properties

    public event System.Action<PointerEventData> PointerEnter;

    public event System.Action<PointerEventData> PointerExit;

    public event System.Action<PointerEventData> PointerDown;

    public event System.Action<PointerEventData> PointerClick;

    public event System.Action<PointerEventData> PointerUp;

    public event System.Action<PointerEventData> BeginDrag;

    public event System.Action<PointerEventData> EndDrag;

    public event System.Action<PointerEventData> Drag;

    #endregion


    #region Public Members

    /// <summary>
    /// Written after the enter and exit events fire, so PointerEnter handlers still read false and
    /// PointerExit handlers still read true.
    /// </summary>
    private bool m_mouseOver;

    public bool MouseOver { get { return m_mouseOver; } }

    #endregion

    #region Engine Methods

    public void OnBeginDrag(PointerEventData eventData)
    {
        BeginDrag.SafeInvoke(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Drag.SafeInvoke(eventData);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        EndDrag.SafeInvoke(eventData);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        PointerDown.SafeInvoke(eventData);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        PointerEnter.SafeInvoke(eventData);
        m_mouseOver = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        PointerExit.SafeInvoke(eventData);
        m_mouseOver = false;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        PointerUp.SafeInvoke( eventData );
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        PointerClick.SafeInvoke( eventData );
    }

    #endregion
}
