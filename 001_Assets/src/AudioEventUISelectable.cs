/*
 * Base for UI audio components that plays a given asset at this object's transform through
 * AudioEventUI.PlayUISound.
 */
using UnityEngine;

public abstract class AudioEventUISelectable : MonoBehaviour
{
	[SerializeField]
	protected bool m_registerParameters;

	protected void PlaySound(FMODAsset asset)
	{
		Pelnerix.OMG.Audio.AudioEventUI.PlayUISound(asset, transform, m_registerParameters);
	}
}
