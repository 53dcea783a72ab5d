/*
 * Account data plus a password read from a response header.
 */
using Assets.Code.Core.Haapi.model;

namespace Assets.Code.Core.Haapi.account
{
    public class CreateGuestResult : Account
    {
        public string Password;
    }
}
