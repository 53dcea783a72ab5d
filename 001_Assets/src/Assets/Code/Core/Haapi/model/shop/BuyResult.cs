/*
 * Purchase outcome: the balances, the order id and the order status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class BuyResult
    {
        public List<Balance> balance;
        public long order_id;
        public OrderStatus order_status;

        /// <summary>
        /// Newtonsoft skips Article, so it stays null until code sets it.
        /// </summary>
        [JsonIgnore]
        public Article Article = null;
    }

    public class Balance
    {
        public string currency;
        public float amount;
    }
}
