/*
 * Turns pointer events on a UI element into a long-press event and a right-click event. Pointer
 * down records the start time, Update raises onLongPress once the hold lasts longer than
 * m_longClickDuration, and releasing or leaving the element stops a hold that has not fired yet.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Core.UI.components
{
    internal class Clickable : UIBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerExitHandler
    {
        /// <summary>
        /// Seconds a press must last before Update raises onLongPress.
        /// </summary>
        [SerializeField]
        private float m_longClickDuration = 1.0f;

        private float m_downTime;
        private bool m_isDown;
        /// <summary>
        /// Stays true after a long press fires until the next pointer down, so the click that ends
        /// a long press raises no right-click.
        /// </summary>
        private bool m_longPress;
        private float m_timePressedStarted;

        public event Action onLongPress;
        public event Action onRightClick;

        private void Update()
        {
            if(!m_isDown || m_longPress)
                return;

            // The comparison is strict: with the default 1.0 s, a press that starts at time 3.0
            // fires on the first frame where Time.time is past 4.0.
            if (Time.time - m_timePressedStarted > m_longClickDuration)
            {
                m_longPress = true;
                onLongPress.SafeInvoke();
                UnityEngine.Debug.Log("Clickable lonnnnnng");

            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (m_longPress)
            {
                return;
            }

            if (eventData.button == PointerEventData.InputButton.Right)
            {
                onRightClick.SafeInvoke();
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            m_timePressedStarted = Time.time;
            m_isDown = true;
            m_longPress = false;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            m_isDown = false;
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            m_isDown = false;
        }
    }
}
