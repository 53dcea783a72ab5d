/*
 * Plays a sound that keeps running and holds at most one such instance: each Play stops and
 * releases the one before, Stop ends it with the configured stop mode, and destruction fires
 * OnStop before stopping and releasing it. Initialize lets code set the asset and options in place
 * of the inspector and has to run before Play to affect it.
 */
using FMOD;
using FMOD.Studio;
using UnityEngine;
using UnityEngine.Events;

namespace Pelnerix.OMG.Audio
{
	public class AudioEventLoop : AbstractAudioEvent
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
		protected STOP_MODE m_stopMode;

		#endregion

		#region Private

		protected EventInstance m_instance;

		#endregion

		#region UnityEvent

		[SerializeField]
		protected UnityEvent OnStop = new UnityEvent();

		#endregion
		#endregion

		#region Methods

		protected void OnDestroy()
		{
			OnStop.Invoke();

			// The field is not cleared here, unlike in Stop, since the component is being
			// destroyed.
			if (null != m_instance)
			{
				m_instance.stop(m_stopMode);
				m_instance.release();
			}
		}

		public void Initialize
		(
			FMODAsset asset,
			bool registerParameters = false,
			bool removeSpatialization = false,
			STOP_MODE stopMode = STOP_MODE.ALLOWFADEOUT
		)
		{
			m_asset = asset;
			m_registerParameters = registerParameters;
			m_removeSpatialization = removeSpatialization;
			m_stopMode = stopMode;
		}

		public override void Play()
		{
			AudioManager audioManager = OmgMain.AudioManager;

			if (!ReferenceEquals(null, audioManager))
			{
				Transform attachedTransform = m_removeSpatialization ? null : transform;

				// Always asks for an instance that is not one-shot, so that it can be stopped
				// later.
				EventInstance eventInstance = audioManager.PlayAsset(m_asset, attachedTransform, false);

				if (!ReferenceEquals(null, eventInstance))
				{
					if (m_registerParameters)
					{
						audioManager.RegisterEventInstance(eventInstance, true);
					}

					// A second Play stops and releases the instance it replaces.
					Stop();
					m_instance = eventInstance;
				}
			}
		}

		public void Stop()
		{
			if (null != m_instance)
			{
				m_instance.stop(m_stopMode);
				m_instance.release();
				// Clearing the field makes later Stop calls and the OnDestroy check skip the
				// instance already released.
				m_instance = null;
			}
		}

		#endregion
	}
}
