/*
 * Carries the answer to a token request, built by Json.NET from the transition's JSON reply: Token
 * holds the token and Error the outcome, whose first member NoError is the enum's default value.
 */
using Newtonsoft.Json;

namespace Pelnerix.Transition.Messages
{
    public class ApiToken
    {
        public ApiToken()
        {
            
        }

        public string Token { get; set; }

        public ErrorEnum Error { get; set; }

        public enum ErrorEnum
        {
            NoError,
            AuthenticationFailed,
            AuthenticationDeclined,
            AuthenticatorRequired,
            AccountBanned,
            AccountLocked,
            AccountDeleted,
            IPBlacklisted,
            ServerUnreachable,
            UnknownError
        }
    }
}
