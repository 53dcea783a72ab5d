/*
 * Client-side shop state: it holds a short-lived shop API key, a cache of back-office articles,
 * one-click payment tokens and the current one-click order. Requests that need a key go through
 * RequestShopApiKey. It either reuses a key younger than 300 seconds or queues the caller's
 * callbacks until the server answers through OnShopApiKey or OnShopApiKeyErrorEvent, so many
 * callers share one outstanding key command. Purchase methods build request objects with the
 * current key and run them as coroutines on GameSingleton, routing results through shared success
 * and error adapters. OnShopSuccess and OnGameActionConsumedEvent share m_pendingOrders and
 * m_consumedOrders, so a game-action purchase raises OnPendingOrderComplete with its article even
 * when the consumption event arrives before the purchase result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using Pelnerix.OMG.Network;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Core.Haapi.model.shop.Payment.Hk;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Assets.Code.Game.Shop
{
    public class HaapiShopManager
    {
        public const string _KAMA_PACK_1 = "com.pelnerix.krosmaga.kamapack1";
        public const string _KAMA_PACK_2 = "com.pelnerix.krosmaga.kamapack2";
        public const string _KAMA_PACK_3 = "com.pelnerix.krosmaga.kamapack3";
        public const string _KAMA_PACK_4 = "com.pelnerix.krosmaga.kamapack4";
        public const string _KAMA_PACK_5 = "com.pelnerix.krosmaga.kamapack5";
        public const string _SPECIAL_PACK = "com.pelnerix.krosmaga.starterpack1";

        /// <summary>
        /// Keys sent by DoRequestShopArticles; OnArticlesList stores each returned article under
        /// its own key, so BackofficeShopItem is looked up with these strings.
        /// </summary>
        public static string[] ARTICLE_KEYS =
            { _KAMA_PACK_1, _KAMA_PACK_2, _KAMA_PACK_3, _KAMA_PACK_4, _KAMA_PACK_5, _SPECIAL_PACK };

        public const string IOS_PaymentMode = "Z4";
        public const string Android_PaymentMode = "Z1";
        /// <summary>
        /// Set by OnShopApiKey and nulled by OnShopApiKeyErrorEvent. Purchase methods read it as it
        /// stands, without asking for a refresh, so a key should have been obtained first, for
        /// example through RequestShopArticles.
        /// </summary>
        public string m_shopApiKey;
        private float m_lastShopApiKeyReceived;
        /// <summary>
        /// True from sending ShopApiKeyCmd until the key or error event arrives; while set, further
        /// callers are only queued.
        /// </summary>
        private bool m_hasPendingApiKeyRequest;
        /// <summary>
        /// Null means not fetched yet; CheckTokens turns an empty array back into null so a new
        /// fetch is made.
        /// </summary>
        private OneClickToken[] m_tokens;
        private OneClickOrder m_currentOneClickOrder;

        private readonly Dictionary<string, Article> m_backOfficeShopItems = new Dictionary<string, Article>();
        /// <summary>
        /// Starting at float.MinValue makes the first age comparison huge, so the cache never
        /// counts as fresh before a first successful load.
        /// </summary>
        private float m_lastShopArticlesRequest = float.MinValue;
        /// <summary>
        /// Callbacks queued while a key request is in flight. Only the list matching the outcome is
        /// invoked, and both lists are cleared afterwards.
        /// </summary>
        private readonly List<Action> OnShopApiKeyReceived = new List<Action>();
        private readonly List<Action> OnShopApiKeyError = new List<Action>();

        public event Action<long, Article> OnPendingOrderComplete;
        public event Action<long, string> OnGameActionConsumed;
        /// <summary>
        /// Orders whose article references a game action, keyed by order id, awaiting the matching
        /// consumption event.
        /// </summary>
        private readonly Dictionary<long, Article> m_pendingOrders = new Dictionary<long, Article>();
        private readonly HashSet<long> m_consumedOrders = new HashSet<long>();
        /// <summary>
        /// Local clock time at which the special offer ends, set from the server's remaining time.
        /// </summary>
        private DateTime m_endOfOffer;

        public Dictionary<string, Article> BackofficeShopItem
        {
            get { return m_backOfficeShopItems; }
        }

        /// <summary>
        /// Retourne le premier token de la liste
        /// </summary>
        public OneClickToken DefaultOneClickToken
        {
            get
            {
                if (m_tokens == null)
                {
                    return null;
                }

                // A null or empty token array both give null.
                return m_tokens.Length == 0 ? null : m_tokens[0];
            }
        }

        public OneClickOrder CurrentOneClickOrder
        {
            get { return m_currentOneClickOrder; }
        }

        /// <summary>
        /// Key and timestamp are stored before the queued callbacks run, so a callback that calls
        /// RequestShopApiKey again takes the immediate path instead of being queued into a list
        /// about to be cleared.
        /// </summary>
        public void OnShopApiKey(ShopApiKeyEvent e)
        {
            m_shopApiKey = e.Apikey;
            m_lastShopApiKeyReceived = Time.realtimeSinceStartup;
            m_hasPendingApiKeyRequest = false;

            OnShopApiKeyReceived.SafeInvoke();

            // Clearing both lists drops the failure callbacks of the callers just served, so each
            // queued caller gets one answer.
            OnShopApiKeyReceived.Clear();
            OnShopApiKeyError.Clear();
        }

        /// <summary>
        /// Nulling the key forces the next RequestShopApiKey to send a fresh command.
        /// </summary>
        public void OnShopApiKeyErrorEvent(ShopApiKeyErrorEvent e)
        {
            m_shopApiKey = null;
            m_hasPendingApiKeyRequest = false;

            OnShopApiKeyError.SafeInvoke();

            OnShopApiKeyReceived.Clear();
            OnShopApiKeyError.Clear();
        }

        /// <summary>
        /// Lorsqu'on recoit le message d'un action consommé
        /// </summary>
        public void OnGameActionConsumedEvent(GameActionConsumedEvent e)
        {
            // Consumption of a shop order, matched case-insensitively; other types are passed on
            // through OnGameActionConsumed.
            if ("ORDER".Equals(e.ExternalType, StringComparison.OrdinalIgnoreCase))
            {
                // Recorded so OnShopSuccess can still raise completion if the purchase result
                // arrives after this event.
                m_consumedOrders.Add(e.ExternalId);
                Article article = null;
                // The article stays null when the purchase result has not been recorded yet.
                m_pendingOrders.TryGetValue(e.ExternalId, out article);
                OnPendingOrderComplete.SafeInvoke(e.ExternalId, article);
            }
            else
            {
                OnGameActionConsumed.SafeInvoke(e.ExternalId, e.ExternalType);
            }
        }

        private void CheckTokens()
        {
            // An empty token array is treated like a missing one.
            if (m_tokens == null || m_tokens.Length == 0)
            {
                m_tokens = null;
                RequestOneClickTokens(null, null);
            }
        }

        private void RequestShopApiKey(Action onSuccess, Action onFailure)
        {
            // Example: key received at 100 s, request at 350 s gives 250 < 300, so it is reused; a
            // request at 420 s gives 320, so a new key is asked for.
            if (!string.IsNullOrEmpty(m_shopApiKey) &&
                Time.realtimeSinceStartup - m_lastShopApiKeyReceived < 300f)
            {
                onSuccess.SafeInvoke();
                return;
            }

            OnShopApiKeyReceived.Add(onSuccess);
            OnShopApiKeyError.Add(onFailure);

            // Only the first waiting caller sends the command; later ones just join the queues
            // above.
            if (!m_hasPendingApiKeyRequest)
            {
                // Lowercased boot language, the Android payment mode, and country and currency
                // from IAPManager.
                var shopApiKeyCmd = ShopApiKeyCmd.CreateBuilder()
                    .SetLang(GameSingleton.Instance.BootLanguage.code.ToLower())
                    .SetPaymentMode(Android_PaymentMode)
                    .SetCountry(IAPManager.GetCountry())
                    .SetCurrency(IAPManager.GetCurrency())
                    .Build();
                OmgMain.Connection.Send(shopApiKeyCmd, OmgServerConnection.PLAYER_SERVICE_ID);
                m_hasPendingApiKeyRequest = true;
            }
        }

        public void RequestOneClickTokens(Action onSuccess, Action onFailure)
        {
            // Any non-null array counts as loaded, even an empty one.
            if (m_tokens != null)
            {
                onSuccess.SafeInvoke();
                return;
            }

            // The token fetch waits for a valid key; a key failure reaches onFailure directly.
            RequestShopApiKey(() => DoRequestOneClickTokens(onSuccess, onFailure), onFailure);
        }

        private void DoRequestOneClickTokens(Action onSuccess, Action onFailure)
        {
        }

        /// <summary>
        /// Storing the result lets later RequestOneClickTokens calls return at once.
        /// </summary>
        private void OnOneClickToken(OneClickToken[] result, Action onSuccess)
        {
            m_tokens = result;
            onSuccess.SafeInvoke();
        }

        private void OnOneClickTokenError(HaapiShopStatusError error, Action onFailure)
        {
            onFailure.SafeInvoke();
        }

        public void RequestShopArticles(Action onSuccess, Action onFailure, bool force = false)
        {
            // Example: articles loaded at 50 s and asked again at 500 s gives 450 < 600, so the
            // cache is used. With force set or an empty cache, the articles are always fetched
            // again.
            if (!force && m_backOfficeShopItems.Count != 0 &&
                Time.realtimeSinceStartup - m_lastShopArticlesRequest < 600f)
            {
                onSuccess.SafeInvoke();
                return;
            }

            RequestShopApiKey(() => DoRequestShopArticles(onSuccess, onFailure), onFailure);
        }

        private void DoRequestShopArticles(Action onSuccess, Action onFailure)
        {
            // The cache is emptied before the fetch and stays empty if it fails, so the next call
            // fetches again.
            m_backOfficeShopItems.Clear();

            HaapiShopArticlesListByKeys request;

            var haapiAllArticlesKeys = ARTICLE_KEYS.ToArray();

            request = new HaapiShopArticlesListByKeys(HaapiUrl, m_shopApiKey, haapiAllArticlesKeys,
                    (error) => OnArticlesListError(error, onFailure),
                    (result) => OnArticlesList(result, onSuccess));

            GameSingleton.Instance.StartCoroutine(request.Execute());
        }

        private void OnArticlesList(HaapiShopArticlesListResult obj, Action onSuccess)
        {
            // The timestamp is taken when the result arrives, not when the request was sent.
            m_lastShopArticlesRequest = Time.realtimeSinceStartup;
            foreach (var article in obj.articles)
            {
                // The indexer overwrites, so with a duplicate key the last article wins.
                m_backOfficeShopItems[article.key] = article;
            }

            onSuccess.SafeInvoke();
        }

        private void OnArticlesListError(HaapiShopStatusError obj, Action onFailure)
        {
            UnityEngine.Debug.LogWarning("Error requesting shop articles " + obj.message);
            onFailure.SafeInvoke();
        }

        /// <summary>
        /// Envoi un sms
        /// </summary>
        public void OneClickSendCode(OneClickOrder order, Action onSuccess, Action<BuyError> onBuyError, Action<i18nTextKey> onError)
        {
            // Asks for a code for an existing one-click order. Status errors become an i18n text
            // key for onError, buy errors go to onBuyError, and the result content is ignored.
            var responerToken = new HaapiShopOneClickSendCode(HaapiUrl, m_shopApiKey, order.OrderId,
                (error) => OnHaapiShopStatusError(error, onError), (error) => OnShopError(error, onBuyError),
                new Action<CodeSendResult>(result => onSuccess())
            );
            GameSingleton.Instance.StartCoroutine(responerToken.Execute());
        }

        /// <summary>
        /// Buys a quantity of 1; the optional store Product is passed straight to the request.
        /// </summary>
        public void ShopBuy(Article article, Action<BuyResult> onSuccess, Action<BuyError> onBuyError, Action<i18nTextKey> onError, Product product = null)
        {
            var responerToken = new HaapiShopBuy(HaapiUrl, m_shopApiKey, article, 1,
                (error) => OnHaapiShopStatusError(error, onError),
                result => OnShopSuccess(article, result, onSuccess), (error) => OnShopError(error, onBuyError), product);
            GameSingleton.Instance.StartCoroutine(responerToken.Execute());
        }

        public void OneClickBuy(Article article, OneClickToken token, Action<BuyResult, OneClickOrder> onSuccess,
            Action<BuyError> onBuyError,
            Action<i18nTextKey> onError)
        {
            // On success, OnOneClickBuySuccess stores the order as CurrentOneClickOrder, which
            // OneClickSendCode and OneValidateOrder then take.
            var responerToken = new HaapiShopOneClickBuy(HaapiUrl, m_shopApiKey, article, 1, DefaultOneClickToken,
                e => OnHaapiShopStatusError(e, onError),
                result => OnOneClickBuySuccess(article, token, result, onSuccess), e => OnShopError(e, onBuyError));
            GameSingleton.Instance.StartCoroutine(responerToken.Execute());
        }

        public void MobileValidateOrder(Article article, string orderId, string receipt, Action<HaapiShopStatusError> statusError,
            Action<BuyResult> success, Action<BuyError> buyError)
        {
            // Unlike the other purchase calls, this makes sure of a fresh key first; a key failure
            // is reported as buyError with null.
            RequestShopApiKey(
                () =>
                {
                    var hkMobileValidateOrder = new HaapiShopMobileValidateOrder(HaapiUrl, m_shopApiKey, orderId, receipt,
                        article,
                        statusError,
                        success,
                        buyError);
                    GameSingleton.Instance.StartCoroutine(hkMobileValidateOrder.Execute());
                }, () => buyError.SafeInvoke(null));
        }

        /// <summary>
        /// Valide l'action de payer via un token
        /// </summary>
        private void OnOneClickBuySuccess(Article article, OneClickToken token, BuyResult result,
            Action<BuyResult, OneClickOrder> onSuccess)
        {
            // Replaces any previous current order.
            m_currentOneClickOrder = new OneClickOrder(result.order_id, article, token);
            onSuccess.SafeInvoke(result, m_currentOneClickOrder);
        }

        private void OnShopSuccess(Article article, BuyResult result, Action<BuyResult> onSuccess)
        {
            // The caller's callback runs before the pending and consumed bookkeeping below.
            onSuccess(result);

            // Only the first reference of the article decides whether the order is tracked.
            if (article.references[0].type == ReferenceTypeEnum.GAMEACTION)
            {
                // The consumption event came first, so completion is raised here with the article
                // it lacked.
                if (m_consumedOrders.Contains(result.order_id))
                {
                    OnPendingOrderComplete.SafeInvoke(result.order_id, article);
                }

                // If consumption arrives later, OnGameActionConsumedEvent finds the article here
                // by order id.
                m_pendingOrders.Add(result.order_id, article);
            }
        }

        private void OnShopError(BuyError error, Action<BuyError> onError)
        {
            onError.SafeInvoke(error);
        }

        private void OnHaapiShopStatusError(HaapiShopStatusError error, Action<i18nTextKey> onError)
        {
            // The server message itself is passed on as the i18n text key.
            onError.SafeInvoke(error.message);
        }

        public void OneValidateOrder(OneClickOrder order, string code, Action<BuyResult> onSuccess,
            Action<BuyError> onBuyError,
            Action<i18nTextKey> onError)
        {
            // The order id is converted to a string for this request only.
            var responerToken = new HaapiShopOneClickValidateOrder(HaapiUrl, m_shopApiKey, order.OrderId.ToString(),
                code, order.Article,
                e => OnHaapiShopStatusError(e, onError),
                result => OnShopSuccess(order.Article, result, onSuccess), e => OnShopError(e, onBuyError));
            GameSingleton.Instance.StartCoroutine(responerToken.Execute());
        }

        private static string HaapiUrl
        {
            // Resolved again on each access, through GameSingleton.
            get { return GameSingleton.GetUrl(KrosmagaUrls.HaapiUrl); }
        }

        public void OnShopSpecialOffer(ShopSpecialOffer e)
        {
            // RemainingTime is read as milliseconds counted from reception, measured on the local
            // clock.
            m_endOfOffer = DateTime.Now.AddMilliseconds(e.RemainingTime);
        }

        /// <summary>
        /// Goes negative once the offer has ended. Example: 90000 ms received gives about 90 just
        /// after reception.
        /// </summary>
        public double SpecialOfferRemainingTime => (m_endOfOffer - DateTime.Now).TotalSeconds;
    }
}
