// Plain stand-in for the game's server, written for this project (not the real server): the
// in-memory accounts (login, password, nickname, tutorial step...) and the tokens issued for them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Pelnerix.ServerStandIn
{
    public partial class Account
    {
        public int Id { get; internal set; }
        public string Login { get; set; }
        public string Password { get; set; }
        /// <summary>Null until the player has chosen one: the session then asks for it.</summary>
        public string Nickname { get; set; }
        public string Lang { get; set; } = "en";
        public string Community { get; set; } = "en";
        /// <summary>"GUEST" or "ACCOUNT".</summary>
        public string Type { get; set; } = "ACCOUNT";
        public bool Admin { get; set; }
        /// <summary>The TutorialStep number the client reads (0: the first tutorial match).</summary>
        public int TutorialStep { get; set; }
        public int Kamas { get; set; }
        public int Fragments { get; set; }
        public int WheelTokens { get; set; }
        public string ClientPrefs { get; set; } = string.Empty;
        public DateTime AddedDate { get; internal set; } = DateTime.UtcNow;
    }

    /// <summary>
    /// The accounts of a server, safe to use from the sessions' threads.
    /// </summary>
    public class AccountStore
    {
        private readonly List<Account> m_accounts = new List<Account>();
        private readonly Dictionary<string, Account> m_tokens = new Dictionary<string, Account>();
        private readonly Dictionary<string, Account> m_apiKeys = new Dictionary<string, Account>();

        public Account Add(Account account)
        {
            lock (m_accounts)
            {
                if (m_accounts.Any(a => string.Equals(a.Login, account.Login, StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("Login already used: " + account.Login);
                account.Id = m_accounts.Count + 1;
                m_accounts.Add(account);
                return account;
            }
        }

        /// <summary>A copy of the list of accounts.</summary>
        public List<Account> All()
        {
            lock (m_accounts) return new List<Account>(m_accounts);
        }

        public Account FindByLogin(string login)
        {
            lock (m_accounts)
                return m_accounts.FirstOrDefault(a => string.Equals(a.Login, login, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The account whose login and password match; null for a wrong pair.</summary>
        public Account Authenticate(string login, string password)
        {
            Account account = FindByLogin(login);
            return account != null && account.Password == password ? account : null;
        }

        /// <summary>A new guest account with a generated login (marked [GUEST]) and password.</summary>
        public Account CreateGuest(string lang)
        {
            lock (m_accounts)
            {
                return Add(new Account
                {
                    Login = "[GUEST]guest" + (m_accounts.Count + 1) + "-" + RandomText(4),
                    Password = RandomText(12),
                    Lang = lang,
                    Community = lang,
                    Type = "GUEST"
                });
            }
        }

        /// <summary>Turns a guest into a full account with its own login and password, unless the login is taken.</summary>
        public bool TryValidateGuest(Account account, string login, string password)
        {
            lock (m_accounts)
            {
                if (account.Type != "GUEST" || string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password)) return false;
                if (m_accounts.Any(a => a != account && string.Equals(a.Login, login, StringComparison.OrdinalIgnoreCase))) return false;
                account.Login = login;
                account.Password = password;
                account.Type = "ACCOUNT";
                return true;
            }
        }

        public bool NicknameTaken(string nickname)
        {
            lock (m_accounts)
                return m_accounts.Any(a => string.Equals(a.Nickname, nickname, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Sets the nickname unless another account holds it.</summary>
        public bool TrySetNickname(Account account, string nickname, string lang)
        {
            lock (m_accounts)
            {
                if (NicknameTaken(nickname)) return false;
                account.Nickname = nickname;
                if (!string.IsNullOrEmpty(lang)) account.Lang = lang;
                return true;
            }
        }

        public string IssueToken(Account account)
        {
            string token = RandomText(32);
            lock (m_tokens) m_tokens[token] = account;
            return token;
        }

        public Account FindByToken(string token)
        {
            Account account;
            lock (m_tokens) return token != null && m_tokens.TryGetValue(token, out account) ? account : null;
        }

        /// <summary>Gives the account an API key, which the account API exchanges for a token.</summary>
        public string IssueApiKey(Account account)
        {
            string key = RandomText(32);
            lock (m_apiKeys) m_apiKeys[key] = account;
            return key;
        }

        public Account FindByApiKey(string key)
        {
            Account account;
            lock (m_apiKeys) return key != null && m_apiKeys.TryGetValue(key, out account) ? account : null;
        }

        private static string RandomText(int length)
        {
            const string chars = "abcdefghijkmnpqrstuvwxyz23456789";
            var text = new char[length];
            for (int i = 0; i < length; i++) text[i] = chars[RandomNumberGenerator.GetInt32(chars.Length)];
            return new string(text);
        }
    }
}
