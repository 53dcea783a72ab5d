/*
 * API key record returned by the Steam login, carrying access and meta lists, owning account id,
 * expiry, IP and a refresh token.
 */
using System;
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.account
{
    public class ApiKey
    {
        public string[] access;
        public Int64 account_id;
        public DateTime added_date;
        public Dictionary<string, string> data;
        public DateTime expiration_date;
        public string ip;
        public string key;
        public string[] meta;
        public string refresh_token;
    }
}
