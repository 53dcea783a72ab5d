namespace Assets.Art.UI.NewUI.Code.Shop
{
    /// <summary>
    /// Where a booster offer comes from: the game's own shop catalogue (REGULAR) or the web shop's
    /// articles (BACKOFFICE).
    /// </summary>
    public enum BoosterType
    {
        REGULAR,
        BACKOFFICE,
    }
}
