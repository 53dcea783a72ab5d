/*
 * Converts shop enums and strings: a buy error to its localized text key, a currency to its
 * display symbol, and an ISO currency code to CurrencyEnum.
 */
using Pelnerix.Framework.i18n;
using System;

namespace Assets.Code.Core.Haapi.model.shop {
    public static class ShopEnumExtensions {
        public static i18nTextKey ToI18NTextKey(this BuyErrorEnum value) {
            // Builds the name BUY_ERROR_ plus the BuyErrorEnum member name and parses it as an
            // i18nTextKey, so a member X maps to BUY_ERROR_X. Enum.Parse throws if no such key
            // exists, including for an undefined BuyErrorEnum value, whose name comes back null.
            return (i18nTextKey)(int)Enum.Parse(typeof(i18nTextKey), "BUY_ERROR_" + Enum.GetName(typeof(BuyErrorEnum), value));
        }

        public static string GetSymbolCharacter(this CurrencyEnum value) {
            // Only EUR, USD, AUD, CAD and GBP have symbols; every other currency, including OGR,
            // gets an empty string.
            switch (value) {
                case CurrencyEnum.EUR:
                    return "€";
                case CurrencyEnum.USD:
                case CurrencyEnum.AUD:
                case CurrencyEnum.CAD:
                    return "$";
                case CurrencyEnum.GBP:
                    return "£";
            }
            return string.Empty;
        }

        public static CurrencyEnum CurrencyStringToEnum(string currency) {
            // Exact, case-sensitive match on the code; lowercase, unknown or null input falls
            // through to USD.
            switch (currency) {
                case "OGR":
                    return CurrencyEnum.OGR;
                case "KRZ":
                    return CurrencyEnum.KRZ;
                case "FAK":
                    return CurrencyEnum.FAK;
                case "USD":
                    return CurrencyEnum.USD;
                case "EUR":
                    return CurrencyEnum.EUR;
                case "GBP":
                    return CurrencyEnum.GBP;
                case "BRL":
                    return CurrencyEnum.BRL;
                case "RUB":
                    return CurrencyEnum.RUB;
                case "AUD":
                    return CurrencyEnum.AUD;
                case "CAD":
                    return CurrencyEnum.CAD;
                case "IDR":
                    return CurrencyEnum.IDR;
                case "JPY":
                    return CurrencyEnum.JPY;
                case "MYR":
                    return CurrencyEnum.MYR;
                case "MXN":
                    return CurrencyEnum.MXN;
                case "NZD":
                    return CurrencyEnum.NZD;
                case "NOK":
                    return CurrencyEnum.NOK;
                case "PHP":
                    return CurrencyEnum.PHP;
                case "SGD":
                    return CurrencyEnum.SGD;
                case "KRW":
                    return CurrencyEnum.KRW;
                case "THB":
                    return CurrencyEnum.THB;
                case "TRY":
                    return CurrencyEnum.TRY;
                case "UAH":
                    return CurrencyEnum.UAH;
            }
            return CurrencyEnum.USD;
        }
    }
}
