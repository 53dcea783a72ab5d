/*
 * Plays the hover sound when the pointer enters, and the click sound only when the toggle really
 * turns on while the pointer is over it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class AudioEventUIToggle : AudioEventUISelectable,
	IPointerEnterHandler,
	IPointerExitHandler
{
	[SerializeField]
	protected FMODAsset m_overSoundAsset;

	[SerializeField]
	protected FMODAsset m_clickSoundAsset;

	private Toggle m_toggle;
	private bool m_isOn;
	private bool m_mouseOver;

	private void Awake()
	{
		m_toggle = GetComponent<Toggle>();
		if (m_toggle != null)
		{
			// Seeds the cached state so that the first onValueChanged is compared with the real
			// starting value.
			m_isOn = m_toggle.isOn;
			m_toggle.onValueChanged.AddListener(CheckAndFireReallyChanged);
		}
	}

	private void CheckAndFireReallyChanged(bool on)
	{
		// Notifications that do not change the state are ignored, and turning off or a change made
		// while the pointer is elsewhere plays nothing.
		if (on == m_isOn)
		{
			return;
		}

		m_isOn = on;

		if (m_isOn && m_mouseOver)
		{
			PlaySound(m_clickSoundAsset);
		}
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (m_toggle.interactable && m_toggle.gameObject.activeInHierarchy)
		{
			PlaySound(m_overSoundAsset);
		}

		m_mouseOver = true;
	}

	public virtual void OnPointerExit(PointerEventData eventData)
	{
		m_mouseOver = false;
	}
}
