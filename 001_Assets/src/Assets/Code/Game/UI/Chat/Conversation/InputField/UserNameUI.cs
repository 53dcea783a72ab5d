/*
 * A list button that shows one user name and tints its background with the selected or normal
 * color whenever selected is assigned. OnPointerEnter raises OnOver only when the pointer has
 * moved, so rebuilding the list under a resting pointer leaves the selection alone.
 */
using Assets.Code.Core.UI;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;
using System;

namespace Assets.Code.Game.UI.Chat.Conversation.InputField
{
    public class UserNameUI : Button
    {
        [SerializeField]
        private Color m_normal_color;

        [SerializeField]
        private Color m_selected_color;

        [SerializeField]
        private BetterText m_nameText;

        [SerializeField]
        private Image m_bg;

        public event Action<UserNameUI> OnOver;

        private bool m_over;
        private Vector3 m_mousePosition;

        private bool m_selected;

        public void Init(string name, bool selected)
        {
            m_nameText.text = name;
            // Assigns through the property so the background color matches the initial state.
            this.selected = selected;
        }

        public bool selected
        {
            get { return m_selected; }
            set
            {
                m_selected = value;
                m_bg.color = m_selected ? m_selected_color : m_normal_color;
            }
        }

        public override void OnPointerEnter(UnityEngine.EventSystems.PointerEventData eventData)
        {
            if (eventData.delta.magnitude > 0)
            {
                OnOver.SafeInvoke(this);
            }
        }
    }
}
