/*
 * Wraps one booster offer from either a back-office Article or a shop ItemListEvent item behind a
 * single set of read-only properties. Each constructor stores its source object, the caller's
 * Index and the matching Type, and leaves the other source null. Every property switches on Type
 * to read the stored object. Type is a public field, so changing it makes the properties read an
 * object that may be null.
 */
using System.Linq;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using Assets.Code.Core.Haapi.model.shop;

namespace Assets.Art.UI.NewUI.Code.Shop
{
    public class BoosterData
    {
        /// <summary>
        /// Drives one booster's GAF animation from the open-booster flow's states and forwards
        /// pointer clicks. Awake caches the GAFPlayerController and GAFPlayerControllerRandomPlayer
        /// on the same object, so Sacrifice, Touch and OnOpenBoosterStateChange must not run before
        /// Awake. Each state change plays a one-shot animation and sets the idle that follows it.
        /// The Sacrifice flag picks between a sacrifice chain (drag, drop, then three touches) and
        /// a look-right chain. It is read at every state change, so it must be set before DRAG
        /// arrives to affect the whole sequence.
        /// </summary>
        public BoosterData(Article article, int index)
        {
            Article = article;
            Index = index;
            Type = BoosterType.BACKOFFICE;
        }

        public BoosterData(ItemListEvent.Types.Item shopItem, int index)
        {
            ShopItem = shopItem;
            Index = index;
            Type = BoosterType.REGULAR;
        }

        public ItemListEvent.Types.Currency Currency
        {
            get
            {
                switch (Type)
                {
                    case BoosterType.BACKOFFICE:
                        // Article.currency 0 maps to OGRINE; any other value maps to KAMA.
                        return Article.currency == 0 ? ItemListEvent.Types.Currency.OGRINE : ItemListEvent.Types.Currency.KAMA;
                    case BoosterType.REGULAR:
                        return ShopItem.Currency;
                    default:
                        // Reached only when Type holds neither of the two values the constructors
                        // set.
                        return ItemListEvent.Types.Currency.KAMA;
                }
            }
        }

        public float Price
        {

            get
            {
                switch (Type)
                {
                    case BoosterType.BACKOFFICE:
                        // An Article with no price reports 0.
                        return Article.price.HasValue ? Article.price.Value : 0;
                    case BoosterType.REGULAR:
                        return ShopItem.Price;
                    default:
                        return 0;
                }
            }
        }

        public uint BoosterCount
        {
            get
            {
                switch (Type)
                {
                    case BoosterType.REGULAR:
                        // Only the first booster entry is read; First throws if BoostersList is
                        // empty.
                        return ShopItem.BoostersList.First().BoosterCount;

                    case BoosterType.BACKOFFICE:
                        // Only the first reference's quantity counts, cast from its stored type to
                        // uint.
                        return (uint)Article.references[0].quantity;

                    default:
                        return 0;
                }
            }
        }

        public string Description
        {
            get
            {
                switch (Type)
                {                    
                    case BoosterType.REGULAR:
                        // Regular items show a localized SHOP_ITEM_NAME text filled with the first
                        // booster count, while back-office articles show their own description.
                        return GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.SHOP_ITEM_NAME, new object[] { ShopItem.BoostersList.First().BoosterCount });
                    case BoosterType.BACKOFFICE:
                        return Article.description;
                    default:
                        return "-";
                }
            }
        }

        public Article Article;
        public int Index;
        public ItemListEvent.Types.Item ShopItem;

        public BoosterType Type;
    }
}
