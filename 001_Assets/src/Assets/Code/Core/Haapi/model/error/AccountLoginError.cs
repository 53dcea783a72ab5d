/*
 * Keeps a raw login failure reason; Reason parses it into AccountLoginEnum on every read, throwing
 * on null or unknown names.
 */
using System;

namespace Assets.Code.Core.Haapi.model.error
{
    public class AccountLoginError
    {
        public string reason;
        public AccountLoginEnum Reason
        {
            get
            {
                return (AccountLoginEnum)Enum.Parse(typeof(AccountLoginEnum), reason);
            }
        }
    }
}
