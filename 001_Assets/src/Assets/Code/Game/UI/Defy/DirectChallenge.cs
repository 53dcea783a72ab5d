/*
 * Relays direct-challenge requests between one attached DirectChallengeUI and the game's
 * subscribers. Requests and cancellations coming from the UI are raised again as this class's
 * events. Incoming challenges, cancellations and the active flag are passed down to the UI when
 * one is attached, and are ignored otherwise.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Game.UI.Defy
{
    public class DirectChallenge
    {
        public event Action<string> OnChallengeRequested;

        public event Action<string> OnCancelChallengeRequested;

        /// <summary>
        /// Kept so that a UI attached later starts in the current active state.
        /// </summary>
        private bool m_active;
        private DirectChallengeUI m_ui;

        public void AddUI(DirectChallengeUI ui)
        {
            // Attaching another UI replaces the reference without unsubscribing the old one, so
            // both keep relaying requests; the same UI attached again relays once.
            m_ui = ui;
            // Removing the handlers before adding them stops the same handler from being
            // subscribed twice.
            m_ui.OnChallengeRequested -= ChallengeRequested;
            m_ui.OnCancelChallengeRequested -= CancelChallengeRequested;

            m_ui.OnChallengeRequested += ChallengeRequested;
            m_ui.OnCancelChallengeRequested += CancelChallengeRequested;

            m_ui.Active(m_active);
        }
        public void CancelChallengeWith(string userName)
        {
            if (m_ui != null)
            {
                m_ui.CancelChallengeWith(userName);
            }
        }

        /// <summary>
        /// Yields the UI's own routine, so the caller waits until it ends. With no UI attached the
        /// routine ends at once.
        /// </summary>
        public IEnumerator ChallengeReceived(string userName, Action<string> a, Action<string> r)
        {
            if (m_ui != null)
            {
                yield return m_ui.ChallengeReceived(userName, a, r);
            }
        }

        public void Active(bool allowChallengeUI)
        {
            m_active = allowChallengeUI;
            if (m_ui != null)
            {
                m_ui.Active(m_active);
            }
        }


        private void ChallengeRequested(string name)
        {
            OnChallengeRequested.SafeInvoke(name);
        }

        private void CancelChallengeRequested(string name)
        {
            OnCancelChallengeRequested.SafeInvoke(name);
        }
    }
}
