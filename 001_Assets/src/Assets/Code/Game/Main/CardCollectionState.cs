/*
 * Runs the card collection screen as a main-menu state. It opens the collection window, forwards
 * its buy, sell, recycle and XP actions to the profile synchronisation frame as commands, and
 * redraws the window when player-profile events fire. Enter loads the collection menu, creates and
 * wires the window, waits for its assets, fills the card list and arms the tutorial hints before
 * opening it. Terminate reverses this wiring before closing the window. Handlers subscribed in
 * Enter and RegisterEvents must be removed with the same method groups, or they would outlive the
 * state.
 */
using com.pelnerix.omg.data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Core;
using Pelnerix.Framework.i18n;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.UI.Collection;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.Main
{
    public class CardCollectionState : BaseCollectionState
    {
        private CardCollectionWindowUI m_cardUI;

        bool m_recycled;

        public override IEnumerator Enter()
        {
            yield return base.Enter();

            // The shared collection menu is loaded first, so that later GetUI lookups for
            // CollectionMenuUI in the tutorial and CleanTuto can find it.
            yield return LoadCollectionMenu(0);

            UICreator uiCreator = UICreator.Instance;
            yield return uiCreator.CreateUIAsync<CardCollectionWindowUI>(ResourcesLoader.UIMenu.CardCollectionUI, UICreator.CanvasLevel.Standard);
            m_cardUI = uiCreator.GetUI<CardCollectionWindowUI>(ResourcesLoader.UIMenu.CardCollectionUI);
            m_cardUI.Init(null);
            m_cardUI.WaitForCardList = true;
            m_cardUI.OnCardBuy += onCardBuy;
            m_cardUI.OnCardSell += onCardSell;
            m_cardUI.OnAutoRecycle += onAutoRecycle;
            m_cardUI.OnEvolutiveCardBuyXp += onBuyEvolutiveCardXp;
            // Closing the window runs CleanTuto, which removes any tooltip, highlight or crafting
            // handler the tutorial left behind.
            m_cardUI.OnClose += CleanTuto;
            
            RegisterEvents();

            var questManager = uiCreator.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);
            // Unity's bool conversion is false for a missing or destroyed object, so the
            // reward-display hooks are simply skipped when there is no quest manager.
            if (questManager)
            {
                questManager.OnDisplayStarted += OnEvolutiveCardRewardsStarted;
                questManager.OnDisplayFinished += OnEvolutiveCardRewardsFinished;
            }

            // The card list is filled only after this wait, so SetCards works on a window whose
            // assets have finished loading.
            yield return new WaitUIAssetLoadedRoutine().Execute(m_cardUI.gameObject);

            updateCardList();

            // Tutorial coroutines started here poll hasFinishedOpening every frame, so they show
            // nothing until the window reports that it has finished opening.
            Tutorial();

            yield return null;
            m_cardUI.Open();
            OpenCollectionMenuUI();
        }

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            yield return base.Terminate(transition, nextState);

            // Removes exactly the two handlers added in Enter.
            var questManager = UICreator.Instance.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);
            if (questManager)
            {
                questManager.OnDisplayStarted -= OnEvolutiveCardRewardsStarted;
                questManager.OnDisplayFinished -= OnEvolutiveCardRewardsFinished;
            }
            
            // CleanTuto and UnregisterEvents run while m_cardUI is still set, because every
            // profile handler and tutorial callback dereferences it. m_cardUI is only cleared
            // further down.
            CleanTuto();
            UnregisterEvents();

            yield return UnloadCollectionMenu(transition, nextState);

            if (m_cardUI != null)
            {
                m_cardUI.OnCardBuy -= onCardBuy;
                m_cardUI.OnCardSell -= onCardSell;
                m_cardUI.OnAutoRecycle -= onAutoRecycle;
                m_cardUI.OnEvolutiveCardBuyXp -= onBuyEvolutiveCardXp;
                m_cardUI.OnClose -= CleanTuto;

                yield return CloseUI(m_cardUI, transition);
                m_cardUI = null;
            }
        }

        /// <summary>
        /// Each profile event is mapped to a window refresh, and UnregisterEvents removes the same
        /// four handlers.
        /// </summary>
        private void RegisterEvents()
        {
            OmgMain.PlayerProfile.OnCardCollectionUpdate += updateCardList;
            OmgMain.PlayerProfile.OnFragmentsUpdate += updateFragments;
            OmgMain.PlayerProfile.OnKamasUpdate += updateKamas;
            OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate += onEvolutiveCardCollectionUpdate;
        }

        private void UnregisterEvents()
        {
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= updateCardList;
            OmgMain.PlayerProfile.OnFragmentsUpdate -= updateFragments;
            OmgMain.PlayerProfile.OnKamasUpdate -= updateKamas;
            OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate -= onEvolutiveCardCollectionUpdate;
        }

        #region Tuto
        /// <summary>
        /// Picks at most one hint flow per visit. Offering wins and returns early once the first
        /// Infinite block is done and the offerings block is not. Recycling and crafting can both be armed.
        /// </summary>
        void Tutorial()
        {
            // Crafting is affordable when recycling yields something and that value plus current
            // fragments reaches the buying price of a Common card. For example, with a
            // price of 40, 10 fragments and a recycle value of 30, crafting is suggested.
            var craftingcost = OmgMain.DeckConfiguration.GetBuyingPrice(CardRarity.Common, false);

            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.CollectionOfferings) && OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstInfinite))
            {
                StartCoroutine(TutorialOffering());
                return;
            }

            // The section is entered only while Recycling or Crafting is still undone. The recycle
            // value is read once per visit.
            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Recycling) || !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Crafting))
            {
                var recycleVal = RecycleHelper.TotalRecycleValue();

                var doCrafting = recycleVal > 0 && recycleVal + OmgMain.PlayerProfile.Fragments >= craftingcost && !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Crafting);

                if (doCrafting)
                {
                    // onAutoRecycle is also subscribed to OnAutoRecycle, so both handlers run. The
                    // crafting hint appears only when the recycle window closes after an
                    // auto-recycle.
                    m_cardUI.OnAutoRecycle += TutoCrafting1;
                    m_cardUI.OnRecycleWindowClose += TutoCrafting2;
                }

                // When the recycle value is 0, neither the recycling hint nor the crafting hint is
                // armed.
                if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Recycling) && recycleVal > 0)
                {
                    StartCoroutine(TutoRecycling());
                }
            }
        }

        IEnumerator TutorialOffering()
        {
            while (!m_cardUI.hasFinishedOpening)
            {
                yield return null;
            }
            // One more frame is waited after opening before the block is unlocked and the view is
            // moved.
            yield return null;

            // The block is marked done before any tooltip is shown, not when the hint sequence
            // ends.
            TutoHelper.UnlockTutoBlock(TutorialBlock.CollectionOfferings);

            // The first Infinite block is done once a booster revealed an Infinite card, so one is
            // owned here.
            var entry = OmgMain.PlayerProfile.Cards.First(pair => GameSingleton.Instance.GetTradingCard(pair.Key).CardDataAsset.Data.Rarity == CardRarity.Infinite);
            TradingCardAsset card = GameSingleton.Instance.GetTradingCard(entry.Key);

            m_cardUI.GotoCard(card);

            // TutorialOffering2 polls hasFinishedOpening again after GotoCard before it highlights
            // the card.
            StartCoroutine(TutorialOffering2(card));
        }

        IEnumerator TutorialOffering2(TradingCardAsset card)
        {
            while (!m_cardUI.hasFinishedOpening)
            {
                yield return null;
            }

            m_cardUI.HighlightCard(card);

            RectTransform cardTransform = m_cardUI.GetCardTransform(card);
            // The tooltip is anchored to the highlighted card, and its completion callback moves
            // on to TutorialOffering3.
            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_COLLECTION_INFINITE),
                cardTransform, new Vector2(1f, 0.5f), new Vector2(0f, 0f), true, () =>
                {
                    TutorialOffering3(card);
                }, 1);
        }

        /// <summary>
        /// The last offering step swaps the card highlight for one on the offering button.
        /// Selecting the offering menu then runs CleanTuto, which removes that highlight and this
        /// subscription.
        /// </summary>
        void TutorialOffering3(TradingCardAsset card)
        {
            m_cardUI.UnhighlightCard(card);

            var menu = UICreator.Instance.GetUI<CollectionMenuUI>(ResourcesLoader.UIMenu.CollectionMenuUI);
            menu.OfferingButton.Highlightable(true);

            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_COLLECTION_OFFERING),
                menu.OfferingButton.GetComponent<RectTransform>(), new Vector2(0.5f, 1f), new Vector2(0f, 0f), false, null);

            menu.OnOfferingMenuSelect += CleanTuto;
        }

        IEnumerator TutoRecycling()
        {
            while (!m_cardUI.hasFinishedOpening)
            {
                yield return null;
            }

            Button recycleButton = m_cardUI.RecycleButton;
            recycleButton.Highlightable(true);

            // CleanRecycle1 removes itself, so it runs on the first opening of the recycle window
            // only.
            m_cardUI.OnRecycleWindowOpen += CleanRecycle1;
            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_RECYCLE), m_cardUI.RecycleButton.GetComponent<RectTransform>(),
                new Vector2(0f, 0.5f), new Vector2(0f, 0f), false, null);
        }

        void CleanRecycle1()
        {
            Button recycleButton = m_cardUI.RecycleButton;
            recycleButton.Highlightable(false);

            m_cardUI.OnRecycleWindowOpen -= CleanRecycle1;
            TutoTooltipUI.CloseCurrent(false);
        }

        /// <summary>
        /// Sets the flag that TutoCrafting2 checks when the recycle window closes.
        /// </summary>
        void TutoCrafting1()
        {
            m_recycled = true;
        }

        void TutoCrafting2()
        {
            if (m_recycled)
            {
                TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_CRAFT), m_cardUI.GetComponent<RectTransform>(),
                    new Vector2(0.5f, 0.5f), new Vector2(0f, 0f), true, CleanTuto, 1);
                // The Recycling block is unlocked here, once a recycle has happened and the craft
                // hint is shown, and not in TutoRecycling. The tooltip's callback is CleanTuto.
                TutoHelper.UnlockTutoBlock(TutorialBlock.Recycling);
            }
        }

        /// <summary>
        /// Can be called several times, from OnClose, Terminate, the offering menu or the craft
        /// tooltip, because removing a handler that is not subscribed is a no-op for C# events.
        /// </summary>
        void CleanTuto()
        {
            var menu = UICreator.Instance.GetUI<CollectionMenuUI>(ResourcesLoader.UIMenu.CollectionMenuUI);
            if (menu)
            {
                menu.OfferingButton.Highlightable(false);
                menu.OnOfferingMenuSelect -= CleanTuto;
            }

            m_cardUI.OnAutoRecycle -= TutoCrafting1;
            m_cardUI.OnRecycleWindowClose -= TutoCrafting2;
            TutoTooltipUI.CloseCurrent(false);
        }
        #endregion


        /// <summary>
        /// The modifications argument is ignored, and OnXpModifications is called with nothing from
        /// it.
        /// </summary>
        void onEvolutiveCardCollectionUpdate(EvolutiveCardsModifications modifications)
        {
            m_cardUI.OnXpModifications();
        }

        void OnEvolutiveCardRewardsStarted()
        {
            // This stays set from the start to the end of a quest reward display.
            m_cardUI.LockCardLevelUpCard = true;
        }
        
        void OnEvolutiveCardRewardsFinished()
        {
            m_cardUI.LockCardLevelUpCard = false;
        }

        void updateCardList()
        {
            // Passes the whole displayable card catalogue, copied into a new list, together with
            // the player's owned cards. It runs on every collection update as well as once in
            // Enter.
            m_cardUI.SetCards(GameSingleton.Instance.AllDisplayableTradingCards.ToList(), OmgMain.PlayerProfile.Cards);
        }

        /// <summary>
        /// The new value, the previous value and the reward flag are all ignored.
        /// </summary>
        void updateFragments(uint fragments, uint previous, bool fromReward)
        {
            m_cardUI.UpdateFragments();
        }

        void updateKamas(uint kamas, uint previous, bool fromReward)
        {
            m_cardUI.UpdateKamas();
        }

        /// <summary>
        /// Buy, sell, auto-recycle and XP actions only create commands on
        /// PlayerProfileSynchroFrame. This state changes no profile data itself.
        /// </summary>
        void onCardBuy(TradingCard card)
        {
            OmgMain.PlayerProfileSynchroFrame.createBuyCardCmd(card);
        }

        void onCardSell(TradingCard card)
        {
            OmgMain.PlayerProfileSynchroFrame.createSellCardCmd(card);
        }

        void onAutoRecycle()
        {
            OmgMain.PlayerProfileSynchroFrame.createAutoRecycleCmd();
        }

        void onBuyEvolutiveCardXp(EvolutiveCardId id)
        {
            OmgMain.PlayerProfileSynchroFrame.createBuyEvolutiveCardXpCmd(id);
        }
    }
}
