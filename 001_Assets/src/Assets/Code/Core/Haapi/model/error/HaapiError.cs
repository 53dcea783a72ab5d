/*
 * Status code plus message key; HasError is true above 299, so 200 gives false and 404 gives true.
 */
using Pelnerix.Framework.i18n;

namespace Assets.Code.Core.Haapi.model.error
{
    public class HaapiError
    {
        public int StatusCode;

        public bool HasError
        {
            get { return StatusCode > 299; }
        }

        public i18nTextKey Message;
    }
}
