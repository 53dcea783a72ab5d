/*
 * Plays one full-screen movie at a time on a canvas built at run time, using coroutines run on
 * GameSingleton. PlayFullScreenMovie stops any running coroutine and starts Play. Play fades out
 * and destroys any previous movie, builds the URL, starts a loading audio snapshot and runs Create
 * to build the canvas and open the video. It then polls each frame until the movie ends, the user
 * closes it or an error is flagged, and finally fades out and destroys the canvas. All state is
 * static: the UI objects, the settings, m_failed (set by Create and OnVideoEvent) and m_current,
 * the handle of the running Play or Stop coroutine. FadeOut needs m_ui and m_display, so it has to
 * run before Destroy clears them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Audio;
using RenderHeads.Media.AVProVideo;
using UnityEngine;
using UnityEngine.Events;

namespace Pelnerix.Core.UI.VideoPlayer
{
	public static class VideoPlayer
	{
		[Serializable]
		public class Settings
		{
			/// <summary>
			/// When false, Play waits for OmgMain.Configuration and turns a name such as "intro"
			/// into VideoUrl + "mobile/intro.mp4".
			/// </summary>
			public bool rawUrl;
			public bool ignoreAudioPreferences;
			/// <summary>
			/// Unless ignoreAudioPreferences is set, this is multiplied by the master and music
			/// preferences, e.g. 1 * 0.5 * 0.6 = 0.3.
			/// </summary>
			public float videoVolume = 0.6f;
			/// <summary>
			/// Durations passed to LeanTween: fade in goes from transparent to opaque black,
			/// fadeToMovie goes from black to a white tint, and fade out takes the alpha to 0.
			/// </summary>
			public float fadeInDuration = 1f;
			public float fadeOutDuration = 0.5f;
			public float fadeToMovieDuration = 0.25f;
			public bool closeOnClick = true;
			public KeyCode[] closeOnKeyPress = { KeyCode.Space, KeyCode.Escape, KeyCode.Return };

			/// <summary>
			/// Returns a new instance on each get, so changing one caller's settings never changes
			/// another's defaults.
			/// </summary>
			public static Settings Default
			{
				get { return new Settings(); }
			}

			/// <summary>
			/// True only on the frame when any listed key is released; an empty array never closes
			/// the movie.
			/// </summary>
			public bool ShouldCloseBecauseOfKeyPress()
			{
				for(int i = 0, count = closeOnKeyPress.Length; i < count; ++i)
				{
					if(Input.GetKeyUp(closeOnKeyPress[i]))
					{
						return true;
					}
				}
				return false;
			}
		}

		private static Settings m_settings;
		private static GameObject m_ui;
		private static MediaPlayer m_player;
		private static RenderHeads.Media.AVProVideo.DisplayUGUI m_display;
		/// <summary>
		/// Reset by PlayFullScreenMovie; the wait loops in Create and Play check it to stop early.
		/// </summary>
		private static bool m_failed;

		/// <summary>
		/// Non-null while Play or Stop is running; each of them clears it when it finishes.
		/// </summary>
		private static Coroutine m_current = null;

		public static void PlayFullScreenMovie(string url)
		{
			PlayFullScreenMovie(url, Settings.Default);
		}
		
		/// <summary>
		/// Nothing happens when GameSingleton has no instance. A stopped coroutine leaves its
		/// canvas in place, so the new Play fades that canvas out first.
		/// </summary>
		public static void PlayFullScreenMovie(string url, Settings settings)
		{
			if(string.IsNullOrEmpty(url))
			{
				Debug.LogError("[VideoPlayer] PlayFullScreenMovie should not be called without a valid url.");
				return;
			}

			if(settings == null)
			{
				Debug.LogError("[VideoPlayer] PlayFullScreenMovie should not be called without settings.");
				return;
			}

			if(GameSingleton.HasInstance)
			{
				if(m_current != null)
				{
					GameSingleton.Instance.StopCoroutine(m_current);
				}
				m_failed = false;
				m_current = GameSingleton.Instance.StartCoroutine(Play(url, settings));
			}
		}

		public static bool IsRunning { get { return null != m_current; } }

		public static void CloseFullScreenMovie()
		{
			if(GameSingleton.HasInstance)
			{
				if(m_current != null)
				{
					GameSingleton.Instance.StopCoroutine(m_current);
				}
				// m_current is set to the Stop coroutine, which clears it when done, so IsRunning
				// stays true until closing finishes; with no movie shown there is nothing to stop.
				m_current = null == m_ui ? null : GameSingleton.Instance.StartCoroutine(Stop());
			}
		}

		private static IEnumerator Play(string url, Settings settings)
		{
			if(null != m_ui)
			{
				yield return FadeOut();
				Destroy();
			}

			m_settings = settings;

			if(!settings.rawUrl)
			{
				while(OmgMain.Configuration == null)
				{
					yield return null;
				}
				
				url = OmgMain.Configuration.VideoUrl + "mobile/" + url + ".mp4";
			}

			AudioManager audioManager = OmgMain.AudioManager;
			if(null != audioManager && audioManager.initialized)
			{
				audioManager.PlaySnapshot("loadingSnapshot");
			}

			// Unity runs the nested enumerator to completion before Play continues.
			yield return Create(url);

			// After a failure, the polling is skipped and the movie goes straight to fade out.
			if(!m_failed)
			{
				//keep checking video finished.
				MediaPlayer p = m_player;
				IMediaControl control = p.Control;
				if(control != null)
				{
					// Left mouse release or a listed key closes the movie early, but only while it
					// can still play and has not finished.
					while(control.CanPlay() && !control.IsFinished())
					{
						if(m_settings.closeOnClick && Input.GetMouseButtonUp(0))
						{
							break;
						}

						if(m_settings.ShouldCloseBecauseOfKeyPress())
						{
							break;
						}

						// On a playback error the loop ends and the movie fades out and is destroyed.
						if(m_failed)
						{
							break;
						}

						yield return null;
					}
				}
			}

			// Reached on a normal end, on a user close and on failure.
			yield return FadeOut();
			Destroy();
			m_current = null;
		}

		/// <summary>
		/// Fades out and destroys the movie started by Play.
		/// </summary>
		private static IEnumerator Stop()
		{
			if(null != m_ui)
			{
				yield return FadeOut();
				Destroy();
			}
			m_current = null;
		}

		/// <summary>
		/// Builds an overlay canvas with sorting order 1 that survives scene loads, and a child
		/// MediaPlayer shown through DisplayUGUI and fitted by an AspectRatioFitter. It then opens
		/// the URL and starts playback once the fade in has finished; it leaves early if m_failed
		/// becomes set.
		/// </summary>
		private static IEnumerator Create(string url)
		{
			// Used as the scaler's reference resolution and as the starting aspect ratio (2732 /
			// 1536 ≈ 1.78) until the real video size is known.
			Vector2 canvasSize = new Vector2(2732f, 1536f);

			//canvas
			m_ui = new GameObject("VideoPlayerCanvas", typeof(Canvas), typeof(UnityEngine.UI.CanvasScaler), typeof(UnityEngine.UI.GraphicRaycaster));
			UnityEngine.Object.DontDestroyOnLoad(m_ui);

			Canvas canvas = m_ui.GetComponent<Canvas>();
			canvas.renderMode = RenderMode.ScreenSpaceOverlay;
			canvas.sortingOrder = 1;

			UnityEngine.UI.CanvasScaler canvasScaler = m_ui.GetComponent<UnityEngine.UI.CanvasScaler>();
			canvasScaler.uiScaleMode = UnityEngine.UI.CanvasScaler.ScaleMode.ScaleWithScreenSize;
			canvasScaler.referenceResolution = canvasSize;

			UnityEngine.UI.GraphicRaycaster graphicRaycaster = m_ui.GetComponent<UnityEngine.UI.GraphicRaycaster>();
			graphicRaycaster.blockingObjects = UnityEngine.UI.GraphicRaycaster.BlockingObjects.ThreeD | UnityEngine.UI.GraphicRaycaster.BlockingObjects.TwoD;

			//movie
			GameObject media = new GameObject("MediaPlayer", typeof(MediaPlayer), typeof(DisplayUGUI), typeof(UnityEngine.UI.AspectRatioFitter));
			media.transform.SetParent(m_ui.transform, false);

			m_player = media.GetComponent<MediaPlayer>();
			// Auto open and auto start are turned off so that opening and Play are timed by the
			// fades below.
			m_player.m_AutoOpen = false;
			m_player.m_AutoStart = false;
			m_player.Events.AddListener(OnVideoEvent);

			m_display = media.GetComponent<DisplayUGUI>();
			m_display.CurrentMediaPlayer = m_player;
			m_display.color = new Color(0, 0, 0, 0);

			UnityEngine.UI.AspectRatioFitter fitter = media.GetComponent<UnityEngine.UI.AspectRatioFitter>();
			fitter.aspectMode = UnityEngine.UI.AspectRatioFitter.AspectMode.EnvelopeParent;
			fitter.aspectRatio = canvasSize.x / canvasSize.y;

			// The tween is attached to m_ui so that LeanTween.cancel(m_ui) in FadeOut and Destroy
			// can stop it.
			int fadeInTweenId = LeanTween.value(m_ui, (c) => { m_display.color = c; }, m_display.color, Color.black, m_settings.fadeInDuration).id;

			if(m_player.OpenVideoFromFile(MediaPlayer.FileLocation.AbsolutePathOrURL, url, false))
			{
				//wait for movie metadata to avoid loading black textures instead of the first frame
				IMediaControl control = m_player.Control;
				// If playback started before metadata arrived, black textures could show instead
				// of the first frame.
				while(!control.HasMetaData())
				{
					if(m_failed)
					{
						yield break;
					}

					yield return null;
				}

				// Waits for the player to be ready and for the fade in to finish, so the movie
				// appears over solid black.
				while(!control.CanPlay() || LeanTween.isTweening(fadeInTweenId))
				{
					if(m_failed)
					{
						yield break;
					}
					yield return null;
				}

				if(!m_settings.ignoreAudioPreferences)
				{
					//Missing track for global volume => GameSingleton.Instance.audioManager.masterChannel.vol
					control.SetVolume(PlayerPreferences.MasterVolume * PlayerPreferences.MusicVolume * m_settings.videoVolume);
				}
				else
				{
					control.SetVolume(m_settings.videoVolume);
				}

				IMediaInfo mediaInfo = m_player.Info;
				// Replaces the placeholder ratio, e.g. 1920x1080 gives 1.78; EnvelopeParent fills
				// the screen and crops whatever overflows.
				fitter.aspectRatio = (float)mediaInfo.GetVideoWidth() / (float)mediaInfo.GetVideoHeight();

                // UGUI multiplies the texture by the graphic colour, so going from black to white
                // shows the video in its own colours.
                LeanTween.value( m_ui, ( c ) => { m_display.color = c; }, m_display.color, Color.white, m_settings.fadeToMovieDuration );
				m_player.Play();
			}
			else
			{
				// Create ends here and Play, seeing the flag, goes to fade out.
				m_failed = true;
				Debug.LogWarning("[VideoPlayer] Could not open video at '" + url + "': " + m_player.Control.GetLastError() + ".");
			}
		}

		/// <summary>
		/// Only Error events are handled; the flag stops the wait loops in Create and Play.
		/// </summary>
		private static void OnVideoEvent(MediaPlayer player, MediaPlayerEvent.EventType eventType, ErrorCode errorCode)
		{
			switch(eventType)
			{
				case MediaPlayerEvent.EventType.Error:
					m_failed = true;
					Debug.LogError("[VideoPlayer] Error #" + errorCode + ": " + m_player.Control.GetLastError() + ".");
					break;
			}
		}

		/// <summary>
		/// Cancels any fade still running on m_ui and tweens the alpha to 0 while keeping the
		/// current RGB. When that finishes, it stops the snapshot that Play started.
		/// </summary>
		private static IEnumerator FadeOut()
		{
			Color transparent = m_display.color;
			transparent.a = 0;

			LeanTween.cancel(m_ui);
			int fadeOutTweenId = LeanTween.value(m_ui, (c) => { m_display.color = c; }, m_display.color, transparent, m_settings.fadeOutDuration).id;

			while(LeanTween.isTweening(fadeOutTweenId))
			{
				yield return null;
			}
            
			AudioManager audioManager = OmgMain.AudioManager;
			if(null != audioManager && audioManager.initialized)
			{
				audioManager.StopAllSnapshots("loadingSnapshot");
			}
		}

		/// <summary>
		/// Closes the video, cancels tweens and destroys the canvas together with its child. The
		/// fields are then cleared, so the null checks on m_ui report that no movie is shown and a
		/// second call does nothing.
		/// </summary>
		private static void Destroy()
		{
			if(null != m_player)
			{
				m_player.CloseVideo();
				m_player = null;
			}

			if(null != m_ui)
			{
				LeanTween.cancel(m_ui);
				UnityEngine.Object.Destroy(m_ui);

				m_display = null;
				m_ui = null;
			}
		}
	}
}
