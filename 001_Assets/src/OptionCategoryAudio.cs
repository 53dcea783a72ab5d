/*
 * Binds three volume sliders and a yes/no dropdown to the stored player preferences and to the
 * live audio manager. OnEnable copies the stored values into the controls before subscribing the
 * handlers, so filling the controls does not echo back into the preferences, and OnDisable removes
 * the same handlers. Each handler pushes its new value to the audio manager when one exists, then
 * stores it in the preferences. Setup localises the two dropdown labels.
 */
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Audio;
using UnityEngine;
using UnityEngine.UI;

public class OptionCategoryAudio : OptionCategory
{
	#region Serialized fields

	[Header("Audio")]
	[SerializeField] protected Slider m_generalSlider = null;

	[SerializeField] protected Slider m_musicSlider = null;

	[SerializeField] protected Slider m_soundSlider = null;

	[SerializeField] protected Dropdown m_muteWhenInactiveDropdown = null;

	#endregion

	#region Methods

	public override void Setup()
	{
		// Index 0 is "yes" and index 1 is "no". OnEnable and OnMuteWhenInactiveDropdownChanged
		// rely on this order, so the dropdown needs at least two options.
		m_muteWhenInactiveDropdown.options[0].text = GameSingleton.GetText(i18nBootKey.YES);
		m_muteWhenInactiveDropdown.options[1].text = GameSingleton.GetText(i18nBootKey.NO);

		// An inactive component skips the refresh here, because OnEnable refreshes the caption
		// when it next runs.
		if(isActiveAndEnabled)
		{
			m_muteWhenInactiveDropdown.RefreshShownValue();
		}
	}

	protected void OnEnable()
	{
		m_generalSlider.value = PlayerPreferences.MasterVolume;
		m_musicSlider.value = PlayerPreferences.MusicVolume;
		m_soundSlider.value = PlayerPreferences.SoundVolume;
		// true maps to index 0 ("yes") and false maps to index 1 ("no").
		m_muteWhenInactiveDropdown.value = PlayerPreferences.MuteWhenInactive ? 0 : 1;

		m_muteWhenInactiveDropdown.RefreshShownValue();

		m_generalSlider.onValueChanged.AddListener(OnGeneralSliderChanged);
		m_musicSlider.onValueChanged.AddListener(OnMusicSliderChanged);
		m_soundSlider.onValueChanged.AddListener(OnSoundsSliderChanged);
		m_muteWhenInactiveDropdown.onValueChanged.AddListener(OnMuteWhenInactiveDropdownChanged);
	}

	protected void OnDisable()
	{
		m_generalSlider.onValueChanged.RemoveListener(OnGeneralSliderChanged);
		m_musicSlider.onValueChanged.RemoveListener(OnMusicSliderChanged);
		m_soundSlider.onValueChanged.RemoveListener(OnSoundsSliderChanged);
		m_muteWhenInactiveDropdown.onValueChanged.RemoveListener(OnMuteWhenInactiveDropdownChanged);
	}

	/// <summary>
	/// The preference is written even when no audio manager exists, so the value still persists and
	/// is applied later.
	/// </summary>
	protected void OnGeneralSliderChanged(float value)
	{
		var audioManager = OmgMain.AudioManager;
		if(null != audioManager)
		{
			audioManager.masterVolume = value;
		}

		PlayerPreferences.MasterVolume = value;
	}

	protected void OnMusicSliderChanged(float value)
	{
		var audioManager = OmgMain.AudioManager;
		if(null != audioManager)
		{
			audioManager.musicVolume = value;
		}

		PlayerPreferences.MusicVolume = value;
	}

	protected void OnSoundsSliderChanged(float value)
	{
		var audioManager = OmgMain.AudioManager;
		if(null != audioManager)
		{
			audioManager.soundVolume = value;
		}

		PlayerPreferences.SoundVolume = value;
	}

	protected void OnMuteWhenInactiveDropdownChanged(int value)
	{
		// Only index 0, the "yes" entry, turns muting on. Any other index gives false.
		var muteWhenInactive = value == 0;

		var audioManager = OmgMain.AudioManager;
		if(null != audioManager)
		{
			audioManager.muteWhenInactive = muteWhenInactive;
		}

		PlayerPreferences.MuteWhenInactive = muteWhenInactive;
	}

	#endregion
}
