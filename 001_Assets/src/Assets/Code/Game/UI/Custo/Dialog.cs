/*
 * Shows one chat dialog as a text row with a toggle. Each change of the toggle, including one made
 * from code, is passed on through OnToggleChanged with this row, and the owning list then reads
 * Toggle.isOn and DialogCusto.
 */
using Assets.Code.Game.Datas.Customisation;
using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Custo {
	public class Dialog : MonoBehaviour {
        [SerializeField]
        private Text m_text;
        [SerializeField]
        private Toggle m_toggle;

        public Action<Dialog> OnToggleChanged;

        private ChatDialogCustomisation m_dialog;

        public ChatDialogCustomisation DialogCusto {
            get { return m_dialog; }
        }

        public Toggle Toggle {
            get { return m_toggle; }
        }

        private void Start() {
            m_toggle.onValueChanged.AddListener(value => OnToggleChanged.SafeInvoke(this));
        }
        
        /// <summary>
        /// The row keeps the customisation it displays, so the owning list can turn checked toggles
        /// back into customisations.
        /// </summary>
        public void setInfo(ChatDialogCustomisation dialog) {
            m_dialog = dialog;

            m_text.text = dialog.GetDisplayText(null);
        }
    }
}
