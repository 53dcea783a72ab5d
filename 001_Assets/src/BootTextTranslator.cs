/*
 * Boot-scene variant of BaseTextTranslator: the serialized key is picked from i18nBootKey, and
 * IsBootKey true makes the base class use GetBootText.
 */
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Text translator for the boot scene
/// </summary>
[RequireComponent(typeof(Text))]
public class BootTextTranslator : BaseTextTranslator
{
    [EnumPopup(typeof(i18nBootKey))]
    [SerializeField]
    private string m_key;

    protected override bool IsBootKey
    {
        get { return true; }
    }

    protected override string Key
    {
        get { return m_key; }
    }
}
