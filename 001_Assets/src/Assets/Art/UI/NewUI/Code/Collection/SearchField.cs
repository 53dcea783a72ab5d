using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Collection
{
    /// <summary>
    /// The collection's search box: OnEndEdit gives the typed text when editing ends, and the
    /// clear button empties it (raising OnEndEdit with an empty text).
    /// </summary>
    public class SearchField : MonoBehaviour
    {
        [SerializeField]
        private InputField m_inputField = null;

        [SerializeField]
        private Button m_clearButton = null;

        public event Action<string> OnEndEdit;

        public string Text
        {
            get { return m_inputField.text; }
            set { m_inputField.text = value; }
        }

        private void Awake()
        {
            m_inputField.onEndEdit.AddListener(text => OnEndEdit.SafeInvoke(text));
            if (m_clearButton != null)
            {
                m_clearButton.onClick.AddListener(() =>
                {
                    Text = string.Empty;
                    OnEndEdit.SafeInvoke(string.Empty);
                });
            }
        }
    }
}
