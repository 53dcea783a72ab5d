using System;
using System.Collections.Generic;
using Assets.Code.Core.i18n;
using UnityEngine;

namespace Pelnerix.Framework.i18n
{
    /// <summary>
    /// ScriptableObject storing text definitions.
    /// </summary>
    public class LanguageData : ScriptableObject
    {
        [SerializeField]
        private string m_code = null;

        [NonEditable]
        [SerializeField]
        private List<TextEntry> m_entries = new List<TextEntry>();

        [NonSerialized]
        private readonly Dictionary<string, string> m_texts = new Dictionary<string, string>();

        /// <summary>
        /// Gets the language code. Can be used to find localized assets.
        /// </summary>
        public string code
        {
            get { return m_code; }
        }

        /// <summary>
        /// Initialize from data.
        /// </summary>
        public void Initialize()
        {
            // Initialize does its work only once per loaded asset. Afterwards m_entries is null,
            // so later calls return early and keep the dictionary already built.
            if (m_entries == null)
                return;

            m_texts.Clear();

            foreach (TextEntry entry in m_entries)
            {
                // Dictionary.Add throws on a duplicate key, so every TextEntry key must be unique
                // in the asset.
                m_texts.Add(entry.Key, SpecialCharacters.Deserialize(entry.Value));
            }

            // The serialized list is released here, and from now on every lookup goes through
            // m_texts only.
            m_entries = null;
        }

        public bool ContainsKey(string nameKey)
        {
            return m_texts.ContainsKey(nameKey);
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <param name="key">identifier.</param>
        /// <param name="logIfEmpty">true to log an error if the value is not found.</param>
        /// <returns>Requested text from definition or the key between angle brackets if the key does not exist.</returns>
        public string GetText(string key, bool logIfEmpty = true)
        {
            string text;
            if (m_texts.TryGetValue(key, out text))
            {
                return text;
            }

            if (logIfEmpty)
            {
                Debug.LogError("Unknown text for key=" + key);
            }
            // A missing key comes back wrapped in angle brackets, e.g. "title" gives "<title>", so
            // untranslated texts show up on screen.
            return "<" + key + ">";
        }

        /// <summary>
        /// Serializable data form for translations.
        /// </summary>
        [Serializable]
        public class TextEntry
        {
            [SerializeField]
            private string m_key = null;

            [SerializeField]
            private string m_value = null;

            public string Key
            {
                get { return m_key; }
            }

            public string Value
            {
                get { return m_value; }
            }
        }
    }
}
