/*
 * Pairs a currency from the shop enum with an amount, both private.
 */
using Assets.Code.Core.Haapi.model.shop;

namespace Assets.Code.Core.Haapi.model.money
{
    public class Balance
    {
        private CurrencyEnum currency;
        private float amount;
    }
}
