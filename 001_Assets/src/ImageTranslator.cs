using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Translate the image of the Image component automatically using i18n and the selected value.
/// </summary>
[RequireComponent(typeof(Image))]
public class ImageTranslator : MonoBehaviour
{

    /// <summary>
    /// The key of the image inside i18n reflection
    /// </summary>
    [SerializeField]
    [EnumPopup(typeof(i18nImageKey))]
    private string m_key;

    /// <summary>
    /// Detect any prefab changes and apply them. This allow designer team to easily check images and fix some errors by modifying the prefab in main screen.
    /// </summary>
    public void OnEnable()
    {
        ChangeImage();
    }

    /// <summary>
    /// Apply the sprite of this image.
    /// </summary>
    private void ChangeImage()
    {
        // Until the singleton is ready, the sprite from the prefab stays.
        if (!GameSingleton.IsInitialized)
        {
            Debug.LogWarning("[ImageTranslator] GameSingleton not initialized, no trad available");
            return;
        }

        Image myImage = gameObject.GetComponent<Image>();
        // m_key holds the enum name and is parsed back to i18nImageKey on every call.
        myImage.sprite = GameSingleton.i18nLoad<Sprite>(m_key.Parse<i18nImageKey>());
        // Resizes the image to the loaded sprite, overriding the size set in the prefab.
        myImage.SetNativeSize();
    }

    private void OnValidate()
    {
        // Inspector edits re-apply the image only while a singleton instance exists.
        if (!GameSingleton.HasInstance)
            return;

        ChangeImage();
    }
}
