namespace Pelnerix.Framework.i18n
{
    /// <summary>
    /// Keys of the localized images of the main language bundle. Translators keep the key name as
    /// text and parse it back; no image key is named in code.
    /// </summary>
    public enum i18nImageKey
    {
    }
}
