/*
 * Error reply holding a key and its already translated text.
 */
namespace Assets.Code.Core.Haapi.model.error
{
    public class TranslatedError
    {
        public string key;
        public string text;
    }
}
