/*
 * Drives a two-sided tutorial dialog panel through animator triggers. Eca and Iop store a
 * localized line as pending text, then open the whole panel, the speaking side's character and
 * that side's speech bubble, closing the other side's bubble first. Each open/close helper keeps a
 * boolean flag and fires a trigger only when the requested state differs from it, so repeated
 * calls do nothing except send "NextText" to a bubble that is already open. Character and bubble
 * triggers are sent from coroutines, optionally after a delay. No method in this class calls
 * NextEcaDialog, NextIopDialog or the AnimOn* methods, so text reaches a bubble only when outside
 * code calls them.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections;
using System;

namespace Assets.Art.UI.NewUI.Code.Tuto
{
    public class GodDialogs : MonoBehaviour
    {
        [SerializeField]
        protected Text m_leftGodName;
        [SerializeField]
        protected Text m_leftGodText;

        [SerializeField]
        protected Text m_rightGodName;
        [SerializeField]
        protected Text m_rightGodText;

        [SerializeField]
        protected Animator m_animator;

        /// <summary>
        /// Text fetched by the latest Eca or Iop call. It stays here until NextEcaDialog or
        /// NextIopDialog copies it into a bubble, so the visible text changes when that caller
        /// decides rather than at once.
        /// </summary>
        private string m_nextDialog;

        [HideInInspector]
        public UnityEvent OnDialogLeft;

        [HideInInspector]
        public UnityEvent OnDialogRight;

        [HideInInspector]
        public UnityEvent OnDialogSwitch;

        [HideInInspector]
        public UnityEvent OnDialogClose;

        /// <summary>
        /// Record what the animator was last asked to do for each part, and the helpers compare
        /// against them to skip redundant triggers. They are set before the delayed coroutine
        /// fires, so they hold the requested state, not necessarily the visible one.
        /// </summary>
        private bool m_dialogsOpened;
        private bool m_ecaDialogOpened;
        private bool m_iopDialogOpened;
        private bool m_ecaOpened;
        private bool m_iopOpened;

        /// <summary>
        /// Seconds the new speaker's bubble waits when the other bubble had to close first, so the
        /// close trigger is sent before the open trigger.
        /// </summary>
        [SerializeField] protected float m_dialogDelay = 0.5f;

        public event Action onDialogOpened;
        public event Action onDialogOpenStart;

        private Animator Animator { get { return m_animator; } }

        private void Start()
        {
            // Name labels are filled once; later calls only change the spoken text.
            m_leftGodName.text = GameSingleton.GetText(i18nTextKey.TUTO_INTRO_ECA_GODNAME);
            m_rightGodName.text = GameSingleton.GetText(i18nTextKey.TUTO_INTRO_IOP_GODNAME);
        }

        public void AnimOnDialogOpenStart()
        {
            onDialogOpenStart.SafeInvoke();
        }

        public void AnimOnDialogOpened()
        {
            onDialogOpened.SafeInvoke();
        }

        public void NextEcaDialog()
        {
            // Copies the pending text into the left bubble. Calling it before any Eca or Iop call
            // sets the text to null.
            m_leftGodText.text = m_nextDialog;
        }

        public void NextIopDialog()
        {
            m_rightGodText.text = m_nextDialog;
        }

        /// <summary>
        /// Example: with Iop's bubble open, Eca(key) closes that bubble, opens the Eca character
        /// with no delay and opens Eca's bubble after m_dialogDelay (0.5 s by default). If Eca's
        /// bubble was already open it only gets "NextText", and the delay is 0. The Iop character
        /// is left open.
        /// </summary>
        public void Eca(i18nTextKey key)
        {
            m_nextDialog = GameSingleton.GetText(key);

            OpenDialogs(true);

            float delay = 0f;
            if (m_iopDialogOpened)
            {
                OpenIopDialog(false);
                delay = m_dialogDelay;
            }

            OpenEca(true);
            OpenEcaDialog(true, delay);
        }

        /// <summary>
        /// Mirror of Eca for the right side: it closes Eca's bubble if it is open, then opens the
        /// Iop character and bubble.
        /// </summary>
        public void Iop(i18nTextKey key)
        {
            m_nextDialog = GameSingleton.GetText(key);

            OpenDialogs(true);

            float delay = 0f;
            if (m_ecaDialogOpened)
            {
                OpenEcaDialog(false);
                delay = m_dialogDelay;
            }

            OpenIop(true);
            OpenIopDialog(true, delay);
        }

        public void CloseDialogs()
        {
            // The close event is raised before any flag changes. Then every part is closed, and
            // each helper sends a trigger only for parts that are currently open.
            OnDialogClose.SafeInvoke();
            OpenDialogs(false);
            OpenEcaDialog(false);
            OpenIopDialog(false);
            OpenEca(false);
            OpenIop(false);
        }

        private void OpenDialogs(bool open)
        {
            // Skipping when the state already matches keeps repeated Eca/Iop calls from re-sending
            // "DialogOpen".
            if (open == m_dialogsOpened)
            {
                return;
            }
            
            m_dialogsOpened = open;
            Animator.SetTrigger(m_dialogsOpened ? "DialogOpen" : "DialogClose");
        }

        private void OpenEcaDialog(bool open, float delay = 0f)
        {
            // A bubble that is already open is not reopened; "NextText" is sent at once instead.
            // OnDialogSwitch is raised on every open request, whether or not the state changed.
            if (m_ecaDialogOpened == open)
            {
                if (open)
                {
                    Animator.SetTrigger("NextText");
                }
            }
            else
            {
                m_ecaDialogOpened = open;
                StartCoroutine(OpenEcaDialogCoroutine(m_ecaDialogOpened, delay));
            }

            if (open)
            {
                OnDialogSwitch.SafeInvoke();
            }
        }

        private IEnumerator OpenEcaDialogCoroutine(bool open, float delay)
        {
            // The trigger is sent after this yield, so it is never set during the call that
            // started the coroutine.
            yield return new WaitForSeconds(delay);
            Animator.SetTrigger(open ? "DialogEcaOpen" : "DialogEcaClose");
        }

        private void OpenIopDialog(bool open, float delay = 0f)
        {
            // Same rules as OpenEcaDialog, applied to the right bubble.
            if (m_iopDialogOpened == open)
            {
                if (open)
                {
                    Animator.SetTrigger("NextText");
                }
            }
            else
            {
                m_iopDialogOpened = open;
                StartCoroutine(OpenIopDialogCoroutine(m_iopDialogOpened, delay));
            }

            if (open)
            {
                OnDialogSwitch.SafeInvoke();
            }
        }

        private IEnumerator OpenIopDialogCoroutine(bool open, float delay)
        {
            yield return new WaitForSeconds(delay);
            Animator.SetTrigger(open ? "DialogIopOpen" : "DialogIopClose");
        }

        private void OpenEca(bool open, float delay = 0f)
        {
            // OnDialogLeft is raised on both open and close, and only when the state actually
            // changes.
            if (m_ecaOpened == open)
            {
                return;
            }
            m_ecaOpened = open;
            OnDialogLeft.SafeInvoke();
            StartCoroutine(OpenEcaCoroutine(m_ecaOpened, delay));
        }

        private IEnumerator OpenEcaCoroutine(bool open, float delay)
        {
            yield return new WaitForSeconds(delay);
            Animator.SetTrigger(open ? "EcaOpen" : "EcaClose");
        }

        private void OpenIop(bool open, float delay = 0f)
        {
            // OnDialogRight follows the same rule as OnDialogLeft in OpenEca: it is raised on open
            // and close, only on a real change.
            if (m_iopOpened == open)
            {
                return;
            }
            m_iopOpened = open;
            OnDialogRight.SafeInvoke();
            StartCoroutine(OpenIopCoroutine(m_iopOpened, delay));
        }

        private IEnumerator OpenIopCoroutine(bool open, float delay)
        {
            yield return new WaitForSeconds(delay);
            Animator.SetTrigger(open ? "IopOpen" : "IopClose");
        }
    }
}
