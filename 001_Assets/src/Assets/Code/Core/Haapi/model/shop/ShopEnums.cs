namespace Assets.Code.Core.Haapi.model.shop
{
    /// <summary>
    /// Currencies the shop API names: the game's own (OGR, KRZ, FAK) and the ISO codes of real money.
    /// Read from JSON by member name.
    /// </summary>
    public enum CurrencyEnum
    {
        OGR,
        KRZ,
        FAK,
        USD,
        EUR,
        GBP,
        BRL,
        RUB,
        AUD,
        CAD,
        IDR,
        JPY,
        MYR,
        MXN,
        NZD,
        NOK,
        PHP,
        SGD,
        KRW,
        THB,
        TRY,
        UAH,
    }

    /// <summary>
    /// Purchase failure reasons; each name has an i18nTextKey "BUY_ERROR_" + name (see ShopEnumExtensions).
    /// </summary>
    public enum BuyErrorEnum
    {
        NOPRICE,
        STOCKMISSING,
        PAIDFAILED,
        CANCELFAILED,
        MISSINGMONEY,
        PARTNER_ERROR,
        PARTNER_MISSING,
        PARTNER_NOORDER,
        RECEIPT_ALREADY_VALIDATED,
        STEAM_NOT_TRUSTED_USER,
        BADTOKENCODE,
        PAYMENT_CODE_NOT_SENT,
    }

    /// <summary>
    /// Kind of item an article's reference grants.
    /// </summary>
    public enum ReferenceTypeEnum
    {
        VIRTUAL,
        GAMEACTION,
        KARD,
        KROSMASTER,
    }

    /// <summary>
    /// Kind of action a game-action reference runs in the game.
    /// </summary>
    public enum GameActionType
    {
        KrosmagaBooster,
        KrosmagaKamas,
        KrosmagaGod,
    }

    public enum HighlightType
    {
        CATEGORY,
        ARTICLE,
        GONDOLAHEAD,
        DIRECT,
    }

    public enum HighlightDisplayMode
    {
        IMAGE,
        TEXT,
    }

    /// <summary>
    /// Where a one-click payment's security code is sent.
    /// </summary>
    public enum OneClickSecurity
    {
        MAIL,
        PHONE,
    }

    public enum OrderStatus
    {
        PROCESSING,
        COMPLETE,
        ERROR,
    }
}
