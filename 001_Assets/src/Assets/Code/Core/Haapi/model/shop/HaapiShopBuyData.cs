/*
 * Article id, quantity and an optional decimal amount for a purchase.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopBuyData
    {
        public int id;
        public int quantity;
        public decimal? amount;

    }
}
