using System;
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	/// <summary>
	/// Sounds placed on timelines: each track (named after the animation it follows) lists sounds
	/// with the normalized time, 0 to 1, they play at.
	/// </summary>
	public class AudioTimelineData : ScriptableObject
	{
		[Serializable]
		public class TrackEvent
		{
			public float time;

			public FMODAsset asset;
		}

		[Serializable]
		public class Track
		{
			public string name;

			public TrackEvent[] events;
		}

		public Track[] tracks;

		/// <summary>
		/// The events of the track of that name, or null.
		/// </summary>
		public TrackEvent[] GetTrack(string trackName)
		{
			if (null == tracks)
			{
				return null;
			}

			for (int i = 0; i < tracks.Length; i++)
			{
				if (tracks[i].name == trackName)
				{
					return tracks[i].events;
				}
			}
			return null;
		}
	}
}
