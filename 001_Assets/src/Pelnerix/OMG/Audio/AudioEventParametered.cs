/*
 * AudioEvent variant that sets one named FMOD parameter on each instance it starts.
 * m_useParameteredEvent selects which entry point works: when false, Play() plays with the
 * serialized value; when true, only Play(float) plays, with the caller's value. The other entry
 * point returns without sound.
 */
using FMOD;
using FMOD.Studio;
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	public class AudioEventParametered : AudioEvent
	{
		#region Fields

		#region SerializeField

		[SerializeField]
		protected string m_parameterName;

		[SerializeField]
		protected float m_parameterValue;

		[SerializeField]
		protected bool m_useParameteredEvent;

		#endregion
		#endregion

		#region Methods

		public override void Play()
		{
			if (m_useParameteredEvent)
			{
				return;
			}

			PlayAsset(m_parameterValue);
		}

		public void Play(float parameterValue)
		{
			if (!m_useParameteredEvent)
			{
				return;
			}

			PlayAsset(parameterValue);
		}

		protected void PlayAsset(float parameterValue)
		{
			AudioManager audioManager = OmgMain.AudioManager;

			if (!ReferenceEquals(null, audioManager))
			{
				Transform attachedTransform = m_removeSpatialization ? null : transform;
				EventInstance eventInstance = audioManager.PlayAsset(m_asset, attachedTransform, m_oneShot);

				if (!ReferenceEquals(null, eventInstance))
				{
					if (m_registerParameters)
					{
						audioManager.RegisterEventInstance(eventInstance, true);
					}

					if (!m_oneShot)
					{
						m_instance = eventInstance;
					}

					// An empty name skips the parameter; a failed set only logs a warning and the
					// sound keeps playing.
					if (!string.IsNullOrEmpty(m_parameterName))
					{
						RESULT result = eventInstance.setParameterValue(m_parameterName, parameterValue);

						if (result != RESULT.OK)
						{
							UnityEngine.Debug.LogWarning("[AudioEventParametered] Could not set parameter '" + m_parameterName + "' for asset '" + m_asset.name + "': " + result);
						}
					}
				}
			}
		}
		#endregion
	}
}
