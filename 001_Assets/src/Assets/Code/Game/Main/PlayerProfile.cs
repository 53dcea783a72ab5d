/*
 * Holds the signed-in player's client-side state: currencies, boosters, card and evolutive card
 * collections, custom decks, shop items and purchases, customisations, tutorial progress and
 * per-god statistics. Server messages arrive through the On... handlers and Set... methods, which
 * update a field and then raise the matching event through SafeInvoke so listeners can refresh.
 * Deck storage and god lock state are forwarded to a private PlayerDeckProvider. The card,
 * purchase, card back and customisation collections start null and must be assigned by their
 * setters before the members that read them are used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using Assets.Code.Core;
using static Assets.Code.Core.ActionsDelaying;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.EvolutiveCards;
using Assets.Code.Game.Leaderboard;
using Assets.Code.Game.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.RewardPublicProtocol;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using UnityEngine;
using Item = Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item;

namespace Assets.Code.Game.Main
{
    /// <summary>
    /// Implements IPlayerDeckProvider by forwarding the deck queries to m_deckProvider rather than
    /// storing decks itself.
    /// </summary>
    public class PlayerProfile : IPlayerDeckProvider
    {
        /// <summary>
        /// Identity fields are set once in the constructor; only the account type can change
        /// afterwards.
        /// </summary>
        private readonly long m_hash;
        private readonly string m_nickName;
        private string m_accountType;
        private readonly bool m_admin;
        private PlayerRank m_playerRank;

        public event Action OnCardCollectionUpdate;
        public event Action<EvolutiveCardsModifications> OnEvolutiveCardCollectionUpdate;
        public event Action OnDeckListUpdate;
        public event Action OnErrorOnSavingCustomDeck;
        public event Action OnErrorOnRemovingCustomDeck;
        public event Action<Deck> OnCustomDeckAdded;
        public event Action OnBalanceReceived;
        public event Action<uint, uint, bool> OnKamasUpdate;
        public event Action<uint, uint, bool> OnWheelTokensUpdate;
        public event Action<uint, uint, bool> OnFragmentsUpdate;
        public event Action OnBoosterCountUpdate;
        public event Action OnShopItemsUpdate;
        public event Action<God> OnGodDecksUnlockedUpdate;
        public event Action<God> OnPlayableGodUpdate;
        public event Action OnSelectedCardBackUpdate;
        public event Action<TutorialStep> OnTutorialStepUpdate;
        public event Action<BuyItemResultEvent> OnBuyItemResult;
        public event Action<IList<TradingCardAsset>> OnBoosterOpened;
        public event Action<Reward> OnWheelReward;
        public event Action OnShopPurchasesUpdate;
        public event Action OnCustomisationUpdate;
        public event Action OnCustomisationInventoryUpdate;

        /// <summary>
        /// Starts at Tuto1 and changes only through the TutoStep setter, which raises
        /// OnTutorialStepUpdate.
        /// </summary>
        private TutorialStep tutoStep = TutorialStep.Tuto1;
        /// <summary>
        /// Records which tutorial blocks count as done; IsTutorialBlockDone is a plain membership
        /// test.
        /// </summary>
        private readonly HashSet<TutorialBlock> tutorialBlocks = new HashSet<TutorialBlock>();

        private uint m_wheelTokens;
        private uint m_kamas;
        private uint m_fragments;
        /// <summary>
        /// Latches to true once the first balance arrives and is never reset to false.
        /// </summary>
        private bool m_balanceReceived;

        /// <summary>
        /// Count per booster id; ids the server never reported have no entry at all.
        /// </summary>
        private readonly Dictionary<BoosterId, int> m_boosters = new Dictionary<BoosterId, int>();

        private CardBackId? m_selectedCardBackId;
        private List<SeasonId> m_seasonsToReward = new List<SeasonId>();

        /// <summary>
        /// Null until SetPurchasedShopItems runs, so GetPurchaseQuantity and
        /// PurchasedShopEntriesContains need that call first.
        /// </summary>
        private Dictionary<ShopEntryId, int> m_purchasedShopEntries;
        private readonly PlayerDeckProvider m_deckProvider = new PlayerDeckProvider();

        /// <summary>
        /// Shop items keyed by extension id, each list sorted by SetShopItemList.
        /// </summary>
        private Dictionary<int, List<Item>> m_shopItemsByExtensions = new Dictionary<int, List<Item>>();
        /// <summary>
        /// Filled in the constructor with an entry for every God value, so GetGodStats finds an
        /// entry for any defined god.
        /// </summary>
        private readonly IDictionary<God, GodStats> m_godStats;
        /// <summary>
        /// Quantity owned per card id; null until SetCards assigns it.
        /// </summary>
        private IDictionary<TradingCardId, int> m_cards;
        private readonly IDictionary<EvolutiveCardId, EvolutiveCard> m_evolutiveCards = new Dictionary<EvolutiveCardId, EvolutiveCard>();

        private List<CardBackId> m_cardBacks;

        /// <summary>
        /// Unlocked ids per god and per customisation type; the God.None entry holds the neutral
        /// ones used by GetCustomisations.
        /// </summary>
        private Dictionary<God, Dictionary<CustomisationType, List<CustomisationId>>> m_unlockedCustomisations;
        private Deck m_editDeck;
        private readonly HaapiShopManager m_haapiShopManager;
        private readonly LeaderboardsManager m_leaderboards;

        public HaapiShopManager HaapiShopManager
        {
            get { return this.m_haapiShopManager; }
        }

        public LeaderboardsManager LeaderboardsManager
        {
            get { return this.m_leaderboards; }
        }

        public void SetPlayerRank(PlayerRankInfo seasonRank)
        {
            this.m_playerRank = PlayerRank.From(seasonRank);
        }

        public bool Admin
        {
            get { return m_admin; }
        }

        /// <summary>
        /// Starts every god at zero victories and zero games, creates fresh shop and leaderboard
        /// managers, and resets the shared OfferingsManager each time a profile is built.
        /// </summary>
        public PlayerProfile(long hash, string nickName, string accountType = "PELNERIX", bool admin = false)
        {
            m_hash = hash;
            m_nickName = nickName;
            m_accountType = accountType;
            m_admin = admin;
            m_godStats = Enums.GetValues<God>().ToDictionary(g => g, god => new GodStats(0, 0));
            this.m_haapiShopManager = new HaapiShopManager();
            this.m_leaderboards = new LeaderboardsManager();
            OmgMain.OfferingsManager.Reset();
        }

        public string NickName
        {
            get { return m_nickName; }
        }

        public long Hash
        {
            get { return m_hash; }
        }

        public string AccountType
        {
            get { return m_accountType; }
            set { m_accountType = value; }
        }

        /// <summary>
        /// Exact, case-sensitive comparison, so only the literal account type "GUEST" counts as a
        /// guest.
        /// </summary>
        public bool IsGuest
        {
            get { return "GUEST".Equals(AccountType); }
        }

        public PlayerRank PlayerRank
        {
            get { return m_playerRank; }
            set
            {
                m_playerRank = value;
            }
        }

        public TutorialStep TutoStep
        {
            get { return tutoStep; }
            set
            {
                // Assigning the current step again raises no event.
                if (value == tutoStep) return;
                tutoStep = value;
                OnTutorialStepUpdate.SafeInvoke(tutoStep);
            }
        }

        /// <summary>
        /// These plain setters raise no event; SetKamas, SetWheelTokens and SetFragments are the
        /// versions that notify listeners.
        /// </summary>
        public uint WheelTokens
        {
            get { return m_wheelTokens; }
            set { m_wheelTokens = value; }
        }

        public uint Kamas
        {
            get { return m_kamas; }
            set { m_kamas = value; }
        }

        public uint Fragments
        {
            get { return m_fragments; }
            set { m_fragments = value; }
        }

        public List<SeasonId> SeasonsToReward
        {
            get { return m_seasonsToReward; }
            set { m_seasonsToReward = value; }
        }

        public int GetPurchaseQuantity(ShopEntryId id, int defaultValue)
        {
            // Falls back to defaultValue when the entry was never purchased.
            return m_purchasedShopEntries.GetIfExists(id, defaultValue);
        }

        public bool PurchasedShopEntriesContains(ShopEntryId id)
        {
            return m_purchasedShopEntries.ContainsKey(id);
        }

        public Dictionary<BoosterId, int> Boosters
        {
            get { return m_boosters; }
        }

        public int TotalBoosters
        {
            get
            {
                // Sums all counts, for example {A: 2, B: 3} gives 5; an empty dictionary gives 0.
                return m_boosters.Select(pair => pair.Value).Sum();
            }
        }

        public bool BalanceReceived
        {
            get { return m_balanceReceived; }
            set
            {
                // Setting false, or setting true a second time, does nothing, so OnBalanceReceived
                // fires at most once per profile.
                if (!value || m_balanceReceived) return;
                m_balanceReceived = true;
                OnBalanceReceived.SafeInvoke();
            }
        }

        public Dictionary<int, List<Item>> ShopItems
        {
            get { return m_shopItemsByExtensions; }
            set { m_shopItemsByExtensions = value; }
        }

        public Item GetShopItem(ShopEntryId id)
        {
            uint uuid = id.Value;
            // Flattens every extension's list and matches the item id against the entry's raw uint
            // value; gives the default when nothing matches.
            return ShopItems.SelectMany(pair => pair.Value).FirstOrDefault(item => item.Id.Equals(uuid));
        }

        public List<CardBackId> CardBacks
        {
            get { return m_cardBacks; }
            set { m_cardBacks = value; }
        }

        public CardBackId? SelectedCardBackId
        {
            get { return m_selectedCardBackId; }
        }

        public Dictionary<God, Dictionary<CustomisationType, List<CustomisationId>>> UnlockedCustomisations
        {
            get { return m_unlockedCustomisations; }
            // Replacing the whole map raises OnCustomisationUpdate, while AddCustomisation raises
            // OnCustomisationInventoryUpdate instead.
            set
            {
                m_unlockedCustomisations = value;
                OnCustomisationUpdate.SafeInvoke();
            }
        }

        public void AddCustomisation(Customisation customisation)
        {
            // Indexer lookups, so a god or type missing from the map throws rather than being
            // skipped.
            List<CustomisationId> customisations = m_unlockedCustomisations[customisation.Data.God][customisation.GetCustomType()];
            // A null list or an id already present returns early without raising an event.
            if (customisations == null || customisations.Contains(customisation.Id))
                return;

            customisations.Add(customisation.Id);

            OnCustomisationInventoryUpdate.SafeInvoke();
        }

        /// <summary>
        /// This is an iterator, so the dictionary lookups happen only when the result is
        /// enumerated. The god's own ids come first, then the neutral ones. Passing God.None
        /// with includeNeutral lists the neutral ids twice.
        /// </summary>
        public IEnumerable<CustomisationId> GetCustomisations(God god, CustomisationType type, bool includeNeutral = true)
        {
            IList<CustomisationId> lGodCustomisations = m_unlockedCustomisations[god][type];
            foreach (CustomisationId godCustomisation in lGodCustomisations)
                yield return godCustomisation;

            if (includeNeutral)
            {
                IList<CustomisationId> lNeutralCustomisations = m_unlockedCustomisations[God.None][type];
                foreach (CustomisationId neutralCustomisation in lNeutralCustomisations)
                    yield return neutralCustomisation;
            }
        }

        public IDictionary<TradingCardId, int> Cards
        {
            get { return m_cards; }
        }

        public EvolutiveCard GetEvolutiveCard(EvolutiveCardId id)
        {
            return m_evolutiveCards.GetIfExists(id);
        }

        /// <summary>
        /// Builds new EvolutiveCard objects, so the returned map holds no instances from
        /// m_evolutiveCards; a deck card with stored xp 120 maps to 120, and one with no record
        /// maps to 0.
        /// </summary>
        public IDictionary<EvolutiveCardId, EvolutiveCard> CopyEvolutiveCardsFromDeck(Deck deck)
        {
            Dictionary<EvolutiveCardId, EvolutiveCard> evolutiveCards = new Dictionary<EvolutiveCardId, EvolutiveCard>();
            foreach (EvolutiveCardId evolutiveCardId in deck.GetEvolutiveCards())
            {
                EvolutiveCard evolutiveCard = m_evolutiveCards.GetIfExists(evolutiveCardId);
                evolutiveCards[evolutiveCardId] = new EvolutiveCard(evolutiveCardId, evolutiveCard != null ? evolutiveCard.m_xp : 0);
            }
            return evolutiveCards;
        }

        public IDictionary<EvolutiveCardId, EvolutiveCard> EvolutiveCardsInThisMatch { get; set; }

        public Deck EditDeck
        {
            get { return m_editDeck; }
            set { m_editDeck = value; }
        }

        /// <summary>
        /// Resolves every owned id through GameSingleton and drops ids with no asset or hidden from
        /// the collection; the stored quantity is not checked. Requires Cards to be set.
        /// </summary>
        public List<TradingCardAsset> OwnedTradingCards
        {
            get {
                return Cards
                    .Keys
                    .Select(cardId => GameSingleton.Instance.GetTradingCard(cardId))
                    .Where(card => card != null && card.IsVisibleInCollection)
                    .ToList();
            }
        }

        public void SetCustomDecks(List<Deck> decks)
        {
            m_deckProvider.SetCustomDecks(decks);
            OnDeckListUpdate.SafeInvoke();
        }

        public void AddCustomDeck(Deck deck)
        {
            // The existence check must come before AddCustomDeck, since afterwards the lookup
            // would always succeed; only a new id raises OnCustomDeckAdded, while replacing a deck
            // raises only OnDeckListUpdate.
            if (m_deckProvider.GetDeck(new DeckIdentifier(deck.Id, true)) == null)
                OnCustomDeckAdded.SafeInvoke(deck);

            m_deckProvider.AddCustomDeck(deck);
            OnDeckListUpdate.SafeInvoke();
        }

        public void RemoveCustomDeck(DeckPresetId deckId)
        {
            m_deckProvider.RemoveCustomDeck(deckId);
            OnDeckListUpdate.SafeInvoke();
        }

        /// <summary>
        /// Raises OnDeckListUpdate as well, so list views re-read the provider's unchanged decks
        /// before the error event fires.
        /// </summary>
        public void ErrorOnRemovingCustomDeck(string message)
        {
            UnityEngine.Debug.LogError(message);
            OnDeckListUpdate.SafeInvoke();
            OnErrorOnRemovingCustomDeck.SafeInvoke();
        }

        public void ErrorOnSavingCustomDeck(string message)
        {
            UnityEngine.Debug.LogError(message);
            OnDeckListUpdate.SafeInvoke();
            OnErrorOnSavingCustomDeck.SafeInvoke();
        }

        /// <summary>
        /// No event for an unchanged value; otherwise listeners get (new, old, fromReward), for
        /// example 100 to 150 gives (150, 100, false).
        /// </summary>
        public void SetKamas(uint value, bool fromReward = false)
        {
            if (Kamas == value)
                return;

            uint oldKamas = Kamas;

            Kamas = value;

            OnKamasUpdate.SafeInvoke(Kamas, oldKamas, fromReward);
        }

        public void SetWheelTokens(uint value, bool fromReward = false)
        {
            if (WheelTokens == value)
                return;

            uint oldTokens = WheelTokens;

            WheelTokens = value;

            OnWheelTokensUpdate.SafeInvoke(WheelTokens, oldTokens, fromReward);
        }

        public void SetFragments(uint value, bool fromReward = false)
        {
            if (Fragments == value)
                return;

            uint oldFragments = Fragments;
            Fragments = value;
            OnFragmentsUpdate.SafeInvoke(Fragments, oldFragments, fromReward);
        }

        public void SetPurchasedShopItems(IList<ShopPurchaseInfo> purchases)
        {
            // Replaces the whole map; ToDictionary throws ArgumentException if two purchases share
            // a ShopEntryId.
            m_purchasedShopEntries = purchases.ToDictionary(info => new ShopEntryId(info.ShopEntryId), info => info.Quantity);

            OnShopPurchasesUpdate.SafeInvoke();
        }

        public void SetBoosterCount(BoosterId boosterId, uint value)
        {
            // The int count is compared with the uint value after both widen to long, so 3 and 3u
            // count as equal and return early.
            int currentBoosterCount = Boosters.GetIfExists(boosterId);
            if (currentBoosterCount == value)
                return;
            // The cast is unchecked by default, so a value above int.MaxValue is stored as a
            // negative count.
            m_boosters[boosterId] = (int)value;
            OnBoosterCountUpdate.SafeInvoke();
        }

        public void SetShopItemList(IEnumerable<Item> value)
        {
            // The second OrderBy re-sorts by Slot, and because LINQ sorting is stable the earlier
            // PurchaseLimit order only breaks ties. For example, (slot 1, limit 1), (slot 0, limit
            // 5), (slot 1, limit 3) end up as slot 0/5, slot 1/3, slot 1/1.
            m_shopItemsByExtensions = value.GroupBy(item => item.ExtensionId)
                .ToDictionary(g => (int) g.Key, g => g.OrderByDescending(item => item.PurchaseLimit)
                        .OrderBy(item => item.Slot)
                        .ToList());
            OnShopItemsUpdate.SafeInvoke();
        }

        public void SetCards(Dictionary<TradingCardId, int> cardCollection)
        {
            // Keeps the caller's dictionary instance as the live collection; no copy is made.
            m_cards = cardCollection;
            OnCardCollectionUpdate.SafeInvoke();
        }

        /// <summary>
        /// Writes only the ids present in cardCollection and leaves all others untouched; m_cards
        /// must already be set by SetCards.
        /// </summary>
        public void UpdateCards(Dictionary<TradingCardId, int> cardCollection)
        {
            foreach (KeyValuePair<TradingCardId, int> pair in cardCollection)
                m_cards.Set(pair.Key, pair.Value);

            OnCardCollectionUpdate.SafeInvoke();
        }

        public void SetEvolutiveCards(EvolutiveCardsXpEvent evolutiveCards)
        {
            // The whole update is handed to WhenDataLoaded.Execute instead of running inline.
            WhenDataLoaded.Execute(() =>
            {
                List<EvolutiveCard> experiencedCards = EvolutiveCard.From(evolutiveCards).ToList();
                List<EvolutiveCardModification> evolutiveCardModifications = new List<EvolutiveCardModification>();
                // Each reported card replaces the stored one, and its previous xp is kept for the
                // modification, 0 for a card seen for the first time. For example, stored 40 and
                // reported 70 gives a modification of (card at 70, old 40).
                foreach (EvolutiveCard card in experiencedCards)
                {
                    EvolutiveCard oldEvolutiveCard = m_evolutiveCards.GetIfExists(card.m_id);
                    int oldXp = oldEvolutiveCard == null ? 0 : oldEvolutiveCard.m_xp;
                    m_evolutiveCards[card.m_id] = card;
                    evolutiveCardModifications.Add(new EvolutiveCardModification(card, oldXp));
                }

                // Raw uuids are cast to uint before being wrapped as TradingCardId.
                HashSet<TradingCardId> usedTradingCards = new HashSet<TradingCardId>(evolutiveCards.TradingCardsUsedList.Select(uuid => new TradingCardId((uint)uuid)));
                EvolutiveCardsModifications evolutiveCardsModifications = new EvolutiveCardsModifications(evolutiveCards.Initial, evolutiveCardModifications, usedTradingCards);
                // One event carries every change from the message together with its Initial flag
                // and the trading cards it used.
                OnEvolutiveCardCollectionUpdate.SafeInvoke(evolutiveCardsModifications);
            });
        }

        public void SetCardBack(CardBackId? selectedCardBackId)
        {
            m_selectedCardBackId = selectedCardBackId;
            OnSelectedCardBackUpdate.SafeInvoke();
        }

        public void SetTutorialBlocks(IList<int> blockList)
        {
            // Replaces the whole set with the server list; neither this nor UnlockTutoBlock raises
            // an event.
            tutorialBlocks.Clear();
            foreach (int block in blockList)
            {
                tutorialBlocks.Add(TutoManager.Block(block));
            }
        }

        public void UnlockTutoBlock(TutorialBlock block)
        {
            tutorialBlocks.Add(block);
        }

        public bool IsTutorialBlockDone(TutorialBlock block)
        {
            return tutorialBlocks.Contains(block);
        }

        public GodStats GetGodStats(God god)
        {
            return m_godStats[god];
        }

        public void SetGodStats(PlayerGodStatistics stats)
        {
            // The raw value is cast straight to God and its entry replaced with the new victories
            // and games count.
            God god = (God)stats.God;
            m_godStats[god] = new GodStats(stats.Victories, stats.GamesCount);
        }

        public void OnBuyItemResultEvent(BuyItemResultEvent m)
        {
            OnBuyItemResult.SafeInvoke(m);
        }

        public void OnBoosterContentEvent(BoosterContentEvent m)
        {
            List<TradingCardAsset> cards = new List<TradingCardAsset>();
            // Cards are processed per occurrence, so a card appearing twice in one booster is
            // added to the list and adjusted twice; booster counts are not changed here.
            foreach (uint rawUuid in m.TradingCardsList)
            {
                TradingCardId uuid = new TradingCardId(rawUuid);
                cards.Add(GameSingleton.Instance.GetTradingCard(uuid));
                // When the collection has not been loaded yet, the cards are still reported but
                // not counted.
                if (m_cards != null)
                    m_cards.AdjustOrPut(uuid);
            }
            OnBoosterOpened.SafeInvoke(cards);
            OnCardCollectionUpdate.SafeInvoke();
        }

        /// <summary>
        /// Each value passes through its setter, so each event fires only on an actual change;
        /// boosters missing from the list keep their old counts.
        /// </summary>
        public void OnBalance(uint kamas, uint fragments, IList<BalanceEvent.Types.Booster> boosters)
        {
            SetKamas(kamas);
            SetFragments(fragments);
            boosters.ForEach(booster =>
            {
                SetBoosterCount((BoosterId)booster.Id, booster.Quantity);
            });
            // Set last, so OnBalanceReceived listeners read the already updated currencies and
            // boosters.
            BalanceReceived = true;
        }

        public void OnRunWheelEvent(RunWheelEvent obj)
        {
            OnWheelReward.SafeInvoke(obj.Reward);
        }

        public Deck GetDeck(DeckIdentifier deckId)
        {
            return m_deckProvider.GetDeck(deckId);
        }

        public void SetGodsState(List<God> unlocked, List<God> playableGods)
        {
            // Newly unlocked and newly playable gods must be found before the provider is updated,
            // because afterwards every listed god would already report its new state.
            List<God> foundGodLocked = unlocked.Where(g => !m_deckProvider.GodDeckUnlocked(g)).ToList();
            List<God> foundGodUnplayable = playableGods.Where(g => !m_deckProvider.GodPlayable(g)).ToList();
            m_deckProvider.SetGodsState(unlocked, playableGods);
            // Events are raised only for transitions into the unlocked or playable state; gods
            // that lose either state raise nothing.
            foreach (God g in foundGodLocked)
                OnGodDecksUnlockedUpdate.SafeInvoke(g);
            foreach (God g in foundGodUnplayable)
                OnPlayableGodUpdate.SafeInvoke(g);
        }

        public IEnumerable<Deck> GetCustomDecksFor(God god)
        {
            return m_deckProvider.GetCustomDecksFor(god);
        }

        public bool IsPlayable(God god)
        {
            return m_deckProvider.IsPlayable(god);
        }

        public bool IsPrecoDeckUnlocked(God god)
        {
            return m_deckProvider.IsPrecoDeckUnlocked(god);
        }
    }
}
