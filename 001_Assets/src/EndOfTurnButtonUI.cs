/*
 * An end-of-turn button that switches between blue and orange sprite sets for the alert state and
 * shows a pulsing glow only while the button is interactable and alerting or waiting for a click.
 * The IsAlert, IsWaitingForClick and Interactable setters, as well as OnEnable, all recompute the
 * glow through updatePulseGlowVisibility. SetActive clears both flags, sets interactability, and
 * when enabling plays particles and ParticleSound. Click listeners are passed straight to the
 * Button's onClick.
 */
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class EndOfTurnButtonUI : MonoBehaviour {
	#region Inspector members
	[SerializeField]
	private Button m_button;
	[SerializeField]
	private ParticleSystem m_enableParticles;
	[SerializeField]
	private Text m_text;

	[Header("Images")]
	[SerializeField]
	private Image m_normalImage;
	[SerializeField]
	private Image m_highlightImage;
	[SerializeField]
	private Image m_pressedImage;
	[SerializeField]
	private Image m_glowPulseImage;

	[SerializeField]
	[Header("Resources")]
	private Sprite m_blueNormal;
	[SerializeField]
	private Sprite m_blueHighlight;
	[SerializeField]
	private Sprite m_bluePressed;
	[SerializeField]
	private Sprite m_orangeNormal;
	[SerializeField]
	private Sprite m_orangeHighlight;
	[SerializeField]
	private Sprite m_orangePressed;

	[HideInInspector]
	public UnityEvent ParticleSound;
	[HideInInspector]
	public UnityEvent AlertSound;
	#endregion

	#region Private attributes
	private bool m_isAlert;
	private bool m_isWaitingForClick;
	#endregion

	#region Public properties
	/// <summary>
	/// The alert sound plays only while the object is active in the hierarchy, and the glow takes
	/// the highlight sprite of the current color.
	/// </summary>
	public bool IsAlert {
		get { return m_isAlert; }
		set {
			m_isAlert = value;
			if (m_isAlert) {
				m_normalImage.sprite = m_orangeNormal;
				m_highlightImage.sprite = m_orangeHighlight;
				m_pressedImage.sprite = m_orangePressed;
				m_glowPulseImage.sprite = m_orangeHighlight;

				if (gameObject.activeInHierarchy)
					AlertSound.SafeInvoke();
			} else {
				m_normalImage.sprite = m_blueNormal;
				m_highlightImage.sprite = m_blueHighlight;
				m_pressedImage.sprite = m_bluePressed;
				m_glowPulseImage.sprite = m_blueHighlight;
			}

			updatePulseGlowVisibility();
		}
	}

	public bool IsWaitingForClick {
		get { return m_isWaitingForClick; }
		set {
			m_isWaitingForClick = value;
			updatePulseGlowVisibility();
		}
	}

	public bool Interactable {
		get { return m_button.interactable; }
		set {
			m_button.interactable = value;
			updatePulseGlowVisibility();
		}
	}

	public string Text {
		set { m_text.text = value; }
	}
	#endregion

	#region Unity Events
	protected void OnEnable() {
		updatePulseGlowVisibility();
	}
	#endregion

	#region Public Methods
	public void AddListener(UnityAction action) {
		m_button.onClick.AddListener(action);
	}

	public void RemoveListener(UnityAction action) {
		m_button.onClick.RemoveListener(action);
	}

	public void RemoveAllListeners() {
		m_button.onClick.RemoveAllListeners();
	}

	/// <summary>
	/// Changes only interactability, not GameObject activity. Because both flags are cleared first,
	/// the glow is hidden afterward whatever value is passed.
	/// </summary>
	public void SetActive(bool value) {
		IsAlert = false;
		IsWaitingForClick = false;
		Interactable = value;
		if (value) {
			m_enableParticles.Play();
			ParticleSound.SafeInvoke();
		}
	}
	#endregion

	private void updatePulseGlowVisibility() {
		// For example, interactable and waiting shows the glow, while a non-interactable button
		// hides it regardless of the flags.
		bool shouldBeVisible = Interactable && (IsAlert || IsWaitingForClick);
		m_glowPulseImage.gameObject.SetActive(shouldBeVisible);
	}
}
