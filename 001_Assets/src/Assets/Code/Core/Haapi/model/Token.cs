/*
 * Holds the session token string returned by the token requests.
 */
namespace Assets.Code.Core.Haapi.model
{
    public class Token
    {
        public string token;
    }
}
