// Plain stand-in for the game's server, written for this project (not the real server): the
// player's profile: the initial data (PlayerAccountLoadedEvent, then the collection, balance, shop
// catalogue and purchases, quests, offerings, customisations and options the client waits for
// before its main menu), the client preferences, the card back, and the events other handlers
// send when the account changes.
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;
using Pelnerix.OMG.Quests;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public sealed class ProfileService
    {
        private readonly GameData m_data;

        public ProfileService(GameData data)
        {
            m_data = data;
        }

        public void Register(SpinServer server)
        {
            server.On<PlayerPublicProtocol.GetPlayerInitialDataCmd>(OnGetPlayerInitialData);
            server.On<PlayerPublicProtocol.UpdateClientPrefsCmd>(OnUpdateClientPrefs);
            server.On<PlayerPublicProtocol.SelectCardBackCmd>(OnSelectCardBack);
            server.On<PlayerPublicProtocol.ListShopPurchasesCmd>((session, msg, serviceId) =>
            {
                lock (session.Account) session.Send(ShopService.Purchases(session.Account), serviceId);
            });
            server.On<ShopPublicProtocol.UpdateBalanceCmd>((session, msg, serviceId) =>
            {
                lock (session.Account) session.Send(Balance(session.Account), serviceId);
            });
        }

        private void OnGetPlayerInitialData(ClientSession session, PlayerPublicProtocol.GetPlayerInitialDataCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                m_data.FillNewAccount(account);
                var loaded = PlayerPublicProtocol.PlayerAccountLoadedEvent.CreateBuilder()
                    .SetHash(account.Id)
                    .SetNickName(account.Nickname)
                    .SetAccountType(account.Type)
                    .SetAdmin(account.Admin)
                    .SetSeasonRank(Rank(account))
                    .SetTutorialStep(account.TutorialStep)
                    .SetKamas(account.Kamas)
                    .SetFragments(account.Fragments)
                    .SetWheelTokens(account.WheelTokens)
                    .SetClientPrefs(account.ClientPrefs ?? string.Empty)
                    .AddRangeGodDecksUnlocked(account.UnlockedGods)
                    .AddRangeTutorialBlocks(account.TutorialBlocks.OrderBy(b => b))
                    .AddRangeSeasonsToReward(account.SeasonsToReward.Keys.Select(s => (int)s))
                    .AddRangeDecks(account.Decks.Select(DeckInfo));
                if (account.SelectedCardBack.HasValue) loaded.SetSelectedCardBack(account.SelectedCardBack.Value);
                session.Send(loaded.Build(), serviceId);

                session.Send(Cards(account.Cards, false), serviceId);
                session.Send(EvolutiveCards(account, true), serviceId);
                session.Send(ShopService.Catalogue(m_data), serviceId);
                session.Send(ShopService.Purchases(account), serviceId);
                session.Send(Balance(account), serviceId);
                session.Send(QuestService.Quests(account, m_data, QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason.INIT, account.Quests.Keys), serviceId);
                session.Send(OfferingsService.Owned(account), serviceId);
                session.Send(OfferingsService.Sheets(account), serviceId);
                session.Send(PlayerPublicProtocol.CustomisationCollectionEvent.CreateBuilder().AddRangeSeen(account.Customisations).Build(), serviceId);
                session.Send(PlayerPublicProtocol.OptionEvent.CreateBuilder().SetAllowChallengeUI(account.AllowChallenge).Build(), serviceId);
            }
        }

        private void OnUpdateClientPrefs(ClientSession session, PlayerPublicProtocol.UpdateClientPrefsCmd msg, CommonMessages.ServiceId serviceId)
        {
            lock (session.Account) session.Account.ClientPrefs = msg.SerializedPrefs;
            session.Send(PlayerPublicProtocol.UpdateClientPrefsEvent.CreateBuilder().SetSuccess(true).Build(), serviceId);
        }

        private void OnSelectCardBack(ClientSession session, PlayerPublicProtocol.SelectCardBackCmd msg, CommonMessages.ServiceId serviceId)
        {
            lock (session.Account)
            {
                session.Account.SelectedCardBack = msg.SelectedCardBack;
                session.Send(PlayerPublicProtocol.SelectCardBackEvent.CreateBuilder().SetSelectedCardBack(msg.SelectedCardBack).Build(), serviceId);
            }
        }

        public static PlayerPublicProtocol.PlayerRankInfo Rank(Account account)
        {
            return PlayerPublicProtocol.PlayerRankInfo.CreateBuilder()
                .SetXp(account.Xp).SetLevel(account.Level).SetFloorXpForLevel(0).SetCeilXPForLevel(100)
                .SetRank(0).SetBestLevel(account.Level).Build();
        }

        public static ShopPublicProtocol.BalanceEvent Balance(Account account)
        {
            return ShopPublicProtocol.BalanceEvent.CreateBuilder()
                .SetKama((uint)account.Kamas)
                .SetFragment((uint)account.Fragments)
                .AddRangeBooster(account.Boosters.OrderBy(b => b.Key).Select(b =>
                    ShopPublicProtocol.BalanceEvent.Types.Booster.CreateBuilder().SetId(b.Key).SetQuantity((uint)b.Value).Build()))
                .Build();
        }

        /// <summary>
        /// The collection (full) or the cards that changed (incremental); a count of 0 or above 3
        /// goes as an id and count pair.
        /// </summary>
        public static PlayerPublicProtocol.ListCollectionCardsEvent Cards(IEnumerable<KeyValuePair<uint, int>> cards, bool incremental)
        {
            var builder = PlayerPublicProtocol.ListCollectionCardsEvent.CreateBuilder().SetIncremental(incremental);
            foreach (var card in cards.OrderBy(c => c.Key))
            {
                if (card.Value == 1) builder.AddCardsWithQty1(card.Key);
                else if (card.Value == 2) builder.AddCardsWithQty2(card.Key);
                else if (card.Value == 3) builder.AddCardsWithQty3(card.Key);
                else if (card.Value > 3 || incremental) builder.AddCardsWithQtyAfter(card.Key).AddCardsWithQtyAfter((uint)card.Value);
            }
            return builder.Build();
        }

        /// <param name="usedCards">the trading cards played in a match (null: none)</param>
        public static PlayerPublicProtocol.EvolutiveCardsXpEvent EvolutiveCards(Account account, bool initial, IEnumerable<uint> usedCards = null)
        {
            return PlayerPublicProtocol.EvolutiveCardsXpEvent.CreateBuilder()
                .SetInitial(initial)
                .AddRangeTradingCardsUsed(usedCards ?? Enumerable.Empty<uint>())
                .AddRangeCardXp(account.EvolutiveCardsXp.OrderBy(c => c.Key).Select(c =>
                    PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.CreateBuilder().SetEvolutiveCardId(c.Key).SetXp(c.Value).Build()))
                .Build();
        }

        /// <summary>
        /// Unlocks a god's decks for the session's account (the admin command, or the match stand-in
        /// after a won unlock match) and sends the gods' state.
        /// </summary>
        public static void UnlockGods(ClientSession session, IEnumerable<int> gods, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                foreach (int god in gods)
                    if (!account.UnlockedGods.Contains(god)) account.UnlockedGods.Add(god);
                session.Send(Gods(account), serviceId);
            }
        }

        public static PlayerPublicProtocol.PlayerGodDecksUnlockedOrPlayableEvent Gods(Account account)
        {
            return PlayerPublicProtocol.PlayerGodDecksUnlockedOrPlayableEvent.CreateBuilder().AddRangeUnlocked(account.UnlockedGods).Build();
        }

        /// <summary>A deck as the client reads it: its card ids grouped by copy count.</summary>
        public static PlayerPublicProtocol.DeckInfo DeckInfo(DeckRecord deck)
        {
            var builder = PlayerPublicProtocol.DeckInfo.CreateBuilder().SetUuid(deck.Id).SetGodId(deck.God).SetName(deck.Name ?? string.Empty);
            foreach (var group in deck.Cards.GroupBy(id => id).OrderBy(g => g.Key))
            {
                int count = group.Count();
                for (; count >= 3; count -= 3) builder.AddCardsWithQty3(group.Key);
                if (count == 2) builder.AddCardsWithQty2(group.Key);
                if (count == 1) builder.AddCardsWithQty1(group.Key);
            }
            return builder.Build();
        }
    }
}
