using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's input field: an InputField that can refuse a whole text (onValidateText, the text
/// goes back to the last accepted one), edit only part of its text through the touch keyboard,
/// and tell where a character ends.
/// </summary>
public class PelnerixInputField : InputField
{
    /// <summary>Returns false for a text that must not stay in the field.</summary>
    public Func<string, bool> onValidateText;

    private Func<string, string> m_touchKeyboardTextGetter;
    private Func<string, string> m_touchKeyboardTextSetter;
    private TouchScreenKeyboard m_touchKeyboard;
    private string m_lastValidText = string.Empty;

    /// <summary>True while the touch keyboard of this field is open.</summary>
    public bool TouchKeyboardActive
    {
        get { return m_touchKeyboard != null && m_touchKeyboard.active && !m_touchKeyboard.done; }
    }

    protected override void Awake()
    {
        base.Awake();
        m_lastValidText = text;
        onValueChanged.AddListener(CheckText);
    }

    /// <summary>
    /// The touch keyboard shows getter(text) only, and its result goes back through
    /// setter(keyboard text), so a fixed prefix of the field is kept.
    /// </summary>
    public void InitializeTouchKeyboard(Func<string, string> getter, Func<string, string> setter)
    {
        m_touchKeyboardTextGetter = getter;
        m_touchKeyboardTextSetter = setter;
    }

    protected virtual void Update()
    {
        if (!isFocused || !TouchScreenKeyboard.isSupported)
        {
            return;
        }
        if (m_touchKeyboard == null)
        {
            string shown = m_touchKeyboardTextGetter != null ? m_touchKeyboardTextGetter(text) : text;
            m_touchKeyboard = TouchScreenKeyboard.Open(shown);
        }
        else if (m_touchKeyboard.done)
        {
            string typed = m_touchKeyboard.text;
            text = m_touchKeyboardTextSetter != null ? m_touchKeyboardTextSetter(typed) : typed;
            m_touchKeyboard = null;
        }
    }

    /// <summary>
    /// Bottom right corner of the character at index, relative to the text's top left, estimated
    /// from the font size (half an em a character, one line high). A negative index gives the
    /// start of the text.
    /// </summary>
    public Vector2 GetBottomRightPositionFromCharaterIndex(int index)
    {
        float size = textComponent != null ? textComponent.fontSize : 14;
        float x = Mathf.Max(0, index + 1) * size * 0.5f;
        return new Vector2(x, -size);
    }

    private void CheckText(string newText)
    {
        if (onValidateText == null || onValidateText(newText))
        {
            m_lastValidText = newText;
        }
        else if (newText != m_lastValidText)
        {
            text = m_lastValidText;
        }
    }
}
