/*
 * Holds a single shared integer constant for the game shop.
 */
namespace Assets.Code.Core.Haapi.shop {
    public class GameShop {
        public const int SHOP_KEY = 30;
    }
}
