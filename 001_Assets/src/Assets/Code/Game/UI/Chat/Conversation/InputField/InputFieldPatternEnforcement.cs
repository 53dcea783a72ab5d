/*
 * Keeps a chat input field's text matching a regex that requires a leading '@name:' prefix. Each
 * typed character is tested by inserting it at its index and matching the result. Whole-text
 * changes are checked through TextValidator. Update caches the latest match for GetGroupValue. On
 * non-mobile platforms it checks every two seconds and resets the text to the default if it no
 * longer matches.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Chat.Conversation.InputField
{
    public class InputFieldPatternEnforcement : MonoBehaviourUI
    {
        [SerializeField]
        private PelnerixInputField m_inputField;

        [SerializeField]
        private string m_inputPattern = @"^(@([a-zA-Z0-9\[\]\-_]*):)((.*\n*\r*)*)";

        [SerializeField]
        private string m_defaultText = "@:";

        [SerializeField]
        private bool autoFix = true;

        public string DefaultText
        {
            get { return m_defaultText; }
        }

        private Regex m_inputTextFormat;
        private string m_oldInputFieldText;
        private Match m_match;
        public float m_timeElapsed = 0;

        private void Awake()
        {
            m_inputTextFormat = new Regex(m_inputPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            m_inputField.text = m_defaultText;
            m_inputField.onValidateInput = InputValidator;
            m_inputField.onValidateText = TextValidator;
        }

        public void Update()
        {
            if (m_oldInputFieldText != m_inputField.text)
            {
                // GetGroupValue reads this cached match, so at least one Update must run before it
                // is called.
                m_match = m_inputTextFormat.Match(m_inputField.text);
                m_oldInputFieldText = m_inputField.text;
            }

            if (autoFix && !Application.isMobilePlatform)
            {
                m_timeElapsed += Time.deltaTime;
                if (m_timeElapsed > 2f)
                {
                    m_timeElapsed = 0;
                    var groups = m_inputTextFormat.Match(m_inputField.text);
                    if (!groups.Success)
                    {
                        ForceInputFieldText(m_defaultText);
                    }
                }
            }
        }

        public void ForceInputFieldText(string txt)
        {
            // The per-character validator is detached while the text is replaced so the forced
            // text is not filtered, then attached again.
            m_inputField.onValidateInput = null;
            m_inputField.text = txt;
            m_inputField.onValidateInput += InputValidator;
        }

        public string GetGroupValue(int groupIndex)
        {
            if (m_match.Success && (m_match.Groups.Count > groupIndex))
            {
                return m_match.Groups[groupIndex].Value;
            }
            return string.Empty;
        }

        private char InputValidator(string text, int charindex, char addedchar)
        {
            var newTxt = text.Insert(charindex, addedchar.ToString());
            var result = m_inputTextFormat.Match(newTxt);
            // For example, with '@ab:' and a space typed at index 3, the candidate '@ab :' fails
            // the name group, so char.MinValue is returned instead of the space.
            return result.Success ? addedchar : char.MinValue;
        }

        private bool TextValidator(string text)
        {
            return m_inputTextFormat.Match(text).Success;
        }
    }
}
