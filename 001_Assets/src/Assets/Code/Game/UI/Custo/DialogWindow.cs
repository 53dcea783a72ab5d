/*
 * Builds the dialog and emote selection lists from pooled row instances and tracks which ones are
 * checked. setInfo grows the pools as needed and fills the first items. It disables padding cells
 * and hides surplus pooled rows, then rebuilds the selected lists. The m_isSettingInfos flag keeps
 * the toggle changes it causes from being reported. After that, every user toggle rebuilds the
 * matching selected list, updates the "selected / required" counter and raises
 * OnDialogsListChanged or OnEmotesListChanged.
 */
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Main;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using IOPath = System.IO.Path;

namespace Assets.Code.Game.UI.Custo {
	public class DialogWindow : CustoWindow {
        [SerializeField]
        [Header("Dialogs")]
        private Text m_dialogCountText;
        [SerializeField]
        private Dialog m_dialogPrefab;
        [SerializeField]
        private VerticalLayoutGroup m_dialogLayout;
        [SerializeField]
        private Text m_dialogTextEmpty;

        [SerializeField]
        [Header("Emotes")]
        private Text m_emoteCountText;
        [SerializeField]
        private Emote m_emotePrefab;
        [SerializeField]
        private GridLayoutGroup m_emoteLayout;
        [SerializeField]
        private Text m_emoteTextEmpty;

        [Header("Various")]
        [SerializeField]
        private Color m_wrongCountColor;



        /// <summary>
        /// True only during setInfo, so that toggle callbacks triggered by assigning isOn neither
        /// rebuild the lists nor raise events.
        /// </summary>
        private bool m_isSettingInfos;
        /// <summary>
        /// Pooled rows, reused across setInfo calls. Rows past the current count are kept but
        /// hidden and forced off.
        /// </summary>
        private List<Emote> m_emotes = new List<Emote>();
        private List<Dialog> m_dialogs = new List<Dialog>();

        private List<ChatEmoteCustomisation> m_emotesSelected = new List<ChatEmoteCustomisation>();
        private List<ChatDialogCustomisation> m_dialogsSelected = new List<ChatDialogCustomisation>();

        public Action<List<ChatDialogCustomisation>> OnDialogsListChanged;
        public Action<List<ChatEmoteCustomisation>> OnEmotesListChanged;

        public List<ChatEmoteCustomisation> EmotesSelected {
            get { return m_emotesSelected; }
        }
        public List<ChatDialogCustomisation> DialogsSelected {
            get { return m_dialogsSelected; }
        }

        /// <summary>
        /// The prefabs are hidden templates; instances cloned from them start inactive and are
        /// switched on in setInfo.
        /// </summary>
        private void Start() {
            m_emotePrefab.gameObject.SetActive(false);
            m_dialogPrefab.gameObject.SetActive(false);
        }


        /// <summary>
        /// Matches pooled rows to the given items by index and checks a row when its id is in the
        /// saved selection. Both selected lists are rebuilt before the flag is cleared.
        /// </summary>
        public void setInfo(List<ChatEmoteCustomisation> emotes, List<uint> selectedEmotes, List<ChatDialogCustomisation> dialogs, List<uint> selectedDialogs) {
            m_isSettingInfos = true;

            int emotesCount = 0;
            if (emotes.Count > 0) {
                // Rounds up to full grid rows. For example, 5 emotes with a constraintCount of 4
                // give ceil(1.25) × 4 = 8 cells, and the last 3 are blank, off and not
                // interactable.
                emotesCount = Mathf.CeilToInt(((float)emotes.Count) / m_emoteLayout.constraintCount) * m_emoteLayout.constraintCount;
            }

            m_emoteTextEmpty.gameObject.SetActive(emotesCount == 0);
            for (int i = 0; i < emotesCount; i++) {
                if (i >= m_emotes.Count) {
                    Emote emote = Instantiate(m_emotePrefab);
                    emote.OnToggleChanged += onToggleEmoteChanged;
                    emote.transform.SetParent(m_emoteLayout.transform, false);

                    m_emotes.Add(emote);
                }

                m_emotes[i].gameObject.SetActive(true);
                if (i < emotes.Count) {
                    m_emotes[i].setInfo(emotes[i]);

                    m_emotes[i].Toggle.interactable = true;
                    m_emotes[i].Toggle.isOn = selectedEmotes.Contains(emotes[i].Id.Value);
                } else {
                    m_emotes[i].Toggle.isOn = false;
                    m_emotes[i].Toggle.interactable = false;
                }
            }
            // Surplus pooled cells are turned off before being hidden, because
            // updateSelectedEmotes scans the whole pool, hidden cells included.
            for (int i = emotesCount; i < m_emotes.Count; i++) {
                m_emotes[i].Toggle.isOn = false;
                m_emotes[i].Toggle.interactable = false;
                m_emotes[i].gameObject.SetActive(false);
            }
            updateSelectedEmotes();

            int dialogCount = 0;
            if(dialogs.Count > 0) {
                // Pads the list to at least 7 rows: 3 dialogs give 7 rows, 4 of them blank and
                // disabled, while 10 dialogs give 10 rows.
                dialogCount = Mathf.Max(dialogs.Count, 7);
            }

            m_dialogTextEmpty.gameObject.SetActive(dialogCount == 0);
            for (int i = 0; i < dialogCount; i++) {
                if (i >= m_dialogs.Count) {
                    Dialog dialog = Instantiate(m_dialogPrefab);
                    dialog.OnToggleChanged += onToggleDialogChanged;
                    dialog.transform.SetParent(m_dialogLayout.transform, false);

                    m_dialogs.Add(dialog);
                }

                m_dialogs[i].gameObject.SetActive(true);
                if(i < dialogs.Count) {
                    m_dialogs[i].setInfo(dialogs[i]);

                    m_dialogs[i].Toggle.interactable = true;
                    m_dialogs[i].Toggle.isOn = selectedDialogs.Contains(dialogs[i].Id.Value);
                } else {
                    m_dialogs[i].Toggle.isOn = false;
                    m_dialogs[i].Toggle.interactable = false;
                }
            }

            for (int i = dialogCount; i < m_dialogs.Count; i++) {
                m_dialogs[i].gameObject.SetActive(false);

                m_dialogs[i].Toggle.isOn = false;
                m_dialogs[i].Toggle.interactable = false;
            }
            updateSelectedDialogs();

            m_isSettingInfos = false;
        }


        private void onToggleEmoteChanged(Emote emote) {
            if (m_isSettingInfos) {
                return;
            }

            updateSelectedEmotes();
            OnEmotesListChanged.SafeInvoke(m_emotesSelected);
        }

        private void onToggleDialogChanged(Dialog dialog) {
            if(m_isSettingInfos) {
                return;
            }

            updateSelectedDialogs();
            OnDialogsListChanged.SafeInvoke(m_dialogsSelected);
        }


        /// <summary>
        /// Blank and hidden cells may still hold an old customisation, but they are always off, so
        /// they never get into the list.
        /// </summary>
        private void updateSelectedEmotes() {
            m_emotesSelected.Clear();

            for (int i = 0; i < m_emotes.Count; i++) {
                if(m_emotes[i].Toggle.isOn) {
                    m_emotesSelected.Add(m_emotes[i].EmoteCusto);
                }
            }

            // Updated on every rebuild, so the counter follows both setInfo and each user toggle.
            m_emoteCountText.text = getCountString(m_emotesSelected.Count, CustomisationDictionary.EMOTES_COUNT);
        }

        private void updateSelectedDialogs() {
            m_dialogsSelected.Clear();

            for (int i = 0; i < m_dialogs.Count; i++) {
                if (m_dialogs[i].Toggle.isOn) {
                    m_dialogsSelected.Add(m_dialogs[i].DialogCusto);
                }
            }

            m_dialogCountText.text = getCountString(m_dialogsSelected.Count, CustomisationDictionary.DIALOGS_COUNT);
        }

        /// <summary>
        /// Returns rich text with the current count colored white when it equals max and colored
        /// m_wrongCountColor otherwise. For example, 3 of 5 gives "&lt;color=#…&gt;3&lt;/color&gt;
        /// / 5" in the wrong-count color.
        /// </summary>
        private string getCountString(int value, int max) {
            string color = ColorUtility.ToHtmlStringRGBA(value == max ? Color.white : m_wrongCountColor);

            return "<color=#" + color + ">" + value + "</color> / " + max;
        }
    }
}
