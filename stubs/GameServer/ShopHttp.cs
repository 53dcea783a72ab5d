// Plain stand-in for the game's server, written for this project (not the real server): the
// real-money shop's HTTP calls (the account is found by the APIKEY header that ShopApiKeyEvent
// gave): categories and articles (the kama packs the client asks for), and the purchase calls,
// which never report a payment: every buy, one-click buy, code or order validation is refused as
// not paid, and nothing is credited.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Pelnerix.ServerStandIn
{
    public sealed class ShopHttp
    {
        /// <summary>The stand-in's kama packs: article key, kamas given, price in euros.</summary>
        private static readonly (string Key, int Kamas, float Price)[] Packs =
        {
            ("com.pelnerix.krosmaga.kamapack1", 500, 4.99f),
            ("com.pelnerix.krosmaga.kamapack2", 1100, 9.99f),
            ("com.pelnerix.krosmaga.kamapack3", 2400, 19.99f),
            ("com.pelnerix.krosmaga.kamapack4", 6500, 49.99f),
            ("com.pelnerix.krosmaga.kamapack5", 14000, 99.99f),
            ("com.pelnerix.krosmaga.starterpack1", 1000, 2.99f)
        };

        private const string CategoryKey = "kamas";

        private readonly AccountStore m_accounts;

        public ShopHttp(AccountStore accounts)
        {
            m_accounts = accounts;
        }

        /// <summary>Answers a call under the Haapi root ("Shop/..."); false if it is not one.</summary>
        public bool Handle(HttpListenerContext context, string call)
        {
            if (!call.StartsWith("Shop/", StringComparison.Ordinal))
                return false;
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            Account account = m_accounts.FindByApiKey(request.Headers["APIKEY"]);
            if (account == null)
            {
                HttpFront.Status(response, 403);
                return true;
            }
            switch (call)
            {
                case "Shop/CategoriesList":
                    HttpFront.Json(response, 200, new[] { Category() });
                    break;
                case "Shop/ArticlesListByCategoryKey":
                    HttpFront.Json(response, 200, request.QueryString["key"] == CategoryKey ? Packs.Select((p, i) => Article(i)).ToArray() : new object[0]);
                    break;
                case "Shop/ArticlesListByKey":
                {
                    string[] keys = request.QueryString.GetValues("key") ?? new string[0];
                    HttpFront.Json(response, 200, Packs.Select((p, i) => i).Where(i => keys.Contains(Packs[i].Key)).Select(Article).ToArray());
                    break;
                }
                case "Shop/Buy":
                case "Shop/OneClickBuy":
                case "Shop/MobileValidateOrder":
                    HttpFront.Json(response, 602, BuyError("PAIDFAILED", request.QueryString["order_id"]));
                    break;
                case "Shop/OneClickSendCode":
                    HttpFront.Json(response, 602, BuyError("PAYMENT_CODE_NOT_SENT", request.QueryString["order"]));
                    break;
                case "Shop/OneClickValidateOrder":
                    HttpFront.Json(response, 601, BuyError("PAIDFAILED", request.QueryString["order_id"]));
                    break;
                default:
                    HttpFront.Status(response, 404);
                    break;
            }
            return true;
        }

        private static object Category()
        {
            return new Dictionary<string, object>
            {
                { "id", 1 }, { "key", CategoryKey }, { "name", "Kamas" }, { "description", string.Empty },
                { "displaymode", "DEFAULT" }, { "url", string.Empty }, { "child", new object[0] }
            };
        }

        private static object Article(int index)
        {
            var pack = Packs[index];
            return new Dictionary<string, object>
            {
                { "id", index + 1 }, { "key", pack.Key }, { "name", pack.Kamas + " kamas" }, { "subtitle", string.Empty },
                { "description", string.Empty }, { "currency", "EUR" }, { "original_price", pack.Price }, { "price", pack.Price },
                { "startdate", null }, { "enddate", null }, { "stock", null }, { "image", new object[0] }, { "promo", new object[0] },
                {
                    "references", new[]
                    {
                        new Dictionary<string, object>
                        {
                            { "description", string.Empty }, { "name", pack.Kamas + " kamas" }, { "free", false }, { "quantity", 1 }, { "type", "GAMEACTION" },
                            {
                                "reference_gameaction", new Dictionary<string, object>
                                {
                                    {
                                        "data", new Dictionary<string, object>
                                        {
                                            {
                                                "definition", new Dictionary<string, object>
                                                {
                                                    { "id", index + 1 },
                                                    { "actions", new[] { new Dictionary<string, object> { { "type", "KrosmagaKamas" }, { "game_id", 0 }, { "quantity", pack.Kamas }, { "booster_guid", null }, { "god_id", 0 } } } }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };
        }

        private static object BuyError(string reason, string orderId)
        {
            return new Dictionary<string, object> { { "reason", reason }, { "order_id", orderId } };
        }
    }
}
