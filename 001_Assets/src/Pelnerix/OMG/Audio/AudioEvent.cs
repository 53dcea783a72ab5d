/*
 * Plays the configured sound through the shared AudioManager, attached to this transform unless
 * spatialization is removed, and registers its parameters if asked. An instance that is not
 * one-shot is kept so that it is released when the component is destroyed.
 */
using FMOD;
using FMOD.Studio;
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	public class AudioEvent : AbstractAudioEvent
	{
		#region Fields

		#region SerializeField

		[SerializeField]
		protected FMODAsset m_asset;

		[SerializeField]
		protected bool m_registerParameters;

		[SerializeField]
		protected bool m_removeSpatialization;

		[SerializeField]
		protected bool m_oneShot = true;

		#endregion

		#region Private

		protected EventInstance m_instance;

		#endregion

		#endregion

		#region Methods

		protected void OnDestroy()
		{
			if (null != m_instance)
			{
				m_instance.release();
			}
		}

		public override void Play()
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

					// One-shot instances are not stored, so OnDestroy has nothing to release for
					// them; a second Play that is not one-shot replaces the stored instance.
					if (!m_oneShot)
					{
						m_instance = eventInstance;
					}
				}
			}
		}

		#endregion
	}
}
