using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// I18n localization text.
/// Retrieves informations from i18n manager, depending on the key. (See: ##I18N management##)
/// </summary>
[RequireComponent(typeof(Text))]
public class TextTranslator : BaseTextTranslator
{
    /// <summary>
    /// The text manageable key.
    /// </summary>
    [SerializeField] [EnumPopup(typeof(i18nTextKey))] private string m_key;

    /// <summary>
    /// This translator always uses normal text keys, never boot keys. How each kind is looked up is
    /// up to BaseTextTranslator.
    /// </summary>
    protected override bool IsBootKey
    {
        get { return false; }
    }

    protected override string Key
    {
        get { return m_key; }
    }
}
