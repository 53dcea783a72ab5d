/*
 * Plays the serialized URL with its settings as a full-screen movie while this component is
 * enabled, and closes it when disabled.
 */
using UnityEngine;

namespace Pelnerix.Core.UI.VideoPlayer
{
	public class VideoPlayerComponent : MonoBehaviour
	{
		[SerializeField]
		protected string m_url;

		[SerializeField]
		protected VideoPlayer.Settings m_settings = new VideoPlayer.Settings();

		protected void OnEnable()
		{
			VideoPlayer.PlayFullScreenMovie(m_url, m_settings);
		}

		protected void OnDisable()
		{
			VideoPlayer.CloseFullScreenMovie();
		}
	}
}
