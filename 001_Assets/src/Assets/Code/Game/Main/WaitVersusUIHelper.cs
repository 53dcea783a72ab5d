/*
 * Manages the screen shown while waiting for an opponent. Create loads it hidden and sets the
 * default searching text. Open fills in the player, god and game type, wires the cancel callback
 * and shows the screen. Close unwires the callback and hides it. WaitOpponent is true from Open
 * until Close.
 */
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    public class WaitVersusUIHelper
    {
        private WaitOpponentVersusUI m_waitVersusUI;

        private bool m_waitOpponent;

        public WaitVersusUIHelper()
        {
        }

        public WaitOpponentVersusUI ui { get { return m_waitVersusUI; } }

        public bool WaitOpponent { get { return m_waitOpponent; } }

        /// <summary>
        /// Game types for which the wait HUD is shown, checked with Contains in Open. For example,
        /// RANDOM_RANKED shows the HUD, and a type not listed hides it.
        /// </summary>
        static List<CreateGameCmd.Types.GameType> CancelableGameTypes = new List<CreateGameCmd.Types.GameType>{
            Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.FRIENDLY,
            Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.RANDOM_RANKED,
            Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.RANDOM_RANKED,
            Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.FRIENDLY,
            Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.FRIENDLY,
            Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.RANDOM_UNRANKED,
            Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.RANDOM_UNRANKED,
        };

        //Behaviour
        public IEnumerator Create()
        {
            //Load UI
            yield return UICreator.Instance.CreateUIAsync<WaitOpponentVersusUI>(ResourcesLoader.UIMenu.WaitOpponentVersusUI, UICreator.CanvasLevel.Standard);
            m_waitVersusUI = UICreator.Instance.GetUI<WaitOpponentVersusUI>(ResourcesLoader.UIMenu.WaitOpponentVersusUI);

            m_waitVersusUI.gameObject.SetActive(false);
            //Set non dynamic infos here

            m_waitVersusUI.SearchingText = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_PLAY_WAITING_OPPONENT);
        }

        public IEnumerator Open(CreateGameCmd.Types.GameType selectedGameType, Deck selectedDeck, Action onCancel)
        {
            // Open may run before Create has finished, so it polls once per frame until the UI
            // exists.
            while (m_waitVersusUI == null)
                yield return null;

            yield return m_waitVersusUI.setWaitInfo(OmgMain.PlayerProfile, selectedDeck.God, selectedGameType);
            m_waitVersusUI.OnWaitCancel = onCancel;
            m_waitVersusUI.CancelButtonInteractable = true;
            m_waitVersusUI.WaitHudVisible = CancelableGameTypes.Contains(selectedGameType);

            // A friendly game replaces the default searching text with the waiting-for-challenger
            // text.
            if (selectedGameType == Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.FRIENDLY)
                m_waitVersusUI.SearchingText = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.MATCHMAKING_WAITING_CHALLENGER);

            m_waitOpponent = true;
            m_waitVersusUI.Open();
        }

        public void Close()
        {
            // Works even if Create never ran, and the waiting flag is cleared in either case.
            if (m_waitVersusUI != null)
            {
                m_waitVersusUI.OnWaitCancel = null;
                m_waitVersusUI.Close();
            }
            m_waitOpponent = false;
        }

        public bool CancelButtonInteractable
        {
            set
            {
                // Has no effect until Create has assigned the UI.
                if (m_waitVersusUI != null)
                    m_waitVersusUI.CancelButtonInteractable = value;
            }
        }
    }
}
