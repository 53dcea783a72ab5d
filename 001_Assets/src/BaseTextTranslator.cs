using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Translate the text of the Text component automatically using i18n and the selected value.
/// </summary>
[RequireComponent(typeof(Text))]
public abstract class BaseTextTranslator : MonoBehaviour
{
    /// <summary>
    /// True to use the boot text key. False if you want to use the main text keys.
    /// </summary>
    protected abstract bool IsBootKey { get; }

    /// <summary>
    /// The key from which to retrieve the text to apply on this component.
    /// </summary>
    protected abstract string Key { get; }

    /// <summary>
    /// Detect any prefab changes and apply them. This allow designer team to easily check translation and fix some errors by modifying the prefab in main screen.
    /// </summary>
    public void OnEnable()
    {
        // Runs on every enable, so showing the text again picks up the current language.
        ChangeText();
    }

    /// <summary>
    /// Called from outside to retranslate after a language change.
    /// </summary>
    public void Refresh()
    {
        ChangeText();
    }

    /// <summary>
    /// Apply the <see cref="Pelnerix.Framework.i18n.i18nTextKey"/> to this text.
    /// </summary>
    private void ChangeText()
    {
        // IsBootKey picks which lookup receives Key, so a subclass must supply a key from the
        // matching set.
        string translation = IsBootKey ? GameSingleton.GetBootText(Key) : GameSingleton.GetText(Key);

        // Text is guaranteed by RequireComponent.
        GetComponent<Text>().text = translation;
    }
}
