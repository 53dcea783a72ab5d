using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	/// <summary>
	/// Plays the sounds of an AudioTimelineData at their points of a progress source (an animation
	/// for instance); the subclass picks the track and feeds the progress through Run(from, to).
	/// </summary>
	public abstract class AudioTimelineController : MonoBehaviour
	{
		[SerializeField]
		protected AudioTimelineData m_data;

		protected AudioTimelineData.TrackEvent[] m_currentTrackData;

		protected bool m_initialized;

		protected void Start()
		{
			Initialize();
		}

		protected void OnEnable()
		{
			if (m_initialized)
			{
				Restore();
			}
		}

		protected void Update()
		{
			if (m_initialized)
			{
				Run();
			}
		}

		/// <summary>
		/// Restore instance to its default state: no track.
		/// </summary>
		protected virtual void Restore()
		{
			m_currentTrackData = null;
		}

		protected abstract void Initialize();

		public abstract void Run();

		/// <summary>
		/// Plays the sounds of the current track whose time is in (from, to].
		/// </summary>
		protected void Run(float from, float to)
		{
			if (null == m_currentTrackData)
			{
				return;
			}

			AudioManager audioManager = OmgMain.AudioManager;
			if (ReferenceEquals(null, audioManager) || !audioManager.booted)
			{
				return;
			}

			for (int i = 0; i < m_currentTrackData.Length; i++)
			{
				AudioTimelineData.TrackEvent trackEvent = m_currentTrackData[i];
				if (from < trackEvent.time && trackEvent.time <= to)
				{
					audioManager.PlayAsset(trackEvent.asset, transform, true);
				}
			}
		}

		/// <summary>
		/// Makes the track of that name current; an unknown name leaves no track.
		/// </summary>
		protected void LoadTrackData(string trackName)
		{
			m_currentTrackData = null == m_data ? null : m_data.GetTrack(trackName);
		}
	}
}
