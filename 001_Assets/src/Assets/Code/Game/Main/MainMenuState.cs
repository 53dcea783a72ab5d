/*
 * Runs the main menu screen as one state of the main state machine. Enter loads the ladder bundle
 * and the menu UI, hooks quest, profile, leaderboard and click events, opens the menu, then starts
 * guest validation, picks a tutorial hint and loads the shop. Terminate removes those same
 * handlers, stops coroutines, cancels the shop loader, closes the guest window, unloads the bundle
 * and closes the UI. Every hint, guest and shop coroutine first waits for the menu to finish
 * opening. InitUiFromTutorialStep runs again when the tutorial step changes, when the card
 * collection changes and when a quest reward display ends, and it is held back while that display
 * runs.
 */
using System.Collections;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Chat;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.UI.Shop;
using Assets.Code.Game.UI.Collection;
using UnityEngine;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;
using Pelnerix.OMG.UI;
using Assets.Code.Game.UI.Tournament;
using System.Collections.Generic;
using Assets.Code.Core.Haapi.model.shop;
using static Pelnerix.OMG.Games.RewardPublicProtocol;
using Option = Pelnerix.Core.Option<Assets.Code.Game.Main.MainStateBehaviour>;
using Pelnerix.Core;

namespace Assets.Code.Game.Main
{
    public class MainMenuState : MainStateBehaviour
    {
        /// <summary>
        /// Assigned in Enter once the UI exists; most handlers use it without a null check, so they
        /// only work between Enter and Terminate.
        /// </summary>
        MainMenuUI m_ui;
        /// <summary>
        /// Taken from an already loaded UI rather than created here; Terminate clears it after
        /// removing its handlers.
        /// </summary>
        QuestManagerUI m_questManagerUI;
        /// <summary>
        /// Holds only the newest shop loader, because RefreshShopArticle replaces it, so Terminate
        /// cancels that one.
        /// </summary>
        HaapiShopLoader m_haapiShopLoader;
        /// <summary>
        /// Created only for guest players, so it stays null for everyone else.
        /// </summary>
        ValidateGuest m_validateGuest;

        public override IEnumerator Enter()
        {
            // Added first and removed first in Terminate, so tutorial step changes are handled for
            // the whole life of the state.
            OmgMain.PlayerProfile.OnTutorialStepUpdate += OnTutorialStepUpdate;

            UICreator uiCreator = UICreator.Instance;
            uiCreator.CurrencyCount.Hide = false;
            uiCreator.SetChatActive(true);
            uiCreator.GameMenu.setState(GameMenuUI.State.Menu);

            // The ladder bundle is loaded before the menu UI is created and is unloaded again in
            // Terminate.
            yield return uiCreator.LoadUIBundle(ResourcesLoader.UIMenu.LadderUI);

            yield return uiCreator.CreateUIAsync<MainMenuUI>(ResourcesLoader.UIMenu.MainMenuUI, UICreator.CanvasLevel.Standard);
            // The lookup works because the awaited create above has finished before it runs.
            m_ui = uiCreator.GetUI<MainMenuUI>(ResourcesLoader.UIMenu.MainMenuUI);
            m_questManagerUI = uiCreator.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);

            RegisterQuestEvents();
            // Must come after m_ui is set, since it subscribes m_ui.updateBoosters directly.
            RegisterGlobalEvents();

            m_ui.setInfo();
            RegisterUIEvents();

            // Runs just after registration, so OnQuestUpdateQuests fires once with the current
            // quest state.
            OmgMain.QuestManager.DispatchOnUpdateQuests();

            // Waits one frame before the buttons are disabled and the menu opens.
            yield return null;

            // Adventure and tournament buttons start disabled here, and nothing in this state
            // turns them back on.
            m_ui.setAdventuresButtonInteractable(false);
            m_ui.setTournamentButtonInteractable(false);
            m_ui.Open();

            // This step, the tutorial hints and the shop load all end in coroutines that poll
            // hasFinishedOpening.
            InitValidateGuest();

            InitUiFromTutorialStep();

            LoadHaapiShop();            
        }

        protected override IEnumerator Terminate(bool transition, Option nextState)
        {
            OmgMain.PlayerProfile.OnTutorialStepUpdate -= OnTutorialStepUpdate;

            if (m_questManagerUI != null)
            {
                UnregisterQuestEvents();
                m_questManagerUI = null;
            }

            UnregisterGlobalEvents();
            UnregisterWheelEvents();

            TutoTooltipUI.CloseCurrent();
            // Stops any coroutine still waiting for the menu to open, so no hint or shop load
            // starts after the state is left.
            StopAllCoroutines();

            if (m_haapiShopLoader != null)
            {
                // Cancelled and dropped before the UI closes, because its callbacks use m_ui.
                m_haapiShopLoader.Cancel();
                m_haapiShopLoader = null;
            }
            if (m_validateGuest != null)
            {
                m_validateGuest.Close();
            }

            UICreator.Instance.UnloadUIBundle(ResourcesLoader.UIMenu.LadderUI);

            if (m_ui != null)
            {
                // Handlers are removed before the awaited close, so clicks during the closing
                // transition no longer change state.
                UnregisterUIEvents();
                yield return CloseUI(m_ui, transition);
            }
        }

        /// <summary>
        /// Subscribes to long-lived profile, quest and leaderboard events; each needs a matching
        /// removal in UnregisterGlobalEvents, or the handlers would keep firing after the menu is
        /// left.
        /// </summary>
        void RegisterGlobalEvents()
        {
            OmgMain.QuestManager.OnUpdateQuests += OnQuestUpdateQuests;
            OmgMain.PlayerProfile.OnBoosterCountUpdate += m_ui.updateBoosters;
            OmgMain.PlayerProfile.OnCardCollectionUpdate += OnCardsUpdate;
            OmgMain.PlayerProfile.OnWheelTokensUpdate += OnWheelTokensUpdate;

            OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderBoardEntries += OnLeaderBoardEntries;
            OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderBoardPersonalEntry += OnLeaderBoardPersonalEntry;
        }

        /// <summary>
        /// Also removes RefreshShopArticle, which only OnHaapiShopLoaded adds; in C#, removing a
        /// handler that was never added does nothing.
        /// </summary>
        void UnregisterGlobalEvents()
        {
            OmgMain.QuestManager.OnUpdateQuests -= OnQuestUpdateQuests;
            // The check is needed because the method group m_ui.updateBoosters cannot be formed on
            // a null m_ui.
            if (m_ui != null)
            {
                OmgMain.PlayerProfile.OnBoosterCountUpdate -= m_ui.updateBoosters;
            }
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= OnCardsUpdate;
            OmgMain.PlayerProfile.OnWheelTokensUpdate -= OnWheelTokensUpdate;

            OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete -= RefreshShopArticle;
            OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderBoardEntries -= OnLeaderBoardEntries;
            OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderBoardPersonalEntry -= OnLeaderBoardPersonalEntry;
        }

        void RegisterUIEvents()
        {
            m_ui.OnAdventureClick += onAdventureClick;
            m_ui.OnTournamentClick += onTournamentClick;
            m_ui.OnPlayClick += onPlayClick;
            m_ui.OnCollectionClick += onCollectionClick;
            m_ui.OnBoosterSummaryClick += onBoosterSummaryClick;
            m_ui.OnShopClick += onShopClick;
            m_ui.OnKrosmicWheelDisplayed += onKrosmicWheelDisplayed;
        }

        void UnregisterUIEvents()
        {
            if (m_ui != null)
            {
                m_ui.OnAdventureClick -= onAdventureClick;
                m_ui.OnTournamentClick -= onTournamentClick;
                m_ui.OnPlayClick -= onPlayClick;
                m_ui.OnCollectionClick -= onCollectionClick;
                m_ui.OnBoosterSummaryClick -= onBoosterSummaryClick;
                m_ui.OnKrosmicWheelDisplayed -= onKrosmicWheelDisplayed;

                if (m_validateGuest != null)
                {
                    m_validateGuest.onClose -= OnValidateGuestClose;
                }
            }
        }

        /// <summary>
        /// Added only when the wheel is shown, not in Enter. Each display removes any earlier copy
        /// first, so repeated displays do not stack them.
        /// </summary>
        void RegisterWheelEvents()
        {
            m_ui.KrosmicWheel.OnKrosmicWheelRun -= onKrosmicWheelRun;
            m_ui.KrosmicWheel.OnKrosmicWheelRun += onKrosmicWheelRun;
            OmgMain.PlayerProfile.OnWheelReward -= OnRunWheelEvent;
            OmgMain.PlayerProfile.OnWheelReward += OnRunWheelEvent;
        }

        void UnregisterWheelEvents()
        {
            // Terminate calls this even when the wheel was never shown, so both m_ui and the wheel
            // are checked.
            if (m_ui != null && m_ui.KrosmicWheel != null)
            {
                m_ui.KrosmicWheel.OnKrosmicWheelRun -= onKrosmicWheelRun;
                OmgMain.PlayerProfile.OnWheelReward -= OnRunWheelEvent;
            }
        }

        void RegisterQuestEvents()
        {
            m_questManagerUI.OnDisplayStarted += onQuestRewardDisplayStarted;
            m_questManagerUI.OnDisplayFinished += onQuestRewardDisplayFinished;
        }

        void UnregisterQuestEvents()
        {
            if (m_questManagerUI != null)
            {
                m_questManagerUI.OnDisplayStarted -= onQuestRewardDisplayStarted;
                m_questManagerUI.OnDisplayFinished -= onQuestRewardDisplayFinished;
            }
        }

        void OnLeaderBoardEntries(LeaderboardTypes type, IList<LeaderboardEntryData> entries)
        {
            // Leaderboard data that arrives while the ladder UI is absent is dropped, not queued.
            if (m_ui.LadderUI == null) { return; }

            m_ui.LadderUI.setLadder(type, entries);
        }

        void OnLeaderBoardPersonalEntry(LeaderboardTypes type, LeaderboardEntryData entry)
        {
            if (m_ui.LadderUI == null) { return; }

            m_ui.LadderUI.setPersonnalLadder(type, entry);
        }

        void OnTutorialStepUpdate(TutorialStep tutorialStep)
        {
            // Does nothing while a quest reward display runs; onQuestRewardDisplayFinished checks
            // again when it ends.
            if (m_ui != null && m_questManagerUI != null && !m_questManagerUI.Running)
            {
                InitUiFromTutorialStep();
            }
        }

        void OnWheelTokensUpdate(uint wheelTokens, uint previous, bool fromReward)
        {
            m_ui.updateKrosmicToken();
        }

        /// <summary>
        /// Also re-runs the hint choice after the ListCardsCmd request made by the recycling branch
        /// returns cards.
        /// </summary>
        void OnCardsUpdate()
        {
            // Display 'recycle' button tuto
            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Recycling) && !m_questManagerUI.Running)
            {
                InitUiFromTutorialStep();
            }
        }

        /// <summary>
        /// Shows or hides the wheel button, then picks a single tutorial block by priority: the
        /// first matching branch wins and the rest are skipped. For example, with the training
        /// fight done, no boosters and 250 kamas, FirstBooster is skipped and ShopWithKama is
        /// chosen. The wheel and dailies branches only set a flag on m_ui and return without
        /// starting a coroutine.
        /// </summary>
        void InitUiFromTutorialStep()
        {
            // Shown when the player has a token or has finished the wheel tutorial; with 0 tokens
            // and the block not done, the button is hidden.
            bool hasWheelToken = OmgMain.PlayerProfile.WheelTokens > 0 || OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.KrosmicWheel);
            m_ui.WheelButton.gameObject.SetActive(hasWheelToken);

            TutorialBlock tutoBlock;
            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.TrainingFight))
            {
                tutoBlock = TutorialBlock.TrainingFight;
            }
            else if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstBooster) && OmgMain.PlayerProfile.TotalBoosters > 0)
            {
                tutoBlock = TutorialBlock.FirstBooster;
            }
            else if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.ShopWithKama) && OmgMain.PlayerProfile.Kamas >= 200)
            {
                tutoBlock = TutorialBlock.ShopWithKama;
            }
            else if (OmgMain.PlayerProfile.WheelTokens > 0 && !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.KrosmicWheel))
            {
                // do not display wheel token before battle
                m_ui.CanLaunchKrosmicWheelTuto = true;
                return;
            }
            else if (OmgMain.PlayerProfile.TutoStep >= TutorialStep.TutoDone && !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.DailyQuests))
            {
                // do not display daily tuto before wheel
                m_ui.CanLaunchDailiesTuto = true;
                return;
            }
            else if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstBooster) && !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Recycling))
            {
                if (OmgMain.PlayerProfile.Cards == null)
                {
                    OmgMain.PlayerProfileSynchroFrame.ListCardsCmd();
                    return;
                }
                int totalRecycleValue = RecycleHelper.TotalRecycleValue();
                if (totalRecycleValue > 0 && totalRecycleValue + OmgMain.PlayerProfile.Fragments >= OmgMain.DeckConfiguration.GetBuyingPrice(CardRarity.Common))
                {
                    tutoBlock = TutorialBlock.Recycling;
                }
                else
                {
                    return;
                }
            }
            else if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.ValidateGuest) && OmgMain.PlayerProfile.IsGuest)
            {
                tutoBlock = TutorialBlock.ValidateGuest;
            }
            else
            {
                return;
            }

            // Checked after a block is chosen, so a running quest display suppresses every
            // coroutine hint, but not the wheel and dailies flags set above.
            if (m_questManagerUI.Running)
            {
                return;
            }

            // TrainingFight only highlights Play, with no tooltip; the other cases also add a
            // tooltip or open a window.
            switch (tutoBlock)
            {
                case TutorialBlock.FirstBooster:
                    StartCoroutine(TutoFirstBooster());
                    break;
                case TutorialBlock.ShopWithKama:
                    StartCoroutine(TutoShopWithKamas());
                    break;
                case TutorialBlock.TrainingFight:
                    StartCoroutine(TutoTrainingFight());
                    break;
                case TutorialBlock.Recycling:
                    StartCoroutine(TutoRecycling());
                    break;
                case TutorialBlock.ValidateGuest:
                    StartCoroutine(OpenValidateGuestWindow());
                    break;
            }
        }

        private IEnumerator TutoShopWithKamas()
        {
            // Each hint coroutine polls once per frame until the menu has finished opening, so the
            // highlights and tooltip anchors apply to the opened menu.
            while (!m_ui.hasFinishedOpening)
            {
                yield return null;
            }

            m_ui.HighlightShopButton(true);
            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_GOTO_SHOP),
                m_ui.GetShopButtonTransform(), new Vector2(0, 0.5f), new Vector2(0f, 0f));
        }

        private IEnumerator TutoFirstBooster()
        {
            while (!m_ui.hasFinishedOpening)
            {
                yield return null;
            }

            // Clicking the booster summary clears the hint through CleanMainTuto.
            m_ui.OnBoosterSummaryClick += CleanMainTuto;
            m_ui.HighlightBoostersButton(true);
            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_OPEN_YOUR_FIRST_BOOSTER),
                m_ui.GetBoostersButtonTransform(), new Vector2(0.5f, 1f), new Vector2(0f, 0f));
        }

        private IEnumerator TutoTrainingFight()
        {
            while (!m_ui.hasFinishedOpening)
            {
                yield return null;
            }

            m_ui.HighlightPlayButton(true);
        }

        private IEnumerator TutoRecycling()
        {
            while (!m_ui.hasFinishedOpening)
            {
                yield return null;
            }

            m_ui.OnCollectionClick += CleanMainTuto;
            m_ui.HighlightCollectionButton(true);
            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_RECYCLE_HIGHLIGHT),
                m_ui.GetCollectionButtonTransform(), new Vector2(1, 0.5f), new Vector2(0, 0));
        }

        /// <summary>
        /// Undoes all three highlights and the tooltip whatever hint was shown; quest events also
        /// call it. Removing handlers that were never added is harmless.
        /// </summary>
        private void CleanMainTuto()
        {
            m_ui.OnPlayClick -= CleanMainTuto;
            m_ui.OnCollectionClick -= CleanMainTuto;
            m_ui.OnShopClick -= CleanMainTuto;

            m_ui.HighlightPlayButton(false);
            m_ui.HighlightCollectionButton(false);
            m_ui.HighlightShopButton(false);

            TutoTooltipUI.CloseCurrent();
        }

        private void InitValidateGuest()
        {
            if (OmgMain.PlayerProfile.IsGuest)
            {
                m_validateGuest = new ValidateGuest();
                StartCoroutine(InitValidateGuestCoroutine());
            }
        }

        /// <summary>
        /// The validate-guest object is attached under the menu transform only after opening
        /// finishes.
        /// </summary>
        private IEnumerator InitValidateGuestCoroutine()
        {
            while (!m_ui.hasFinishedOpening)
            {
                yield return null;
            }
            m_validateGuest.Execute(m_ui.transform, m_ui.ValidateGuestPrefabPath);
        }

        /// <summary>
        /// Uses m_validateGuest without a null check; only the ValidateGuest branch starts this,
        /// and that branch needs IsGuest, which is also the condition under which InitValidateGuest
        /// creates the object.
        /// </summary>
        private IEnumerator OpenValidateGuestWindow()
        {
            while (!m_validateGuest.HasFinishedOpening)
            {
                yield return null;
            }
            m_validateGuest.OpenWindow();
            // The tutorial block is unlocked as soon as the window opens, not when it is closed.
            TutoHelper.UnlockTutoBlock(TutorialBlock.ValidateGuest);
        }

        private void LoadHaapiShop()
        {
            StartCoroutine(LoadHaapiShopCoroutine());
        }

        /// <summary>
        /// The shop loader is created only after the menu has opened.
        /// </summary>
        private IEnumerator LoadHaapiShopCoroutine()
        {
            while (!m_ui.hasFinishedOpening)
            {
                yield return null;
            }

            m_haapiShopLoader = new HaapiShopLoader(OnHaapiShopLoaded, OnHaapiShopLoadedError);
            m_haapiShopLoader.Run();
        }

        /// <summary>
        /// Load errors are ignored, and the menu then shows no special item.
        /// </summary>
        private void OnHaapiShopLoadedError()
        {
        }

        /// <summary>
        /// When the backoffice items contain the fixed article key, the special item is shown and
        /// the state listens for completed orders so it can refresh it.
        /// </summary>
        private void OnHaapiShopLoaded()
        {
            Article particularArticle;

            // manage the particular item
            if(OmgMain.PlayerProfile.HaapiShopManager.BackofficeShopItem.TryGetValue("com.pelnerix.krosmaga.starterpack1", out particularArticle))
            {
                m_ui.DisplaySpecialItem(particularArticle);
                // Listen to end of payment to refresh item
                OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete += RefreshShopArticle;
            }
        }

        /// <summary>
        /// Each completed order reloads the shop with a fresh loader whose error callback is null.
        /// The field is overwritten, so Terminate cancels this newest load.
        /// </summary>
        private void RefreshShopArticle(long orderId, Article article)
        {
            // close box after payment if popup was seen already
            m_haapiShopLoader = new HaapiShopLoader(CheckCloseSpecialItem, null, true);
            m_haapiShopLoader.Run();
        }

        /// <summary>
        /// Once a reload no longer lists the key, the state stops listening and closes the special
        /// item; while the key is still present, each later order triggers another reload.
        /// </summary>
        private void CheckCloseSpecialItem()
        {
            if (!OmgMain.PlayerProfile.HaapiShopManager.BackofficeShopItem.ContainsKey("com.pelnerix.krosmaga.starterpack1"))
            {
                OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete -= RefreshShopArticle;
                m_ui.CloseSpecialItem();
            }
        }

        /// <summary>
        /// Adventure and Play both go to MatchMakingState and differ only in the LastMainMenu value
        /// saved to the server.
        /// </summary>
        void onAdventureClick()
        {
            PlayerPreferences.LastMainMenu = MainMenuGameType.Adventure;
            PlayerPreferences.SaveOnServer(OmgMain.Connection);
            Goto<MatchMakingState>();
        }

        void onTournamentClick()
        {
            PlayerPreferences.LastMainMenu = MainMenuGameType.Shop;
            PlayerPreferences.SaveOnServer(OmgMain.Connection);
            Goto<TournamentState>();
        }

        void onPlayClick()
        {
            PlayerPreferences.LastMainMenu = MainMenuGameType.Play;
            PlayerPreferences.SaveOnServer(OmgMain.Connection);
            Goto<MatchMakingState>();
        }

        private void onCollectionClick()
        {
            PlayerPreferences.LastMainMenu = MainMenuGameType.Collection;
            PlayerPreferences.SaveOnServer(OmgMain.Connection);
            // Calls StateMachine.Goto directly to get the new state and record this state's type
            // as its previous menu.
            CardCollectionState cardCollectionState = StateMachine.Goto<CardCollectionState>();
            cardCollectionState.AddPreviousMenu(GetType());
        }

        private void onShopClick()
        {
            PlayerPreferences.LastMainMenu = MainMenuGameType.Shop;
            // The shop's open state is set to Booster before switching.
            ShopModel.ShopOpenState = ShopModel.State.Booster;
            Goto<ShopState>();
        }

        private void onKrosmicWheelDisplayed()
        {
            // Wheel handlers are added only when the wheel is shown, not in Enter.
            RegisterWheelEvents();
        }

        /// <summary>
        /// Without a token the wheel only shows a message. With one, the server command is sent,
        /// and the result comes back through OnWheelReward to OnRunWheelEvent, which runs the
        /// animation.
        /// </summary>
        private void onKrosmicWheelRun()
        {
            if (OmgMain.PlayerProfile.WheelTokens > 0)
            {
                OmgMain.PlayerProfileSynchroFrame.RunWheelCmd();
            }
            else
            {
                m_ui.KrosmicWheel.DisplayNotEnoughToken();
            }
        }

        private void OnRunWheelEvent(Reward reward)
        {
            m_ui.KrosmicWheel.Run(reward);
        }

        private void onBoosterSummaryClick()
        {
            Goto<ShopOpenBoosterState>();
        }

        /// <summary>
        /// The start and end of a quest reward display are paired: hints are cleared while it shows
        /// and chosen again once it is done.
        /// </summary>
        private void onQuestRewardDisplayStarted()
        {
            CleanMainTuto();
        }

        private void onQuestRewardDisplayFinished()
        {
            InitUiFromTutorialStep();
        }

        void OnQuestUpdateQuests(bool dailyResetAvailable)
        {
            m_ui.OnQuestUpdateQuests(dailyResetAvailable);
            // CheckQuests returns true if quests have been completed
            if (m_questManagerUI.CheckQuests())
            {
                CleanMainTuto();
            }
        }

        void OnValidateGuestClose()
        {
            m_validateGuest = null;
        }
    }
}
