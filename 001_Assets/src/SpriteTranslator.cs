using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using UnityEngine;

/// <summary>
/// I18n localisation path.
/// Retrieves informations from i18n manager, depending on the key. (See: ##I18N management##)
/// </summary>
[RequireComponent(typeof(SpriteRenderer))]
public class SpriteTranslator : MonoBehaviour
{
    [SerializeField] [EnumPopup(typeof(i18nImageKey))] private string m_key;
    [SerializeField] private SpriteRenderer m_renderer;

    /// <summary>
    /// *Called when enabling the script*
    /// </summary>
    public void OnEnable()
    {
        ChangeSprite();
    }

    /// <summary>
    /// To use when the language is changed to update the sprites.
    /// </summary>
    public void Refresh()
    {
        ChangeSprite();
    }

    /// <summary>
    /// Changes the sprite depending on the language.
    /// </summary>
    private void ChangeSprite()
    {
        // OnEnable can fire before the game singleton exists. In that case the current sprite is
        // kept until Refresh is called.
        if (!GameSingleton.IsInitialized)
        {
            Debug.LogWarning("[SpriteTranslator] GameSingleton not initialized, no trad available");
            return;
        }

        // m_key stores an i18nImageKey name as text and is parsed again on each change.
        i18nImageKey entry = Enums.Parse<i18nImageKey>(m_key);
        m_renderer.sprite = GameSingleton.i18nLoad<Sprite>(entry);
    }
}
