/*
 * A single trophy entry in the selection grid, holding a toggle, an image and the
 * TrophyCustomisation it stands for.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Custo
{
    using Assets.Code.Game.Datas.Customisation;

    public class Trophy : MonoBehaviour
    {
        public Action<Trophy> OnToggleChanged;

        [SerializeField]
        private Toggle m_toggle;

        [SerializeField]
        private Image m_emoteImage;

        private TrophyCustomisation m_trophy;


        public Toggle Toggle
        {
            get
            {
                return m_toggle;
            }
        }

        public TrophyCustomisation TrophyCusto
        {
            get
            {
                return m_trophy;
            }
        }

        /// <summary>
        /// Every value change, on or off, is forwarded together with the entry itself. Changes made
        /// before Start are not forwarded.
        /// </summary>
        private void Start()
        {
            m_toggle.onValueChanged.AddListener(delegate (bool v)
            {
                OnToggleChanged.SafeInvoke(this);
            });
        }

        /// <summary>
        /// Only stores the trophy; the image is not changed here.
        /// </summary>
        public void setInfo(TrophyCustomisation trophy)
        {
            m_trophy = trophy;
        }
    }
}
