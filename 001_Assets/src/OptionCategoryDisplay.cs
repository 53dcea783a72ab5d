using UnityEngine;

/// <summary>
/// Display page of the options menu.
/// </summary>
public class OptionCategoryDisplay : OptionCategory
{
	/// <summary>
	/// The vertical sync choices offered: off, every frame, every second frame.
	/// </summary>
	private const int MaxVSyncCount = 2;

	/// <summary>
	/// Brings the saved display settings back within the offered choices and applies them.
	/// </summary>
	public static void ForceSupportedSettings()
	{
		int vSyncCount = Mathf.Clamp(PlayerPreferences.VSyncCount, 0, MaxVSyncCount);
		PlayerPreferences.VSyncCount = vSyncCount;
		if (!PlayerPreferences.VSyncOverriden)
		{
			QualitySettings.vSyncCount = vSyncCount;
		}

		PlayerPreferences.UpdateQualitySettings();
	}
}
