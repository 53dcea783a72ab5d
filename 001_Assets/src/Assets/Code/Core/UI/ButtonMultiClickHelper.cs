/*
 * Fires an action only after a burst of clicks, by default three within 0.6 seconds measured from
 * the burst's first click.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Core.UI
{
    public class ButtonMultiClickHelper
    {
        private int m_countToActivate;
        private float m_durationBetweenClic;

        private int m_count;
        private float m_startTime;

        public ButtonMultiClickHelper(int countToActivate = 3, float durationBetweenClic = 0.6f)
        {
            m_countToActivate = countToActivate;
            m_durationBetweenClic = durationBetweenClic;
        }

        public void Click(Action action)
        {
            // Example with the defaults: clicks at 10.0, 10.3 and 10.5 give counts 1, 2 and 3
            // inside the window, so the third one invokes; a click at 10.7 restarts the count at
            // 1.
            ++m_count;
            if ((Time.realtimeSinceStartup - m_startTime) > m_durationBetweenClic)
            {
                m_startTime = Time.realtimeSinceStartup;
                m_count = 1;
                return;
            }
            if (m_count < m_countToActivate)
            {
                return;
            }

            action.SafeInvoke();
            m_count = 0;
        }
    }
}
