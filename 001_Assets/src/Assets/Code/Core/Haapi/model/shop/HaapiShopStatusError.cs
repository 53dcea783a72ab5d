/*
 * Shop error with a message key and an optional status code.
 */
using System;
using Pelnerix.Framework.i18n;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopStatusError
    {
        public i18nTextKey message;
        public Int32? status;
    }
}
