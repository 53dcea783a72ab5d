/*
 * Asset listing the supported languages, each with a code, a display name and a flag sprite, and
 * finding them by exact code.
 */
using System;
using UnityEngine;

namespace Pelnerix.Framework.i18n
{
    /// <summary>
    /// ScriptableObject describing flags and names for supported language files.
    /// </summary>
    public class SupportedLanguageList : ScriptableObject
    {
        [SerializeField] protected Entry[] m_data;

        public Entry[] data
        {
            get { return m_data; }
        }

        /// <summary>
        /// Codes compare ordinally, so case must match: with an entry fr, FR is not supported.
        /// </summary>
        public bool IsSupported(string code)
        {
            int len = m_data.Length;
            for (int i = 0; i < len; i++)
            {
                if (m_data[i].code.Equals(code, StringComparison.Ordinal))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the position of the first entry with this code, or -1 when no entry has it.
        /// </summary>
        public int GetIndex(string code)
        {
            int len = m_data.Length;
            for (int i = 0; i < len; i++)
            {
                if (m_data[i].code.Equals(code, StringComparison.Ordinal))
                    return i;
            }

            return -1;
        }

        [Serializable]
        public class Entry
        {
            public string code;
            public string name;
            public Sprite flag;
        }
    }
}
