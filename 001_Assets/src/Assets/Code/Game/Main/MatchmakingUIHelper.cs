/*
 * Owns the deck-selection MatchmakingUI and a customisation panel for any state that implements
 * IDeckSelectionState. CreateUI loads the UI, fills the god and deck lists, loads the
 * customisation bundle and waits for the assets. It then calls the state's Initialize, registers
 * its own handlers and the state's handlers, subscribes to profile updates and opens the UI.
 * Terminate undoes these steps: it unsubscribes, closes and destroys the panel, closes the
 * selection UI through the state and unloads the bundle. The panel is created on first use. Two
 * flags track whether it is open and whether a trophy or pedestal change must be copied to the
 * preview before it closes.
 */
using Assets.Code.Game.UI.Custo;
using System;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    public class MatchmakingUIHelper
    {
        private IDeckSelectionState m_state;
        private MatchmakingUI m_deckSelectionUI;
        private CustoUI m_custoUI;

        private bool m_custoUIOpen;
        private bool m_needUpdateDeckselectionCusto;

        public MatchmakingUI UI { get { return m_deckSelectionUI; } }

        public IEnumerator CreateUI(IDeckSelectionState state)
        {
            m_state = state;
            UICreator uiCreator = UICreator.Instance;

            //Load MatchmakingUI
            yield return uiCreator.CreateUIAsync<MatchmakingUI>(ResourcesLoader.UIMenu.MatchmakingUI, UICreator.CanvasLevel.Standard);
            m_deckSelectionUI = uiCreator.GetUI<MatchmakingUI>(ResourcesLoader.UIMenu.MatchmakingUI);
            m_deckSelectionUI.SetDecksProviders(OmgMain.PlayerProfile);
            m_deckSelectionUI.RefreshGodList();
            m_deckSelectionUI.RefreshDeckList();
            //Load CustoUI
            yield return uiCreator.LoadUIBundle(ResourcesLoader.UIMenu.CustoUI);
            //Wait for the UI
            yield return new WaitUIAssetLoadedRoutine().Execute(m_deckSelectionUI.gameObject);

            // Runs only after the assets have loaded, so the state's texts, game type and rank are
            // applied to a ready UI before any events are wired.
            m_state.Initialize(m_deckSelectionUI);
            RegisterUIEvents();

            // These profile events keep the lists current while the screen is up. Terminate must
            // remove exactly these handlers.
            OmgMain.PlayerProfile.OnDeckListUpdate += updateDeckList;
            OmgMain.PlayerProfile.OnGodDecksUnlockedUpdate += updateGodDecksUnlocked;
            // A god-unlock update and a playable-god update both rebuild the god list.
            OmgMain.PlayerProfile.OnPlayableGodUpdate += updateGodDecksUnlocked;
            OmgMain.PlayerProfile.OnCustomisationUpdate += updateCustomisations;

            yield return null;
            m_deckSelectionUI.Open();
        }

        public IEnumerator Terminate(bool transition)
        {
            OmgMain.PlayerProfile.OnDeckListUpdate -= updateDeckList;
            OmgMain.PlayerProfile.OnGodDecksUnlockedUpdate -= updateGodDecksUnlocked;
            OmgMain.PlayerProfile.OnPlayableGodUpdate -= updateGodDecksUnlocked;
            OmgMain.PlayerProfile.OnCustomisationUpdate -= updateCustomisations;
            UnregisterUIEvents();

            // The panel exists only if it was opened at least once.
            if (m_custoUI != null)
            {
                yield return m_custoUI.CloseCoroutine();
                UnityEngine.Object.Destroy(m_custoUI.gameObject);
            }

            if (m_deckSelectionUI != null)
            {
                yield return m_state.CloseUI(m_deckSelectionUI, transition);
                m_deckSelectionUI = null;
            }

            // Unloads the bundle that CreateUI loaded.
            UICreator.Instance.UnloadUIBundle(ResourcesLoader.UIMenu.CustoUI);
        }

        private void RegisterUIEvents()
        {
            m_deckSelectionUI.OnCreateDeckClick += onDeckCreateClick;
            m_deckSelectionUI.OnEditDeckClick += onDeckEditClick;
            m_deckSelectionUI.OnDeleteDeck += onRemoveDeck;
            m_deckSelectionUI.OnUnlockGod += onGodUnlockRequest;
            m_deckSelectionUI.OnCustoClick += onCustoClick;

            m_state.RegisterMatchmakingUIEvent(m_deckSelectionUI);
        }

        private void UnregisterUIEvents()
        {
            // Returns early when the UI was never assigned or was already cleared.
            if (m_deckSelectionUI == null)
                return;
            m_deckSelectionUI.OnCreateDeckClick -= onDeckCreateClick;
            m_deckSelectionUI.OnEditDeckClick -= onDeckEditClick;
            m_deckSelectionUI.OnDeleteDeck -= onRemoveDeck;
            m_deckSelectionUI.OnUnlockGod -= onGodUnlockRequest;
            m_deckSelectionUI.OnCustoClick -= onCustoClick;

            m_state.UnregisterMatchmakingUIEvent(m_deckSelectionUI);
        }

        //UI event handling

        private void onDeckCreateClick()
        {
            // Starts a new custom deck with an empty name for the currently selected god, then
            // hands editing to deck building.
            OmgMain.PlayerProfile.EditDeck = Deck.Custom(m_deckSelectionUI.God, String.Empty);
            m_state.GotoDeckBuildingState();
        }

        private void onDeckEditClick(Deck d)
        {
            OmgMain.PlayerProfile.EditDeck = d;
            m_state.GotoDeckBuildingState();
        }


        private void updateDeckList()
        {
            m_deckSelectionUI.RefreshDeckList();
        }

        private void updateGodDecksUnlocked(com.pelnerix.omg.data.God god)
        {
            m_deckSelectionUI.RefreshGodList();
        }

        private void onRemoveDeck(Deck d)
        {
            // While a removal waits for the refreshed deck list, further deletes are ignored. The
            // flag is set only after the command is sent.
            if (m_deckSelectionUI.WaitForDeckList)
                return;
            OmgMain.PlayerProfileSynchroFrame.removeDeckCmd(d);
            m_deckSelectionUI.WaitForDeckList = true;
        }

        private void onGodUnlockRequest(Deck d)
        {
            m_state.UnlockGod(d);
        }

        private void updateCustomisations()
        {
            // Refreshes only while the panel is open. A null callback means no loading handler
            // runs afterwards.
            if (m_custoUI != null && m_custoUIOpen)
            {
                m_custoUI.refreshCustos(m_deckSelectionUI.God, null);
            }
        }

        private void onCustoClick()
        {
            // Ignores the click while the panel is already open.
            if (m_custoUIOpen)
                return;
            // First use only: the panel is created once, parented to the UI canvas and kept
            // inactive. The open and close-complete handlers are subscribed this one time.
            if (m_custoUI == null)
            {
                m_custoUI = UICreator.Instance.CreateUIImmediate<CustoUI>(ResourcesLoader.UIMenu.CustoUI);
                m_custoUI.transform.SetParent(GameSingleton.Instance.CanvasUI.transform, false);
                m_custoUI.gameObject.SetActive(false);

                m_custoUI.OnOpen += OnCustoUIOpen;
                m_custoUI.OnCloseComplete += OnCustoUICloseComplete;
            }
            // The screen stays blocked until refreshCustos finishes; OnCustoUILoadingComplete then
            // unblocks it and opens the panel.
            UICreator.Instance.BlockScreen(true, m_custoUI.gameObject);
            m_custoUI.refreshCustos(m_deckSelectionUI.God, OnCustoUILoadingComplete);
            // These handlers are added on each open and removed in onCustoReturnClick, so they
            // never stack.
            m_custoUI.OnReturnClick += onCustoReturnClick;
            m_custoUI.OnTrophyChanged += OnTrophyChanged;
            m_custoUI.OnPedestalChanged += OnPedestalSelected;
            m_custoUIOpen = true;
            m_needUpdateDeckselectionCusto = false;
        }

        private void onCustoReturnClick()
        {
            if (!m_custoUIOpen)
                return;
            m_custoUI.OnReturnClick -= onCustoReturnClick;
            m_custoUI.OnTrophyChanged -= OnTrophyChanged;
            m_custoUI.OnPedestalChanged -= OnPedestalSelected;
            // After a change, the preview is reloaded under a block and the panel closes in
            // OnDeckSelectionCustoLoadingComplete. Without a change, it closes at once.
            if (m_needUpdateDeckselectionCusto)
            {
                UICreator.Instance.BlockScreen(true, m_deckSelectionUI.gameObject);
                m_deckSelectionUI.GodCustoPreview.setInfo(m_custoUI.SelectedPedestal, m_custoUI.SelectedTrophy, OnDeckSelectionCustoLoadingComplete);
            }
            else
            {
                m_custoUI.Close();
            }
            m_custoUIOpen = false;
            m_needUpdateDeckselectionCusto = false;
        }

        private void OnPedestalSelected(Assets.Code.Game.Datas.Customisation.PedestalCustomisation pedestal)
        {
            m_needUpdateDeckselectionCusto = true;
        }

        private void OnTrophyChanged(Assets.Code.Game.Datas.Customisation.TrophyCustomisation trophy)
        {
            m_needUpdateDeckselectionCusto = true;
        }

        /// <summary>
        /// Hides the preview while the panel is shown and shows it again once the panel has
        /// finished closing.
        /// </summary>
        private void OnCustoUIOpen()
        {
            if (m_deckSelectionUI != null)
                m_deckSelectionUI.GodCustoPreview.gameObject.SetActive(false);
        }
        private void OnCustoUICloseComplete()
        {
            if (m_deckSelectionUI != null)
                m_deckSelectionUI.GodCustoPreview.gameObject.SetActive(true);
        }

        private void OnCustoUILoadingComplete()
        {
            UICreator.Instance.BlockScreen(false, m_custoUI.gameObject);
            m_custoUI.Open();
        }

        private void OnDeckSelectionCustoLoadingComplete()
        {
            UICreator.Instance.BlockScreen(false, m_deckSelectionUI.gameObject);
            m_custoUI.Close();
        }
    }
}
