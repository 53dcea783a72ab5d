/*
 * Keeps a client-side PlayerProfile in step with the player service and sends player commands back
 * to it. The constructor maps each incoming server event to a coroutine handler. The
 * account-loaded handler builds a fresh profile in m_playerProfile and publishes it as
 * OmgMain.PlayerProfile. Most other handlers wrap their changes in
 * ActionsDelaying.WhenDataLoaded.Execute, and those lambdas read m_playerProfile when they run,
 * not when they are queued. A few handlers apply their change at once instead: rank, god
 * statistics, options and single customisation unlocks. The public methods build protobuf commands
 * and send them with PLAYER_SERVICE_ID.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Main;
using static Pelnerix.OMG.Games.TutorialPublicProtocol;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using UnityEngine;

#endregion

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// Holds one profile reference shared by every handler. The account-loaded event creates or
    /// replaces it, and Dispose clears it.
    /// </summary>
    public class PlayerProfileSynchronizationFrame : MessageFrame
    {
        // ------- VARIABLES ---------
        protected PlayerProfile m_playerProfile;

        /// <summary>
        /// Registers one coroutine per incoming message type through the base frame's
        /// WhenReceiveEnqueue. A new server event needs a line here before any handler in this
        /// class is wired to it.
        /// </summary>
        public PlayerProfileSynchronizationFrame(IOmgConnection connection) : base(connection)
        {
            WhenReceiveEnqueue<PlayerAccountLoadedEvent>(OnPlayerAccountLoadedEvent);
            WhenReceiveEnqueue<PlayerGodStatisticsLoadedEvent>(OnPlayerGodStatisticsLoadedEvent);
            WhenReceiveEnqueue<PlayerSeasonalRankUpdateEvent>(OnPlayerSeasonalRankUpdateEvent);
            WhenReceiveEnqueue<PlayerGodStatisticsUpdateEvent>(OnPlayerGodStatisticsUpdateEvent);
            WhenReceiveEnqueue<ListCollectionCardsEvent>(OnListCollectionCardsEvent);
            WhenReceiveEnqueue<EvolutiveCardsXpEvent>(OnEvolutiveCardsXpEvent);
            WhenReceiveEnqueue<SaveDeckEvent>(OnSaveDeckEvent);
            WhenReceiveEnqueue<RemoveDeckEvent>(OnRemoveDeckEvent);
            WhenReceiveEnqueue<PlayerKamasEvent>(OnPlayerKamasEvent);
            WhenReceiveEnqueue<PlayerFragmentEvent>(OnPlayerFragmentEvent);
            WhenReceiveEnqueue<SelectCardBackEvent>(OnSelectCardBackEvent);
            WhenReceiveEnqueue<PlayerGodDecksUnlockedOrPlayableEvent>(OnPlayerGodDecksUnlockedOrPlayableEvent);
            WhenReceiveEnqueue<PlayerWheelTokensEvent>(OnPlayerWheelTokensEvent);
            WhenReceiveEnqueue<RunWheelEvent>(OnRunWheelEvent);
            WhenReceiveEnqueue<TutorialStateEvent>(OnTutorialStateEvent);
            WhenReceiveEnqueue<TutorialBlockEvent>(OnTutorialBlockEvent);
            WhenReceiveEnqueue<ItemListEvent>(OnItemListEvent);
            WhenReceiveEnqueue<BalanceEvent>(OnBalanceEvent);
            WhenReceiveEnqueue<BuyItemResultEvent>(OnBuyItemResultEvent);
            WhenReceiveEnqueue<BoosterContentEvent>(OnBoosterContentEvent);
            WhenReceiveEnqueue<ListShopPurchasesEvent>(OnListShopPurchaseEvent);
            WhenReceiveEnqueue<OptionEvent>(OnOptionEvent);
            WhenReceiveEnqueue<CustomisationCollectionEvent>(OnCustomisationCollectionEvent);
            WhenReceiveEnqueue<CustomisationUnlockedEvent>(OnCustomisationUnlockedEvent);
        }

        /// <summary>
        /// The base frame is disposed first, then the profile reference is dropped.
        /// OmgMain.PlayerProfile is not cleared here, so it still points at the last loaded
        /// profile.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            m_playerProfile = null;
        }

        /// <summary>
        /// Builds a brand-new profile from the full account snapshot, replacing any earlier one.
        /// Scalar fields are set immediately; only the custom decks are deferred.
        /// </summary>
        private IEnumerator OnPlayerAccountLoadedEvent(PlayerAccountLoadedEvent msg)
        {
            Debug.Log("[PlayerProfileSynchronizationFrame] load player account :  " + msg.NickName);

            m_playerProfile = new PlayerProfile(msg.Hash, msg.NickName, msg.AccountType, msg.Admin)
                              {
                                  Kamas = (uint) msg.Kamas
                              };
            // The server's signed kamas and wheel-token values are cast to uint when stored.
            m_playerProfile.SetPlayerRank(msg.SeasonRank);
            m_playerProfile.TutoStep = TutoManager.Step(msg.TutorialStep);
            m_playerProfile.WheelTokens = (uint) msg.WheelTokens;

            // A missing selected card back is passed on as null rather than as a default id.
            CardBackId? cardBackId = null;
            if (msg.HasSelectedCardBack)
            {
                cardBackId = (CardBackId) msg.SelectedCardBack;
            }
            m_playerProfile.SetCardBack(cardBackId);
            // The playable list is the locked-but-playable gods followed by the unlocked ones. For
            // example, unlocked [A] and lockedButPlayable [B] give unlocked [A] and playable [B,
            // A]. Nothing removes a god that appears in both lists.
            List<God> unlockedGod = msg.GodDecksUnlockedList.Select(x => (God) x).ToList();
            List<God> playableGods = msg.GodLockButPlayableList.Select(x => (God) x).ToList();
            playableGods.AddRange(unlockedGod);
            m_playerProfile.SetGodsState(unlockedGod, playableGods);
            m_playerProfile.SetTutorialBlocks(msg.TutorialBlocksList);

            // Season ids are sorted ascending by Value, so server order 5, 2, 9 is stored as 2, 5,
            // 9.
            List<SeasonId> seasonsToReward = msg.SeasonsToRewardList.Select(i => new SeasonId((uint) i)).ToList();
            seasonsToReward.Sort((id, seasonId) => id.Value.CompareTo(seasonId.Value));
            m_playerProfile.SeasonsToReward = seasonsToReward;

            // The profile is published globally before preferences load. The rank and statistics
            // handlers read OmgMain.PlayerProfile and only log an error until this assignment has
            // happened.
            OmgMain.PlayerProfile = m_playerProfile;

            // Server-side preferences are deserialized before LoadPlayerPrefs runs, so the load
            // sees the server values.
            PlayerPreferences.DeserializeFromServer(msg.ClientPrefs);
            PlayerPreferences.LoadPlayerPrefs();

            // Deck conversion is deferred while the rest of the profile is filled at once. The
            // lambda reads m_playerProfile when it executes, so it targets whichever profile is
            // current at that moment.
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    List<Deck> decks = msg.DecksList.Select(d => Convert(d)).ToList();
                    m_playerProfile.SetCustomDecks(decks);
                }
            );
            // Yields once with null; the deferred handlers below end with yield break instead.
            yield return null;
        }

        /// <summary>
        /// The raw step from the message is translated through TutoManager.Step, the same way as
        /// during account load.
        /// </summary>
        private IEnumerator OnTutorialStateEvent(TutorialStateEvent msg)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    m_playerProfile.TutoStep = TutoManager.Step(msg.Step);
                }
            );
            yield break;
        }

        /// <summary>
        /// Replaces the tutorial blocks with the message's list through the same setter used at
        /// account load.
        /// </summary>
        private IEnumerator OnTutorialBlockEvent(TutorialBlockEvent msg)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () => { m_playerProfile.SetTutorialBlocks(msg.BlockList); }
            );
            yield break;
        }

        /// <summary>
        /// Works on OmgMain.PlayerProfile and is not deferred. If the account has not loaded yet,
        /// the update is logged and discarded.
        /// </summary>
        private IEnumerator OnPlayerSeasonalRankUpdateEvent(PlayerSeasonalRankUpdateEvent msg)
        {
            Debug.Log("[PlayerProfileSynchronizationFrame]rank updated ");
            if (OmgMain.PlayerProfile == null)
            {
                Debug.LogError("Player profiile not initialized");
            }
            else
            {
                OmgMain.PlayerProfile.SetPlayerRank(msg.NewRank);
            }

            yield return null;
        }

        /// <summary>
        /// Each entry in the list is passed to SetGodStats in message order. As with the rank
        /// update, nothing is applied if no profile is published yet.
        /// </summary>
        private IEnumerator OnPlayerGodStatisticsLoadedEvent(PlayerGodStatisticsLoadedEvent msg)
        {
            Debug.Log("[PlayerProfileSynchronizationFrame] load god statistics :  " + msg.AllGodStatsCount);
            if (OmgMain.PlayerProfile == null)
            {
                Debug.LogError("Player profile not initialized");
            }
            else
            {
                foreach (PlayerGodStatistics stats in msg.AllGodStatsList)
                {
                    OmgMain.PlayerProfile.SetGodStats(stats);
                }
            }
            yield return null;
        }

        /// <summary>
        /// A single god's statistics go through the same SetGodStats as the bulk load; the god id
        /// is cast to God only for the log.
        /// </summary>
        private IEnumerator OnPlayerGodStatisticsUpdateEvent(PlayerGodStatisticsUpdateEvent msg)
        {
            Debug.Log(
                "[PlayerProfileSynchronizationFrame] update god statistics :  " + (God) msg.GodStat.God
            );
            if (OmgMain.PlayerProfile == null)
            {
                Debug.LogError("Player profiile not initialized");
            }
            else
            {
                OmgMain.PlayerProfile.SetGodStats(msg.GodStat);
            }

            yield return null;
        }

        /// <summary>
        /// Still registered in the constructor, so a PlayerKamasEvent still sets kamas.
        /// BalanceEvent also passes kamas to OnBalance.
        /// </summary>
        [Obsolete("PlayerKamasEvent is replaced by BalanceEvent.")]
        private IEnumerator OnPlayerKamasEvent(PlayerKamasEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive player kamas :  " + m.Kamas +
                              ", fromReward=" + m.FromReward);
                    // FromReward is passed along with the uint-cast amount, leaving the profile to
                    // tell reward gains from plain updates.
                    m_playerProfile.SetKamas((uint) m.Kamas, m.FromReward);
                }
            );
            yield break;
        }

        private IEnumerator OnPlayerWheelTokensEvent(PlayerWheelTokensEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive player whell tokens :  " +
                              m.WheelTokens + ", fromReward=" + m.FromReward);
                    // Same pattern as kamas: the token count is cast to uint and passed with the
                    // FromReward flag.
                    m_playerProfile.SetWheelTokens((uint) m.WheelTokens, m.FromReward);
                }
            );
            yield break;
        }

        private IEnumerator OnPlayerFragmentEvent(PlayerFragmentEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive player fragments :  " + m.Fragments +
                              ", fromReward=" + m.FromReward);
                    // Fragments follow the same cast-and-flag pattern as kamas and wheel tokens.
                    m_playerProfile.SetFragments((uint) m.Fragments, m.FromReward);
                }
            );
            yield break;
        }

        /// <summary>
        /// Recomputes the god state with the same union as account load, so playable again includes
        /// every unlocked god.
        /// </summary>
        private IEnumerator OnPlayerGodDecksUnlockedOrPlayableEvent(PlayerGodDecksUnlockedOrPlayableEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive player unlocked and playable decks update :  "
                              + m.UnlockedList + " - " + m.LockedButPlayableList);
                    List<God> unlockedGod = m.UnlockedList.Select(x => (God) x).ToList();
                    List<God> playableGods = m.LockedButPlayableList.Select(x => (God) x).ToList();
                    playableGods.AddRange(unlockedGod);
                    m_playerProfile.SetGodsState(unlockedGod, playableGods);
                }
            );
            yield break;
        }

        /// <summary>
        /// On success, the server's deck is converted and added, which may drop cards DeckValidator
        /// rejects. On failure, only an error string reaches the profile.
        /// </summary>
        private IEnumerator OnSaveDeckEvent(SaveDeckEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log(
                        "[PlayerProfileSynchronizationFrame] receive player save deck :  " + m.Deck.Uuid
                    );
                    if (m.Success)
                    {
                        m_playerProfile.AddCustomDeck(Convert(m.Deck));
                    }
                    else
                    {
                        m_playerProfile.ErrorOnSavingCustomDeck("cannot save deck");
                    }
                }
            );
            yield break;
        }

        /// <summary>
        /// The protobuf deck id is converted to a Guid both for removal and for the error text.
        /// </summary>
        private IEnumerator OnRemoveDeckEvent(RemoveDeckEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log(
                        "[PlayerProfileSynchronizationFrame] receive player remove deck :  " + m.DeckId
                    );
                    if (m.Success)
                    {
                        m_playerProfile.RemoveCustomDeck(m.DeckId.ToGuid());
                    }
                    else
                    {
                        m_playerProfile.ErrorOnRemovingCustomDeck("cannot remove deck " + m.DeckId.ToGuid());
                    }
                }
            );
            yield break;
        }


        /// <summary>
        /// Expands the three quantity-grouped id lists into a flat card list, then adds cards one
        /// by one to an empty custom deck. Any card DeckValidator does not report as Valid is left
        /// out without notice. For example, qty1 [10] and qty2 [20] give the list [10, 20, 20]
        /// before validation.
        /// </summary>
        public static Deck Convert(DeckInfo d)
        {
            // The capacity is the exact number of expanded entries, 1 + 2×2 = 5 for one single and
            // two double ids.
            var cards = new List<TradingCardId>(
                d.CardsWithQty1Count + d.CardsWithQty2Count*2 + d.CardsWithQty3Count*3);
            foreach (uint id in d.CardsWithQty1List)
            {
                cards.Add(new TradingCardId(id));
            }
            foreach (uint id in d.CardsWithQty2List)
            {
                cards.AddRepeated(new TradingCardId(id), 2);
            }
            foreach (uint id in d.CardsWithQty3List)
            {
                cards.AddRepeated(new TradingCardId(id), 3);
            }
            // The deck starts empty so each validation sees only the cards accepted so far. Cards
            // are tried in qty1, qty2, qty3 order, so when the validator limits the deck, later
            // groups are the ones cut.
            Deck deck = Deck.Custom(d.Uuid.ToGuid(), (God) d.GodId, d.Name, Enumerable.Empty<TradingCardId>());
            for (int i = 0; i < cards.Count; i++)
            {
                TradingCardId cardId = cards[i];
                if (DeckValidator.CanAddCard(cardId, deck) == DeckValidator.CardValidity.Valid)
                {
                    deck.addCard(cardId);
                }
            }
            return deck;
        }

        /// <summary>
        /// Turns the collection message into a card-to-quantity map. Fixed quantities 1–3 come from
        /// dedicated lists, and any other quantity comes from a flat id/quantity pair list. An
        /// incremental message updates the cards; a full one replaces them.
        /// </summary>
        private IEnumerator OnListCollectionCardsEvent(ListCollectionCardsEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log(
                        "[PlayerProfileSynchronizationFrame] receive player cards (incremental: " +
                        m.Incremental +
                        "):  " +
                        (m.CardsWithQty1Count + m.CardsWithQty2Count + m.CardsWithQty3Count +
                         m.CardsWithQtyAfterCount) + " distinct");
                    // The capacity is only a sizing hint for the dictionary; it does not limit how
                    // many entries can be added.
                    Dictionary<TradingCardId, int> list =
                        new Dictionary<TradingCardId, int>(m.CardsWithQty1Count + m.CardsWithQty2Count*2 +
                                                           m.CardsWithQty3Count*3 + m.CardsWithQtyAfterCount*4);

                    // Dictionary.Add throws on a repeated key, so each card id must appear once
                    // across all the lists.
                    foreach (uint id in m.CardsWithQty1List)
                    {
                        list.Add(new TradingCardId(id), 1);
                    }
                    foreach (uint id in m.CardsWithQty2List)
                    {
                        list.Add(new TradingCardId(id), 2);
                    }
                    foreach (uint id in m.CardsWithQty3List)
                    {
                        list.Add(new TradingCardId(id), 3);
                    }
                    // The pair list alternates id and quantity, so its length is expected to be
                    // even. For example, [42, 5, 77, 4] yields 42→5 and 77→4.
                    int count = m.CardsWithQtyAfterCount;
                    for (var i = 0; i < count; i += 2)
                    {
                        list.Add(new TradingCardId(m.GetCardsWithQtyAfter(i)), (int) m.GetCardsWithQtyAfter(i + 1));
                    }

                    // The Incremental flag alone chooses between UpdateCards and SetCards.
                    if (m.Incremental)
                    {
                        m_playerProfile.UpdateCards(list);
                    }
                    else
                    {
                        m_playerProfile.SetCards(list);
                    }
                }
            );
            yield break;
        }


        /// <summary>
        /// The whole message goes to the profile, which reads the card XP entries itself.
        /// </summary>
        private IEnumerator OnEvolutiveCardsXpEvent(EvolutiveCardsXpEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive evolutive cards :  " + m.CardXpCount);
                    m_playerProfile.SetEvolutiveCards(m);
                }
            );

            yield break;
        }

        /// <summary>
        /// Uses the same optional-card-back rule as account load: no selected value means null.
        /// </summary>
        private IEnumerator OnSelectCardBackEvent(SelectCardBackEvent msg)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive card back");

                    CardBackId? cardBackId = null;
                    if (msg.HasSelectedCardBack)
                    {
                        cardBackId = (CardBackId) msg.SelectedCardBack;
                    }
                    m_playerProfile.SetCardBack(cardBackId);
                }

            );

            yield break;
        }

        /// <summary>
        /// The profile receives the protobuf item list without conversion.
        /// </summary>
        private IEnumerator OnItemListEvent(ItemListEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive shop item list");
                    m_playerProfile.SetShopItemList(m.ItemsList);
                }
            );
            yield break;
        }

        /// <summary>
        /// Kamas, fragments and the booster list arrive together and are handed over in one
        /// OnBalance call.
        /// </summary>
        private IEnumerator OnBalanceEvent(BalanceEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive balance");
                    m_playerProfile.OnBalance(m.Kama, m.Fragment, m.BoosterList);
                }
            );
            yield break;
        }

        /// <summary>
        /// The profile receives the raw purchase result and interprets it.
        /// </summary>
        private IEnumerator OnBuyItemResultEvent(BuyItemResultEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive buy item result");
                    m_playerProfile.OnBuyItemResultEvent(m);
                }
            );
            yield break;
        }

        /// <summary>
        /// The raw list of past shop purchases is passed straight to the profile.
        /// </summary>
        private IEnumerator OnListShopPurchaseEvent(ListShopPurchasesEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive shop purchases list");
                    m_playerProfile.SetPurchasedShopItems(m.PurchasesList);
                }
            );
            yield break;
        }

        /// <summary>
        /// Not deferred: the challenge UI flag is applied as soon as the message is handled.
        /// </summary>
        private IEnumerator OnOptionEvent(OptionEvent m)
        {
            Debug.Log("[PlayerProfileSynchronizationFrame] receive options");

            OmgMain.Challenge.Active(m.AllowChallengeUI);
            yield break;
        }

        /// <summary>
        /// Not deferred and uses m_playerProfile directly. The id is resolved through the
        /// customisation dictionary, and an unknown id is logged and skipped.
        /// </summary>
        private IEnumerator OnCustomisationUnlockedEvent(CustomisationUnlockedEvent m)
        {
            var custo = OmgMain.CustomisationDictionary.GetCustomisation((uint) m.CustomisationId);
            if (custo != null)
            {
                m_playerProfile.AddCustomisation(custo);
            }
            else
            {
                Debug.LogError("[PlayerProfileSynchronizationFrame] custo don't exist :" + m.CustomisationId);
            }
            yield break;
        }

        /// <summary>
        /// Seen ids come first, then new ids. The unlocked structure is rebuilt from defaults
        /// before any server id is added, and selections are checked only after every add.
        /// </summary>
        private IEnumerator OnCustomisationCollectionEvent(CustomisationCollectionEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    IEnumerable<CustomisationId> seenList = m.SeenList.Select(id => new CustomisationId((uint) id));
                    IEnumerable<CustomisationId> newList = m.NewList.Select(id => new CustomisationId((uint) id));
                    var customisations = seenList.ToList();
                    customisations.AddRange(newList);

                    // Resetting here discards earlier unlocks, so this message is treated as the
                    // complete collection.
                    m_playerProfile.UnlockedCustomisations = CreateCustomisationStructure();

                    foreach (CustomisationId custoId in customisations)
                    {
                        var custo = OmgMain.CustomisationDictionary.GetCustomisation(custoId.Value);
                        if (custo != null)
                        {
                            m_playerProfile.AddCustomisation(custo);
                        }
                        else
                        {
                            Debug.LogError(
                                "[PlayerProfileSynchronizationFrame] custo don't exist :" + custoId.Value);
                        }
                    }

                    EnsureSelectedCustomisationsValidity();
                }
            );
            yield break;
        }

        /// <summary>
        /// Checks each god's selected customisations, skipping God.None. If the slots are valid,
        /// only ids missing from the dictionary are replaced by that slot's default. Otherwise
        /// every selected slot is reset to its default. A slot with no default keeps its current
        /// value.
        /// </summary>
        private static void EnsureSelectedCustomisationsValidity()
        {
            IEnumerable<God> gods = Enums.GetValues<God>();
            foreach (God god in gods)
            {
                if (god == God.None)
                {
                    continue;
                }
                // The selection is copied into a new dictionary, so the loop enumerates a snapshot
                // while SetSelectedCusto writes preferences.
                var currentlySelectedCustos =
                    new Dictionary<CustomisationSlotType, uint>(PlayerPreferences.GetSelectedCustos(god));
                CustomisationDictionary.SlotsValidity sV =
                    OmgMain.CustomisationDictionary.CheckSlotsValidity(currentlySelectedCustos);
                if (sV == CustomisationDictionary.SlotsValidity.Valid)
                {
                    foreach (var pCusto in currentlySelectedCustos)
                    {
                        Customisation custoTest =
                            OmgMain.CustomisationDictionary.GetCustomisation(pCusto.Value);
                        if (custoTest == null)
                        {
                            Customisation pDefaultCusto =
                                OmgMain.CustomisationDictionary.DefaultCustomisations.GetCusto(god, pCusto.Key);
                            if (pDefaultCusto != null)
                            {
                                PlayerPreferences.SetSelectedCusto(god, pCusto.Key, pDefaultCusto.Id.Value);
                            }
                        }
                    }
                }
                else
                {
                    Debug.LogWarning(
                        "[PlayerProfileSynchronizationFrame] Slots are not valid, set all default values : " + sV);
                    foreach (var pCurrentlySelectedCusto in currentlySelectedCustos)
                    {
                        Customisation pDefaultCusto =
                            OmgMain.CustomisationDictionary.DefaultCustomisations.GetCusto(god,
                                                                                           pCurrentlySelectedCusto.Key);
                        if (pDefaultCusto != null)
                        {
                            PlayerPreferences.SetSelectedCusto(god, pCurrentlySelectedCusto.Key,
                                                               pDefaultCusto.Id.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds god → type → empty list for every God value, including None, and every
        /// CustomisationType value. It then seeds the lists with the default-unlocked
        /// customisations.
        /// </summary>
        private static Dictionary<God, Dictionary<CustomisationType, List<CustomisationId>>>
            CreateCustomisationStructure()
        {
            var cstUnlocked = new Dictionary<God, Dictionary<CustomisationType, List<CustomisationId>>>();
            IEnumerable<CustomisationType> customisationTypes = Enums.GetValues<CustomisationType>();
            foreach (God god in Enums.GetValues<God>())
            {
                var dict = new Dictionary<CustomisationType, List<CustomisationId>>();
                foreach (CustomisationType customisationType in customisationTypes)
                {
                    dict.Add(customisationType, new List<CustomisationId>());
                }
                cstUnlocked.Add(god, dict);
            }

            CustomisationDictionary cusDico = OmgMain.CustomisationDictionary;
            CustomisationDictionary.DefaultCustos defaultCustos = cusDico.DefaultCustomisations;

            for (int i = 0; i < defaultCustos.DefaultUnlocked.Count; i++)
            {
                Customisation cust = defaultCustos.DefaultUnlocked[i];
                God god = cust.Data.God;
                CustomisationType type = cust.Data.Type;

                // The indexing relies on every god and type being pre-populated above. Contains
                // stops a default listed twice from being added twice.
                if (!cstUnlocked[god][type].Contains(new CustomisationId(cust.Id.Value)))
                {
                    cstUnlocked[god][type].Add(new CustomisationId(cust.Id.Value));
                }
            }
            return cstUnlocked;
        }

        /// <summary>
        /// After the profile handles the opened content, the count for that booster type is read
        /// with a default of 0, lowered by one and cast to uint. For example, 3 boosters become 2.
        /// </summary>
        private IEnumerator OnBoosterContentEvent(BoosterContentEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive booster content");
                    m_playerProfile.OnBoosterContentEvent(m);
                    m_playerProfile.SetBoosterCount((BoosterId) m.BoosterType,
                                                    (uint) (m_playerProfile.Boosters.GetIfExists((BoosterId) m.BoosterType, 0) - 1));
                }
            );
            yield break;
        }

        /// <summary>
        /// The profile receives the whole wheel result message.
        /// </summary>
        private IEnumerator OnRunWheelEvent(RunWheelEvent m)
        {
            ActionsDelaying.WhenDataLoaded.Execute(
                () =>
                {
                    Debug.Log("[PlayerProfileSynchronizationFrame] receive run wheel event");
                    m_playerProfile.OnRunWheelEvent(m);
                }
            );
            yield break;
        }

        /// <summary>
        /// The deck Guid is converted back to the protobuf Uuid form used by RemoveDeckEvent.
        /// </summary>
        public void removeDeckCmd(Deck deck)
        {
            var cmd = RemoveDeckCmd.CreateBuilder()
                                      .SetUuid(deck.Id.Value.ToUuid()).Build();
            OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        /// <summary>
        /// Sends the cards as a flat id list that keeps repeats, e.g. [20, 20] for two copies.
        /// Incoming DeckInfo instead groups them by quantity.
        /// </summary>
        public void saveDeckCmd(Deck deck)
        {
            IEnumerable<uint> cardsList = deck.CardGuids.Select(c => c.Value);
            var cmd = SaveDeckCmd.CreateBuilder()
                                    .SetDeckId(deck.Id.Value.ToUuid())
                                    .SetGodId((int) deck.God)
                                    .SetName(deck.Name)
                                    .AddRangeCards(cardsList)
                                    .Build();
            OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        public void createBuyCardCmd(TradingCard card)
        {
            var cmd = BuyCardCmd.CreateBuilder()
                                   .SetTradingCardId((card.Id.Value))
                                   .Build();
            OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        public void createSellCardCmd(TradingCard card)
        {
            var cmd = SellCardCmd.CreateBuilder()
                                    .SetTradingCardId((card.Id.Value))
                                    .Build();
            OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        public void createBuyEvolutiveCardXpCmd(EvolutiveCardId id)
        {
            var cmd = EvolutiveCardBuyXpCmd.CreateBuilder()
                                              .SetEvolutiveCardId(id.Value)
                                              .Build();
            OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        public void createSelectCardBackCmd(CardBackId id)
        {
            var cmd = SelectCardBackCmd.CreateBuilder()
                                          .SetSelectedCardBack(id.Value)
                                          .Build();
            OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        public void createAutoRecycleCmd()
        {
            var cmd = AutoRecycleCmd.CreateBuilder().Build();
            OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        /// <summary>
        /// Sends through this frame's own m_connection, while most other commands use
        /// OmgMain.Connection.
        /// </summary>
        public void ListCardsCmd()
        {
            ListCollectionCardsCmd cmd = ListCollectionCardsCmd.CreateBuilder()
                                                                  .Build();

            m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }


        /// <summary>
        /// The protocol type is fully qualified because inside a method named BuyItemCmd the simple
        /// name refers to the method. The quantity is cast from int to uint.
        /// </summary>
        public void BuyItemCmd(ShopEntryId itemId, int quantity)
        {
            var cmd = Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemCmd.CreateBuilder()
                                   .SetItemId(itemId.Value)
                                   .SetQuantity((uint) quantity)
                                   .Build();
            OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        /// <summary>
        /// Qualified for the same reason: the method name OpenBoosterCmd hides the protocol type.
        /// </summary>
        public void OpenBoosterCmd(BoosterId type)
        {
            var cmd = Pelnerix.OMG.Games.ShopPublicProtocol.OpenBoosterCmd.CreateBuilder()
                                       .SetBoosterType(type.Value)
                                       .Build();
            OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        /// <summary>
        /// Qualified because the method name hides the type, and sent on m_connection like
        /// ListCardsCmd.
        /// </summary>
        public void RunWheelCmd()
        {
            var cmd = Pelnerix.OMG.Player.PlayerPublicProtocol.RunWheelCmd.CreateBuilder()
                                     .Build();
            m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }
    }
}
