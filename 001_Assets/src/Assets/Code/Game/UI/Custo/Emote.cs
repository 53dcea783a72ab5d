/*
 * Shows one chat emote as a toggleable image cell, passing each toggle change on through
 * OnToggleChanged with this cell. setInfo keeps the customisation for the owning grid to read back
 * and loads its preview sprite at once from the "customisations" bundle. CustoUI keeps that bundle
 * loaded while the grid is being filled.
 */
using Assets.Code.Game.Datas.Customisation;
using com.pelnerix.omg.bundle;
using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Custo {
	public class Emote : MonoBehaviour {
        [SerializeField]
        private Toggle m_toggle;
        [SerializeField]
        private Image m_emoteImage;

        private ChatEmoteCustomisation m_dialog;

        public Action<Emote> OnToggleChanged;

        public ChatEmoteCustomisation EmoteCusto {
            get { return m_dialog; }
        }

        public Toggle Toggle {
            get { return m_toggle; }
        }

        private void Start() {
            m_toggle.onValueChanged.AddListener(value => OnToggleChanged.SafeInvoke(this));
        }

        /// <summary>
        /// A missing preview path clears the image, so a reused cell does not keep the previous
        /// emote's sprite.
        /// </summary>
        public void setInfo(ChatEmoteCustomisation dialog) {
            m_dialog = dialog;

            SpritePath previewSpritePath = dialog.previewSpritePath;
            if (previewSpritePath == null) {
                m_emoteImage.sprite = null;
            }else {
                // Loads synchronously, so the "customisations" bundle must already be loaded when
                // setInfo is called.
                Sprite sprite = previewSpritePath.LoadImmediate("customisations");
                m_emoteImage.sprite = sprite;
            }
        }
    }
}
