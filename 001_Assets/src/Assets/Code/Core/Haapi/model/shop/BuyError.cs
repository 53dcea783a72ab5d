/*
 * Purchase failure with an order id; Reason parses reason into BuyErrorEnum on each read and
 * throws on null or unknown names.
 */
using System;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class BuyError
    {
        public string reason;
        public string order_id;

        public BuyErrorEnum Reason
        {
            get
            {
                return (BuyErrorEnum)Enum.Parse(typeof(BuyErrorEnum), reason);
            }
        }
}
}
