/*
 * A single pedestal entry in the selection grid. It holds a toggle, a preview image and the
 * PedestalCustomisation it shows, and tells its owner whenever the toggle flips.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.bundle;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Custo
{
    using Assets.Code.Game.Datas.Customisation;

    public class Pedestal : MonoBehaviour
    {
        public Action<Pedestal> OnToggleChanged;

        [SerializeField]
        private Toggle m_toggle;

        [SerializeField]
        private Image m_emoteImage;

        private PedestalCustomisation m_pedestal;

        public Toggle Toggle
        {
            get
            {
                return m_toggle;
            }
        }

        public PedestalCustomisation PedestalCusto
        {
            get
            {
                return m_pedestal;
            }
        }

        /// <summary>
        /// The listener forwards both on and off changes and passes the entry itself, so the owner
        /// can read Toggle.isOn and PedestalCusto.
        /// </summary>
        private void Start()
        {
            m_toggle.onValueChanged.AddListener(delegate (bool value)
            {
                OnToggleChanged.SafeInvoke(this);
            });
        }

        /// <summary>
        /// The pedestal must not be null. Its preview sprite is loaded synchronously from
        /// "customisations", and a missing path clears the image.
        /// </summary>
        public void setInfo(PedestalCustomisation pedestal)
        {
            m_pedestal = pedestal;
            SpritePath spritePath = pedestal.previewSpritePath;
            if (spritePath == null)
            {
                m_emoteImage.sprite = null;
            }
            else
            {
                Sprite img = spritePath.LoadImmediate("customisations");
                m_emoteImage.sprite = img;
            }
        }
    }
}
