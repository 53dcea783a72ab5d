namespace Assets.Code.Core.Haapi.model.error
{
    /// <summary>
    /// Why the account service refused a login (the reason field of AccountLoginError).
    /// </summary>
    public enum AccountLoginEnum
    {
        FAILED
    }
}
