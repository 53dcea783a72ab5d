/*
 * Runs the customisation screen for one god, with two switchable windows: one for chat dialogs and
 * emotes, and one for the pedestal and trophy. refreshCustos loads the "customisations" asset
 * bundle on the game singleton, fills both windows and the 3D preview from the player's owned
 * items and saved choices, and only then subscribes to the windows' change events. Each later
 * change is written to a temporary slot map that is seeded from the saved selection, mirrored in
 * the preview and re-raised to listeners. Close validates that map and saves it to
 * PlayerPreferences. Leaving the dialog window and pressing Return are both blocked until the
 * exact number of dialogs and emotes is selected.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Custo {
	public class CustoUI : AnimatedMenu {
        [SerializeField]
        [Header("Toggles")]
        private Toggle m_dialogToggle;
        [SerializeField]
        private Toggle m_pedestalToggle;

        [SerializeField]
        [Header("Windows")]
        private DialogWindow m_dialogWindow;
        [SerializeField]
        private PedestalWindow m_pedestalWindow;

        [SerializeField]
        [Header("God Custo Preview")]
        private GodPedestalPreview m_godCustoPreview;

        /// <summary>
        /// Return is only acted on when checkDialogAndEmote passes.
        /// </summary>
        [SerializeField]
        [Header("Return")]
        private Button m_returnButton;

        /// <summary>
        /// Raised after the preview has been updated. The value is null when the pedestal slot was
        /// cleared.
        /// </summary>
        public event Action<Datas.Customisation.PedestalCustomisation> OnPedestalChanged;
        public event Action<Datas.Customisation.TrophyCustomisation> OnTrophyChanged;
        public event Action OnReturnClick;


        public Datas.Customisation.TrophyCustomisation SelectedTrophy {
            get { return m_pedestalWindow.SelectedTrophy; }
        }

        public Datas.Customisation.PedestalCustomisation SelectedPedestal {
            get { return m_pedestalWindow.SelectedPedestal; }
        }


        /// <summary>
        /// The window shown now. Start sets it to the dialog window, and setWindow uses it to skip
        /// re-opening a window that is already shown.
        /// </summary>
        private CustoWindow m_currentWindow;

        private God m_god;

        /// <summary>
        /// Set while OnWindowToggleChanged reverts the toggles itself, so the onValueChanged events
        /// those writes raise are ignored.
        /// </summary>
        private bool m_forcingWindowsToggle;

        /// <summary>
        /// Runs on GameSingleton rather than on this component, so it has to be stopped by hand
        /// when a new refresh starts or this object is destroyed.
        /// </summary>
        private Coroutine m_setInfoCoroutine;

        /// <summary>
        /// Pending slot-to-id choices not yet saved. It is null until the first edit after a load
        /// or a successful save. uint.MaxValue marks an empty slot.
        /// </summary>
        private Dictionary<CustomisationSlotType, uint> m_customisationSlotTemp;

        /// <summary>
        /// Starts on the dialog window: its toggle is on, it is active, and the pedestal window is
        /// hidden.
        /// </summary>
        private void Start() {
            m_returnButton.onClick.AddListener(OnReturnButtonClick);

            m_dialogToggle.isOn = true;
            m_dialogToggle.onValueChanged.AddListener((v) => OnWindowToggleChanged(v, m_dialogWindow));
            m_pedestalToggle.onValueChanged.AddListener((v) => OnWindowToggleChanged(v, m_pedestalWindow));

            m_pedestalWindow.gameObject.SetActive(false);
            m_dialogWindow.gameObject.SetActive(true);
            m_currentWindow = m_dialogWindow;
        }

        /// <summary>
        /// Saving happens on every close. If the slots are invalid, nothing is written and the
        /// pending map is kept.
        /// </summary>
        public override void Close() {
            base.Close();

            pushTempCustomisationSlotToPlayerPref();
        }

        /// <summary>
        /// The refresh coroutine belongs to GameSingleton, so it would outlive this object unless
        /// it is stopped here.
        /// </summary>
        private void OnDestroy() {
            if (m_setInfoCoroutine != null && GameSingleton.HasInstance) {
                GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
                m_setInfoCoroutine = null;
            }
        }

        /// <summary>
        /// Restarts the refresh for the given god. Any refresh still running is cancelled first, so
        /// only the latest request fills the windows and calls its OnFinished. A cancelled refresh
        /// never calls its own OnFinished.
        /// </summary>
        public void refreshCustos(God god, Action OnFinished) {
            if (m_setInfoCoroutine != null && GameSingleton.HasInstance) {
                GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
                m_setInfoCoroutine = null;
            }

            m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(RefreshCustoCoroutine(god, OnFinished));
        }

        /// <summary>
        /// Control waits for the bundle, because the windows and the preview load sprites from it
        /// immediately. Owned items of all four types and their saved selections are gathered. The
        /// windows are filled with their change events detached, and the preview is built before
        /// the events are attached again. The bundle is then unloaded, and OnFinished runs one
        /// frame later.
        /// </summary>
        private IEnumerator RefreshCustoCoroutine(God god, Action OnFinished) {
            AssetBundleLoadOperation assetBundleLoadOp = AssetBundleManager.LoadAssetBundle("customisations", true);

            while(!assetBundleLoadOp.isDone) {
                yield return null;
            }

            // Stored before any handler can run, because setTempCustomisationSlot seeds the
            // pending map from this god's saved selection.
            m_god = god;

            Main.PlayerProfile playerProfile = OmgMain.PlayerProfile;
            CustomisationDictionary custoDico = OmgMain.CustomisationDictionary;

            List<Datas.Customisation.PedestalCustomisation> pedestals = new List<Datas.Customisation.PedestalCustomisation>();
            foreach(CustomisationId custoId in playerProfile.GetCustomisations(god, CustomisationType.Pedestal, true)) {
                pedestals.Add(custoDico.GetPedestal(custoId.Value));
            }

            uint selectedPedestal = PlayerPreferences.GetSelectedCusto(god, CustomisationSlotType.Pedestal);

            List<Datas.Customisation.TrophyCustomisation> trophies = new List<Datas.Customisation.TrophyCustomisation>();
            foreach(CustomisationId custoId in playerProfile.GetCustomisations(god, CustomisationType.Trophy, true)) {
                trophies.Add(custoDico.GetTrophy(custoId.Value));
            }

            uint selectedTrophy = PlayerPreferences.GetSelectedCusto(god, CustomisationSlotType.Trophy);


            List<Datas.Customisation.ChatDialogCustomisation> chatDialogs = new List<Datas.Customisation.ChatDialogCustomisation>();
            foreach (CustomisationId custoId in playerProfile.GetCustomisations(god, CustomisationType.ChatDialog, true)) {
                chatDialogs.Add(custoDico.GetChatDialog(custoId.Value));
            }

            List<uint> selectedChatDialogs = PlayerPreferences.GetSelectedDialogsCustos(god);

            List<Datas.Customisation.ChatEmoteCustomisation> chatEmotes = new List<Datas.Customisation.ChatEmoteCustomisation>();
            foreach (CustomisationId custoId in playerProfile.GetCustomisations(god, CustomisationType.ChatEmote, true)) {
                chatEmotes.Add(custoDico.GetChatEmote(custoId.Value));
            }

            List<uint> selectedChatEmotes = PlayerPreferences.GetSelectedEmotesCustos(god);

            // Detaching first keeps setInfo from writing pending slots or raising events while the
            // saved state is only being shown. It also makes sure that repeated refreshes never
            // subscribe the same handler twice.
            m_pedestalWindow.OnPedestalSelected -= OnPedestalElementChanged;
            m_pedestalWindow.OnTrophySelected -= OnTrophyElementChanged;
            m_dialogWindow.OnDialogsListChanged -= OnDialogsListChanged;
            m_dialogWindow.OnEmotesListChanged -= OnEmotesListChanged;

            m_pedestalWindow.setInfo(pedestals, selectedPedestal, trophies, selectedTrophy);
            m_dialogWindow.setInfo(chatEmotes, selectedChatEmotes, chatDialogs, selectedChatDialogs);
            yield return m_godCustoPreview.setInfosCoroutine(god, m_pedestalWindow.SelectedPedestal, m_pedestalWindow.SelectedTrophy, null);

            m_pedestalWindow.OnPedestalSelected += OnPedestalElementChanged;
            m_pedestalWindow.OnTrophySelected += OnTrophyElementChanged;
            m_dialogWindow.OnDialogsListChanged += OnDialogsListChanged;
            m_dialogWindow.OnEmotesListChanged += OnEmotesListChanged;


            // Comes after the preview coroutine has finished, so every sprite has been loaded
            // while the bundle was still open.
            AssetBundleManager.UnloadAssetBundle("customisations", false, true);

            // Cleared before OnFinished, so a refresh requested from that callback is not treated
            // as still running.
            m_setInfoCoroutine = null;

            yield return null;

            OnFinished.SafeInvoke();
        }


        /// <summary>
        /// Cross-fades: the old window fades out over 0.2 s at once, and the new one fades in over
        /// 0.2 s after a 0.1 s delay.
        /// </summary>
        private void setWindow(CustoWindow window) {
            if (m_currentWindow == window) {
                return;
            }

            m_currentWindow.Close(0.2f, 0);
            window.Open(0.2f, 0.1f);
            m_currentWindow = window;
        }

        #region Pedestal
        private void OnPedestalElementChanged(Datas.Customisation.PedestalCustomisation pedestal) {
            setTempCustomisationSlot(CustomisationSlotType.Pedestal, pedestal == null ? uint.MaxValue : pedestal.Id.Value);
            m_godCustoPreview.updatePedestal(pedestal);

            OnPedestalChanged.SafeInvoke(pedestal);
        }
        #endregion
        #region Trophy
        private void OnTrophyElementChanged(Datas.Customisation.TrophyCustomisation trophy) {
            setTempCustomisationSlot(CustomisationSlotType.Trophy, trophy == null ? uint.MaxValue : trophy.Id.Value);
            m_godCustoPreview.updateTrophy(trophy);

            OnTrophyChanged.SafeInvoke(trophy);
        }
        #endregion
        #region Dialogs / Emotes
        /// <summary>
        /// Copies the selected dialogs in list order onto DIALOG_SLOTS. Slots past the end of the
        /// list are set to uint.MaxValue, and dialogs beyond the number of slots are dropped. For
        /// example, with four slots and two dialogs, slots one and two get the dialogs' ids and
        /// slots three and four are emptied.
        /// </summary>
        private void OnDialogsListChanged(List<Datas.Customisation.ChatDialogCustomisation> dialogs) {
            int count = 0;
            foreach(CustomisationSlotType slotType in CustomisationDictionary.DIALOG_SLOTS) {
                if (count >= dialogs.Count) {
                    setTempCustomisationSlot(slotType, uint.MaxValue);
                }else {
                    Datas.Customisation.ChatDialogCustomisation dialog = dialogs[count];

                    setTempCustomisationSlot(slotType, dialog.Id.Value);
                }

                count++;
            }
        }
        /// <summary>
        /// Same mapping as OnDialogsListChanged, applied to EMOTE_SLOTS.
        /// </summary>
        private void OnEmotesListChanged(List<Datas.Customisation.ChatEmoteCustomisation> emotes) {
            int count = 0;
            foreach (CustomisationSlotType slotType in CustomisationDictionary.EMOTE_SLOTS) {
                if (count >= emotes.Count) {
                    setTempCustomisationSlot(slotType, uint.MaxValue);
                }else {
                    Datas.Customisation.ChatEmoteCustomisation dialog = emotes[count];

                    setTempCustomisationSlot(slotType, dialog.Id.Value);
                }

                count++;
            }
        }
        #endregion


        private void OnReturnButtonClick() {
            if (!checkDialogAndEmote()) {
                return;
            }
            
            OnReturnClick.SafeInvoke();
        }

        /// <summary>
        /// A switch between toggles raises one event for the toggle turned off and one for the
        /// toggle turned on; only the "on" event for a window that is not shown yet is handled.
        /// </summary>
        private void OnWindowToggleChanged(bool value, CustoWindow window) {
            if(m_forcingWindowsToggle) {
                return;
            }

            if(!value || m_currentWindow == window) {
                return;
            }

            if(!checkDialogAndEmote()) {
                m_forcingWindowsToggle = true;

                // Restores the toggle of the window being left: the target's toggle goes off and
                // the other goes on. The guard flag stops these writes from re-entering this
                // method.
                m_dialogToggle.isOn = window != m_dialogWindow;
                m_pedestalToggle.isOn = window != m_pedestalWindow;

                m_forcingWindowsToggle = false;
                return;
            }

            setWindow(window);
        }

        /// <summary>
        /// Requires exactly DIALOGS_COUNT dialogs and then exactly EMOTES_COUNT emotes, so too many
        /// is refused as well as too few. The first failing check shows an alert with an OK button
        /// that closes it and returns false.
        /// </summary>
        private bool checkDialogAndEmote() {
            int dialCount = CustomisationDictionary.DIALOGS_COUNT;
            if (m_dialogWindow.DialogsSelected.Count != dialCount) {
                PopupInfoUI popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.CUSTO_WARNING_TITLE_DIAL_COUNT),
                                                                GameSingleton.GetText(i18nTextKey.CUSTO_WARNING_NOT_ENOUGHT_DIALS, dialCount),
                                                                GameSingleton.GetText(i18nTextKey.OK),
                                                                true);
                popup.setOnOkAction(() => popup.Close());
                return false;
            }

            int emoCount = CustomisationDictionary.EMOTES_COUNT;
            if (m_dialogWindow.EmotesSelected.Count != emoCount) {
                PopupInfoUI popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.CUSTO_WARNING_TITLE_DIAL_COUNT),
                                                                GameSingleton.GetText(i18nTextKey.CUSTO_WARNING_NOT_ENOUGHT_EMOTES, emoCount),
                                                                GameSingleton.GetText(i18nTextKey.OK),
                                                                true);
                popup.setOnOkAction(() => popup.Close());
                return false;
            }

            return true;
        }

        /// <summary>
        /// The first edit copies all of the god's saved slots, so slots the player never touches
        /// keep their values. The validity check then sees a complete set.
        /// </summary>
        private void setTempCustomisationSlot(CustomisationSlotType type, uint custoId) {
            if (m_customisationSlotTemp == null) {
                m_customisationSlotTemp = new Dictionary<CustomisationSlotType, uint>(PlayerPreferences.GetSelectedCustos(m_god));
            }

            m_customisationSlotTemp[type] = custoId;
        }

        /// <summary>
        /// Writes every pending slot only when CheckSlotsValidity returns Valid. Afterwards the map
        /// is dropped, so the next edit reseeds it from the freshly saved values. On any other
        /// result, only a warning is logged.
        /// </summary>
        private void pushTempCustomisationSlotToPlayerPref() {
            if(m_customisationSlotTemp == null) {
                return;
            }

            CustomisationDictionary.SlotsValidity validity = OmgMain.CustomisationDictionary.CheckSlotsValidity(m_customisationSlotTemp);
            if(validity != CustomisationDictionary.SlotsValidity.Valid) {
                UnityEngine.Debug.LogWarning("[CustoUI] Can't save custo slots : " + validity);
            } else {
                foreach(KeyValuePair<CustomisationSlotType, uint> pair in m_customisationSlotTemp) {
                    PlayerPreferences.SetSelectedCusto(m_god, pair.Key, pair.Value);
                }

                m_customisationSlotTemp.Clear();
                m_customisationSlotTemp = null;

                UnityEngine.Debug.Log("[CustoUI] Selected customisations successfully saved");
            }
        }
    }
}
