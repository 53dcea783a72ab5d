// Plain stand-in for the game's server, written for this project (not the real server): the kama
// shop: its catalogue (boosters of the data, per card extension, at the stand-in's prices below),
// buying with kamas (refused when they are short), opening a booster into cards of the data that
// join the collection, and the API key of the real-money shop (whose HTTP side is ShopHttp).
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public sealed class ShopService
    {
        /// <summary>The stand-in's offers for each booster: boosters per purchase, kama price, slot.</summary>
        private static readonly (uint Count, uint Price, ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot Slot)[] Offers =
        {
            (1, 100, ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot.First),
            (5, 450, ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot.Second),
            (10, 850, ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot.Third)
        };

        public const int CardsPerBooster = 5;

        private readonly GameData m_data;
        private readonly AccountStore m_accounts;
        private readonly Random m_random = new Random();

        public ShopService(GameData data, AccountStore accounts)
        {
            m_data = data;
            m_accounts = accounts;
        }

        public void Register(SpinServer server)
        {
            server.On<ShopPublicProtocol.BuyItemCmd>(OnBuyItem);
            server.On<ShopPublicProtocol.OpenBoosterCmd>(OnOpenBooster);
            server.On<ShopPublicProtocol.ShopApiKeyCmd>(OnShopApiKey);
        }

        /// <summary>The catalogue: item id, boosters of one kind (of an extension whose cards boosters give), their count and kama price.</summary>
        public static List<ShopPublicProtocol.ItemListEvent.Types.Item> Items(GameData data)
        {
            var items = new List<ShopPublicProtocol.ItemListEvent.Types.Item>();
            foreach (uint extension in data.Cards.Values.Where(c => c.IsMain).Select(c => c.Extension).Distinct().OrderBy(e => e))
                foreach (uint booster in data.Boosters)
                    foreach (var offer in Offers)
                        items.Add(ShopPublicProtocol.ItemListEvent.Types.Item.CreateBuilder()
                            .SetId((uint)items.Count + 1)
                            .AddBoosters(ShopPublicProtocol.ItemListEvent.Types.BoosterItem.CreateBuilder().SetBoosterType(booster).SetBoosterCount(offer.Count).Build())
                            .SetCurrency(ShopPublicProtocol.ItemListEvent.Types.Currency.KAMA)
                            .SetPrice(offer.Price)
                            .SetQuantity(offer.Count)
                            .SetPurchaseLimit(0)
                            .SetExtensionId(extension)
                            .SetSlot(offer.Slot)
                            .Build());
            return items;
        }

        public static ShopPublicProtocol.ItemListEvent Catalogue(GameData data)
        {
            return ShopPublicProtocol.ItemListEvent.CreateBuilder().AddRangeItems(Items(data)).Build();
        }

        public static PlayerPublicProtocol.ListShopPurchasesEvent Purchases(Account account)
        {
            return PlayerPublicProtocol.ListShopPurchasesEvent.CreateBuilder()
                .AddRangePurchases(account.ShopPurchases.OrderBy(p => p.Key).Select(p =>
                    PlayerPublicProtocol.ShopPurchaseInfo.CreateBuilder().SetShopEntryId(p.Key).SetQuantity(p.Value).Build()))
                .Build();
        }

        /// <summary>
        /// Buys quantity times an item: refused as UNKNOWN_ITEM or NOT_ENOUGH_MONEY, else the kamas
        /// go down, the boosters up, and the balance and purchases follow the result.
        /// </summary>
        private void OnBuyItem(ClientSession session, ShopPublicProtocol.BuyItemCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                var result = ShopPublicProtocol.BuyItemResultEvent.CreateBuilder();
                var item = Items(m_data).FirstOrDefault(i => i.Id == msg.ItemId);
                long price = item == null ? 0 : (long)item.Price * msg.Quantity;
                if (item == null || msg.Quantity == 0)
                {
                    result.SetSuccess(false).SetError(ShopPublicProtocol.BuyItemResultEvent.Types.BuyError.UNKNOWN_ITEM);
                }
                else if (account.Kamas < price)
                {
                    result.SetSuccess(false).SetError(ShopPublicProtocol.BuyItemResultEvent.Types.BuyError.NOT_ENOUGH_MONEY);
                }
                else
                {
                    account.Kamas -= (int)price;
                    foreach (var booster in item.BoostersList)
                        account.Boosters[booster.BoosterType] = Count(account.Boosters, booster.BoosterType) + (int)(booster.BoosterCount * msg.Quantity);
                    account.ShopPurchases[item.Id] = Count(account.ShopPurchases, item.Id) + (int)msg.Quantity;
                    result.SetSuccess(true);
                }
                session.Send(result.Build(), serviceId);
                session.Send(ProfileService.Balance(account), serviceId);
                if (result.Success) session.Send(Purchases(account), serviceId);
            }
        }

        /// <summary>
        /// Opens an owned booster: cards drawn from the main, non-foil cards of the data join the
        /// collection. Without such a booster, only the balance is sent back.
        /// </summary>
        private void OnOpenBooster(ClientSession session, ShopPublicProtocol.OpenBoosterCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                List<uint> pool = m_data.Cards.Values.Where(c => c.IsMain && !c.IsFoil).Select(c => c.Id).OrderBy(id => id).ToList();
                if (Count(account.Boosters, msg.BoosterType) <= 0 || pool.Count == 0)
                {
                    session.Send(ProfileService.Balance(account), serviceId);
                    return;
                }
                account.Boosters[msg.BoosterType]--;
                var content = ShopPublicProtocol.BoosterContentEvent.CreateBuilder().SetBoosterType(msg.BoosterType);
                for (int i = 0; i < CardsPerBooster; i++)
                {
                    uint card = pool[m_random.Next(pool.Count)];
                    account.Cards[card] = Count(account.Cards, card) + 1;
                    content.AddTradingCards(card);
                }
                session.Send(content.Build(), serviceId);
            }
        }

        /// <summary>A key of the account for the real-money shop's HTTP calls.</summary>
        private void OnShopApiKey(ClientSession session, ShopPublicProtocol.ShopApiKeyCmd msg, CommonMessages.ServiceId serviceId)
        {
            session.Send(ShopPublicProtocol.ShopApiKeyEvent.CreateBuilder().SetApikey(m_accounts.IssueApiKey(session.Account)).Build(), serviceId);
        }

        private static int Count(Dictionary<uint, int> counts, uint key)
        {
            int count;
            return counts.TryGetValue(key, out count) ? count : 0;
        }
    }
}
