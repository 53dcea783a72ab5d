/*
 * Keeps a clickable area placed above the chat input field and sized to cover the text up to the
 * first colon, the '@name:' part. It raises the button's click as the Onclick event.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Chat.Conversation.InputField
{
    public class ChatUserButtonUI : MonoBehaviourUI
    {
        [SerializeField]
        private PelnerixInputField m_inputField;

        [SerializeField]
        private Button m_button;

        private RectTransform m_rectTransform;
        private RectTransform m_inputFieldRectTransform;

        public event Action Onclick;

        private void Awake()
        {
            m_rectTransform = GetComponent<RectTransform>();
            m_inputFieldRectTransform = m_inputField.GetComponent<RectTransform>();
            m_button.onClick.AddListener(() => Onclick.SafeInvoke());
        }

        private void Update()
        {
            if (m_inputField != null)
            {
                // Placed at the field's local position, raised by the field's height, and
                // recomputed every frame so it follows changes to the field.
                transform.localPosition = m_inputFieldRectTransform.localPosition +
                                          new Vector3(0, m_inputFieldRectTransform.sizeDelta.y, 0);
                // IndexOf returns -1 when the text has no colon, and that value is passed on
                // unchanged.
                int columnIndex = m_inputField.text.IndexOf(":");
                Vector2 pos = m_inputField.GetBottomRightPositionFromCharaterIndex(columnIndex);
                // Size is half the field's size plus the colon's bottom-right offset with y
                // negated. For example, a 400×40 field with the colon at (60,-10) gives
                // (200,20)+(60,10) = 260×30.
                m_rectTransform.sizeDelta = m_inputFieldRectTransform.sizeDelta / 2f + new Vector2(pos.x, -pos.y);
            }
        }
    }
}
