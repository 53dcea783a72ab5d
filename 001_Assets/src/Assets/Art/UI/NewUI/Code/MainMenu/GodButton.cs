/*
 * A god or preset-deck tile that shows one of several looks depending on its state, loads its
 * picture from the shared asset dictionary and plays a two-step unlock effect. setState redraws at
 * once unless an unlock is waiting. In that case validateUnlock lets the waiting effect run on,
 * spawns the final effect, draws the latest state and raises OnValidateGodFinished 1.5 s later.
 * Selection lives in the inner animated toggle, whose real changes are forwarded through
 * OnValueChanged.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.MainMenu
{
	public class GodButton : MonoBehaviour, IAssetBundleLoaderUI
	{
		public enum Mode
		{
			God,
			DeckPreco
		}

        public enum State
        {
            NONE,
            PLAYABLE,
            UNLOCKABLE,
            WAITUNLOCK,
            LOCKED
        }

        [SerializeField]
		private ToggleAnimated m_enableToggleAnimated;

		[SerializeField]
		private Button m_disableButton;

		[SerializeField]
		private Image m_godPicto;

        [SerializeField]
        private GameObject m_unlockWaitFXPrefab;

        [SerializeField]
        private GameObject m_unlockFXPrefab;

		[SerializeField]
		private Material m_grayscaleMaterial;

		/// <summary>
		/// Chooses the picture that setInfo loads: DeckPreco loads the deck-selection asset and God
		/// loads the god-selection one.
		/// </summary>
		[SerializeField]
		[Header("Mode")]
		private Mode m_mode;

		[SerializeField]
		[Header("Anim")]
		private RectTransform m_scaleDummy;

		/// <summary>
		/// Started on GameSingleton rather than on this component, so it outlives this object
		/// unless stopped. Non-null means the picture is still loading.
		/// </summary>
		private Coroutine m_setInfoCoroutine;

		private com.pelnerix.omg.data.God m_god;

        private State m_state;

        private GameObject m_runningUnlockFx;

        /// <summary>
        /// True while the waiting unlock effect runs. During that time setState only records the
        /// state, and the redraw is left to delayFxUnlock.
        /// </summary>
        private bool m_waitUnlockValidation;

        public Action<bool> OnValueChanged;

		public event Action OnValidateGodFinished;

		public State CurrentState => m_state;

		public bool Selected
		{
			get
			{
				return m_enableToggleAnimated.isOn;
			}
			set
			{
				m_enableToggleAnimated.isOn = value;
			}
		}

		public bool HighlightedToFocus
		{
			set
			{
				m_enableToggleAnimated.animator.SetBool("HighlightedToFocus",value);
				m_enableToggleAnimated.UpdateAnimatorState();
			}
		}

		public com.pelnerix.omg.data.God God => m_god;

		public ToggleGroup ToggleGroup
		{
			set
			{
				m_enableToggleAnimated.group = value;
			}
		}

		public RectTransform ScaleDummy => m_scaleDummy;

        public bool IsLoadingAssets()
        {
            return m_setInfoCoroutine != null;
        }

		private void Start()
		{
			setState(m_state);
			m_enableToggleAnimated.OnToggleReallyChanged.AddListener(delegate(bool b)
			{
				OnValueChanged.SafeInvoke(b);
			});
		}

		/// <summary>
		/// The picture load runs on GameSingleton, so without this it would keep going after the
		/// tile is gone and then write to its destroyed image.
		/// </summary>
		private void OnDestroy()
		{
			if (m_setInfoCoroutine != null)
			{
				GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
			}
		}

		public void setState(State state, bool force = false)
		{
			// Setting the current state again does nothing: there is no redraw and no extra
			// effect.
			if (state == m_state)
			{
				return;
			}
			m_state = state;
            if (!m_waitUnlockValidation)
            {
                updateGraphic();
            }
		}

        private void updateGraphic()
        {
            // NONE has no case and leaves the objects as they are. PLAYABLE and UNLOCKABLE look
            // the same here.
            switch (m_state)
            {
                case State.PLAYABLE:
                    m_enableToggleAnimated.gameObject.SetActive(true);
                    m_enableToggleAnimated.UpdateAnimatorState();
                    m_disableButton.gameObject.SetActive(false);
                    break;

                case State.UNLOCKABLE:
                    m_enableToggleAnimated.gameObject.SetActive(true);
                    m_enableToggleAnimated.UpdateAnimatorState();
                    m_disableButton.gameObject.SetActive(false);
                    break;

                case State.WAITUNLOCK:
                    m_enableToggleAnimated.gameObject.SetActive(true);
                    m_enableToggleAnimated.UpdateAnimatorState();
                    m_disableButton.gameObject.SetActive(false);
                    // Holds back the redraw for later setState calls until validateUnlock runs.
                    m_waitUnlockValidation = true;
                    if (m_unlockFXPrefab != null)
                    {
                        m_runningUnlockFx = GameObject.Instantiate<GameObject>(m_unlockWaitFXPrefab);
                        m_runningUnlockFx.transform.SetParent(this.transform, false);
                    }
                    break;

                case State.LOCKED:
                    m_enableToggleAnimated.gameObject.SetActive(false);
                    m_disableButton.gameObject.SetActive(true);
                    break;
            }
        }

        public void validateUnlock()
        {
            if (m_runningUnlockFx != null)
            {
                // Waits out the rest of the waiting effect's first second. With a particle time of
                // 0.4 s the delay is 0.6 s. Past 1 s the delay is negative, so the swap happens at
                // once.
                StartCoroutine(delayFxUnlock(1.0f - m_runningUnlockFx.GetComponent<ParticleSystem>().time));
            }
            else
            {
                StartCoroutine(delayFxUnlock(0.0f));
            }
        }

        private IEnumerator delayFxUnlock(float delay)
        {
            // A zero or negative delay skips the wait, so the swap happens inside the
            // StartCoroutine call.
            if (delay > 0.0f)
            {
                yield return new WaitForSeconds(delay);
            }
            GameObject.Destroy(m_runningUnlockFx);
            m_runningUnlockFx = null;
            GameObject fx = GameObject.Instantiate<GameObject>(m_unlockFXPrefab);
            fx.transform.SetParent(this.transform, false);
            // Cleared before updateGraphic so any state set during the wait is drawn now.
            m_waitUnlockValidation = false;
            updateGraphic();
            // Gives the unlock effect 1.5 s before listeners are told it has finished.
            yield return new WaitForSeconds(1.5f);
            OnValidateGodFinished.SafeInvoke();
        }

        public void setInfo(com.pelnerix.omg.data.God god)
		{
			m_god = god;
			// Stops the earlier load so a slow load for the previous god cannot overwrite this
			// god's picture.
			if (m_setInfoCoroutine != null)
			{
				GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
			}
			m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(GameSingleton.Instance.GodUIAssetDictionnary.Load(god, (m_mode == Mode.DeckPreco) ? GodCommonUIAssetType.DeckSelection : GodCommonUIAssetType.GodSelection, delegate(Sprite sprite)
			{
				m_godPicto.sprite = sprite;
				// Cleared in the callback, so IsLoadingAssets turns false once the sprite is set.
				m_setInfoCoroutine = null;
			}));
            // The red channel becomes 0 for PLAYABLE and 1 for any other state. It is based on the
            // state at this call, and later setState calls do not change it.
            Color godColor = m_godPicto.color;
            godColor.r = (m_state == State.PLAYABLE) ? 0.0f : 1.0f;
            m_godPicto.color = godColor;
		}
	}
}
