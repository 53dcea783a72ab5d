/*
 * Plays post-match reward screens one at a time. Quest updates, evolutive card changes and
 * unfreezing all call CheckQuests, which does nothing while a display runs, while frozen or before
 * the after-match tutorial step. Otherwise it starts the first pending display in priority order:
 * queued evolutive card rewards, then the first season reward, then succeeded and new quests. Each
 * display coroutine sets Running, raises OnDisplayStarted and OnDisplayFinished around its screens
 * and calls CheckQuests again at its end, so pending items play back to back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Quests;
using Assets.Code.Game.Extensions;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;

namespace Assets.Art.UI.NewUI.Code.Common
{
    public class QuestManagerUI : MonoBehaviourUI
    {
        #region Attributes

        private MainStateMachine m_mainStateMachine;

        private bool m_running;

        private bool m_freezed;

        /// <summary>
        /// Evolutive card changes received in a collection state, shown one per CheckQuests pass in
        /// arrival order.
        /// </summary>
        private readonly Queue<EvolutiveCardsModifications> m_evolutiveCardModifications = new Queue<EvolutiveCardsModifications>();

        #endregion

        #region Public Events

        public event Action OnDisplayStarted;

        public event Action OnDisplayFinished;

        #endregion

        #region Properties

        public bool Running {
            get { return m_running; }
        }

        /// <summary>
        /// Only the change from frozen to unfrozen triggers a check; setting the same value again
        /// does nothing.
        /// </summary>
        public bool Freezed
        {
            get { return m_freezed;}
            set
            {
                if (value == m_freezed)
                {
                    return;
                }

                m_freezed = value;
                if (!m_freezed)
                {
                    CheckQuests();
                }
            }
        }

        #endregion

        #region Private Methods

        [UsedImplicitly]
        private void Awake()
        {
            m_mainStateMachine = MainStateMachine.Instance;
            OmgMain.QuestManager.OnUpdateQuests += OnUpdateQuests;
            // Attaches to profiles loaded later and, if a profile already exists, to that one now,
            // since the card-update event lives on the profile.
            OmgMain.OnPlayerProfileLoaded += InitPlayerProfileListeners;
            if (OmgMain.PlayerProfile != null)
            {
                InitPlayerProfileListeners();
            }
        }

        private void InitPlayerProfileListeners()
        {
            OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate += OnEvolutiveCardCollectionUpdate;
        }

        private void OnEvolutiveCardCollectionUpdate(EvolutiveCardsModifications obj)
        {
            // use to display rewards after a fight
            if (m_mainStateMachine == null || !(m_mainStateMachine.CurrentState is BaseCollectionState))
            {
                // Changes arriving outside a collection state are dropped rather than queued.
                return;
            }
            m_evolutiveCardModifications.Enqueue(obj);
            CheckQuests();
        }

        private void OnUpdateQuests(bool dailyResetAvailable)
        {
            // No display starts in login, intro, fight or tutorial-menu states; a later
            // CheckQuests call reads the quest manager again.
            if (m_mainStateMachine == null
                || m_mainStateMachine.CurrentState is LoginState
                || m_mainStateMachine.CurrentState is IntroState
                || m_mainStateMachine.CurrentState is FightState
                || m_mainStateMachine.CurrentState is TutoMenuState)
            {
                return;
            }

            CheckQuests();
        }

        /// <summary>
        /// Returns true when it started a display coroutine, false when blocked or when nothing is
        /// pending.
        /// </summary>
        public bool CheckQuests()
        {
            if (m_running)
            {
                return false;
            }

            if(m_freezed)
            {
                return false;
            }

            // PlayerProfile must be loaded here, as it is read without a null test.
            if (!OmgMain.PlayerProfile.TutoStep.IsAfterMatchTutorial())
            {
                return false;
            }

            if (m_evolutiveCardModifications.Any())
            {
                StartCoroutine(DisplayEvolutiveCardRewards(m_evolutiveCardModifications.Dequeue()));
                return true;
            }
			
			if (OmgMain.PlayerProfile.SeasonsToReward.Any())
            {    
                StartCoroutine(DisplaySeasonRewardsCoroutine());
                return true;
            }

            PlayerQuest[] succeedQuests = OmgMain.QuestManager.GetSucceedPlayerQuests();
            PlayerQuest[] newQuests = OmgMain.QuestManager.GetNewPlayerQuests();
            if (succeedQuests.Any() || newQuests.Any())
            {
                Display(succeedQuests, newQuests);
                return true;
            }
            return false;
        }

        private void Display(PlayerQuest[] succeedQuests, PlayerQuest[] newQuests)
        {
            StartCoroutine(DisplayCoroutine(succeedQuests, newQuests));
        }

        private IEnumerator DisplaySeasonRewardsCoroutine()
        {
            m_running = true;
            OnDisplayStarted.SafeInvoke();
            // Shows only the first pending season in this run.
            if (OmgMain.PlayerProfile.SeasonsToReward.Count != 0)
            {
                yield return new SeasonRewardDisplay(OmgMain.PlayerProfile.SeasonsToReward[0]).Execute(null);
            }
            m_running = false;
            OnDisplayFinished.SafeInvoke();
            CheckQuests();
        }

        private IEnumerator DisplayCoroutine(PlayerQuest[] quests, PlayerQuest[] newQuests)
        {
            m_running = true;
            OnDisplayStarted.SafeInvoke();
            // Succeeded quests are shown before new quests, each step finishing before the next
            // starts.
            yield return DisplayQuests(quests, false);
            yield return DisplayNewQuests(newQuests);
            m_running = false;
            OnDisplayFinished.SafeInvoke();
            CheckQuests();
        }

        private IEnumerator DisplayEvolutiveCardRewards(EvolutiveCardsModifications modifications)
        {
            m_running = true;
            OnDisplayStarted.SafeInvoke();
            RewardDisplayHelper rewardDisplay = new RewardDisplayHelper();
            yield return rewardDisplay.Execute(RewardDisplayHelper.createEvolutiveCardGain(modifications), null, UICreator.CanvasLevel.Standard);
            m_running = false;
            OnDisplayFinished.SafeInvoke();
            CheckQuests();
        }

        /// <summary>
        /// Yields nothing for an empty array; otherwise waits for a QuestRewardDisplay built with
        /// the isTuto flag.
        /// </summary>
        public static IEnumerator DisplayQuests(PlayerQuest[] quests, bool isTuto)
        {
            if (quests.Length == 0)
            {
                yield break;
            }
            yield return new QuestRewardDisplay(quests, isTuto).Execute(null);
        }

        public static IEnumerator DisplayNewQuests(PlayerQuest[] newQuests)
        {
            if (newQuests.Length == 0)
            {
                yield break;
            }
            UICreator uiCreator = UICreator.Instance;
            // Waits for the async creation, then fetches the created instance by the same menu
            // key.
            yield return uiCreator.CreateUIAsync<QuestUI>(ResourcesLoader.UIMenu.EndGameQuests, UICreator.CanvasLevel.Top);
            QuestUI ui = uiCreator.GetUI<QuestUI>(ResourcesLoader.UIMenu.EndGameQuests);

            ui.setInfo(newQuests);

            yield return null;
            ui.Open();
            // Polls each frame until the quest UI reports Finished and then unloads it, so the
            // caller resumes only after the screen is gone.
            while (!ui.Finished)
            {
                yield return null;
            }
            uiCreator.UnloadUI(ui);
        }

        #endregion
    }
}
