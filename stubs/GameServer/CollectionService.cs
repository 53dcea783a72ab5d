// Plain stand-in for the game's server, written for this project (not the real server): the card
// collection and the decks: listing, crafting and recycling with fragments at the prices and
// limits of the deck configuration data, evolutive card experience bought with kamas, saving and removing decks.
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Player;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public sealed class CollectionService
    {
        private readonly GameData m_data;

        public CollectionService(GameData data)
        {
            m_data = data;
        }

        public void Register(SpinServer server)
        {
            server.On<PlayerPublicProtocol.ListCollectionCardsCmd>(OnListCards);
            server.On<PlayerPublicProtocol.BuyCardCmd>(OnBuyCard);
            server.On<PlayerPublicProtocol.SellCardCmd>(OnSellCard);
            server.On<PlayerPublicProtocol.AutoRecycleCmd>(OnAutoRecycle);
            server.On<PlayerPublicProtocol.EvolutiveCardBuyXpCmd>(OnEvolutiveCardBuyXp);
            server.On<PlayerPublicProtocol.SaveDeckCmd>(OnSaveDeck);
            server.On<PlayerPublicProtocol.RemoveDeckCmd>(OnRemoveDeck);
        }

        private void OnListCards(ClientSession session, PlayerPublicProtocol.ListCollectionCardsCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                session.Send(ProfileService.Cards(account.Cards, false), serviceId);
                session.Send(ProfileService.EvolutiveCards(account, true), serviceId);
            }
        }

        /// <summary>
        /// Crafts one copy when the card exists, is owned fewer times than a deck may hold and the
        /// fragments cover its buying price; the fragments and the card's count are sent back
        /// either way.
        /// </summary>
        private void OnBuyCard(ClientSession session, PlayerPublicProtocol.BuyCardCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                GameData.CardInfo card;
                int owned = Owned(account, msg.TradingCardId);
                if (m_data.Cards.TryGetValue(msg.TradingCardId, out card) && owned < m_data.MaxPerDeck(card)
                    && account.Fragments >= m_data.BuyingPrice(card))
                {
                    account.Fragments -= m_data.BuyingPrice(card);
                    account.Cards[card.Id] = ++owned;
                }
                SendChanges(session, serviceId, new[] { msg.TradingCardId });
            }
        }

        /// <summary>Recycles one owned copy for its selling price.</summary>
        private void OnSellCard(ClientSession session, PlayerPublicProtocol.SellCardCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                GameData.CardInfo card;
                int owned = Owned(account, msg.TradingCardId);
                if (m_data.Cards.TryGetValue(msg.TradingCardId, out card) && owned > 0)
                {
                    account.Fragments += m_data.SellingPrice(card);
                    account.Cards[card.Id] = owned - 1;
                }
                SendChanges(session, serviceId, new[] { msg.TradingCardId });
            }
        }

        /// <summary>Recycles every copy above the number a deck may hold.</summary>
        private void OnAutoRecycle(ClientSession session, PlayerPublicProtocol.AutoRecycleCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                var changed = new List<uint>();
                foreach (uint id in account.Cards.Keys.ToList())
                {
                    GameData.CardInfo card;
                    if (!m_data.Cards.TryGetValue(id, out card)) continue;
                    int extra = account.Cards[id] - m_data.MaxPerDeck(card);
                    if (extra <= 0) continue;
                    account.Fragments += extra * m_data.SellingPrice(card);
                    account.Cards[id] -= extra;
                    changed.Add(id);
                }
                SendChanges(session, serviceId, changed);
            }
        }

        /// <summary>
        /// Buys experience on an evolutive card the account owns, below the max level, when the kamas cover the
        /// price at its level; the kamas and the experience are sent back either way.
        /// </summary>
        private void OnEvolutiveCardBuyXp(ClientSession session, PlayerPublicProtocol.EvolutiveCardBuyXpCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                List<GameData.EvolutiveLevel> levels;
                int xp = EvolutiveCards.Xp(account, msg.EvolutiveCardId);
                int level = EvolutiveCards.LevelAt(xp);
                bool bought = m_data.EvolutiveCards.TryGetValue(msg.EvolutiveCardId, out levels) && EvolutiveCards.Owns(account, msg.EvolutiveCardId, levels)
                              && level < EvolutiveCards.MaxLevel && account.Kamas >= EvolutiveCards.KamaCost(level);
                // The experience goes first: the popup works out the next purchase's price when the kamas come.
                if (bought) account.Kamas -= EvolutiveCards.KamaCost(level);
                if (bought) EvolutiveCards.SetXp(session, m_data, new Dictionary<uint, int> { [msg.EvolutiveCardId] = xp + EvolutiveCards.XpBought }, null, serviceId);
                else session.Send(ProfileService.EvolutiveCards(account, false), serviceId);
                session.Send(ProfileService.Balance(account), serviceId);
            }
        }

        private static void SendChanges(ClientSession session, CommonMessages.ServiceId serviceId, IEnumerable<uint> cards)
        {
            Account account = session.Account;
            session.Send(PlayerPublicProtocol.PlayerFragmentEvent.CreateBuilder().SetFragments(account.Fragments).SetFromReward(false).Build(), serviceId);
            session.Send(ProfileService.Cards(cards.Distinct().ToDictionary(id => id, id => Owned(account, id)), true), serviceId);
        }

        private static int Owned(Account account, uint card)
        {
            int owned;
            return account.Cards.TryGetValue(card, out owned) ? owned : 0;
        }

        /// <summary>
        /// Saves (or replaces) a deck of a known god whose cards are known, of that god or neutral,
        /// owned, within the copies a deck may hold and the deck size; refused otherwise, or when a
        /// new deck goes over the number of decks allowed.
        /// </summary>
        private void OnSaveDeck(ClientSession session, PlayerPublicProtocol.SaveDeckCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                var deck = new DeckRecord { Id = msg.DeckId, God = msg.GodId, Name = msg.Name, Cards = msg.CardsList.ToList() };
                DeckRecord existing = account.Decks.FirstOrDefault(d => SameId(d.Id, msg.DeckId));
                bool valid = m_data.AvailableGods.Contains(msg.GodId)
                             && deck.Cards.Count <= m_data.MaxCardPerDeck
                             && (existing != null || m_data.MaxDeck == 0 || account.Decks.Count < m_data.MaxDeck)
                             && deck.Cards.GroupBy(id => id).All(copies =>
                             {
                                 GameData.CardInfo card;
                                 return m_data.Cards.TryGetValue(copies.Key, out card)
                                        && (card.God == msg.GodId || card.God == 0)
                                        && copies.Count() <= m_data.MaxPerDeck(card)
                                        && copies.Count() <= Owned(account, copies.Key);
                             });
                if (valid)
                {
                    if (existing != null) account.Decks[account.Decks.IndexOf(existing)] = deck;
                    else account.Decks.Add(deck);
                }
                session.Send(PlayerPublicProtocol.SaveDeckEvent.CreateBuilder().SetDeck(ProfileService.DeckInfo(deck)).SetSuccess(valid).Build(), serviceId);
            }
        }

        private void OnRemoveDeck(ClientSession session, PlayerPublicProtocol.RemoveDeckCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                int removed = account.Decks.RemoveAll(d => SameId(d.Id, msg.Uuid));
                session.Send(PlayerPublicProtocol.RemoveDeckEvent.CreateBuilder().SetDeckId(msg.Uuid).SetSuccess(removed > 0).Build(), serviceId);
            }
        }

        private static bool SameId(CommonMessages.Uuid a, CommonMessages.Uuid b)
        {
            return a != null && b != null && a.HighBits == b.HighBits && a.LowBits == b.LowBits;
        }
    }
}
