/*
 * Drives an audio timeline from an Animator's base layer. The name of the current state's first
 * clip selects the track data, and the state's normalized time gives the positions passed to the
 * base Run(from, to). Initialization runs as a coroutine that waits until the Animator is
 * initialized and has a clip, then sets m_initialized; with no Animator the component disables
 * itself. Each Run reloads the track when the state changes and advances only when normalized time
 * has grown.
 */
using System.Collections;

using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	/// <summary>
	/// Audio timeline controller using an <see cref="Animator"/> as progress source.
	/// </summary>
	public class AnimatorAudioTimelineController : AudioTimelineController
	{
		[SerializeField]
		protected Animator m_animator;

		protected float m_previousNormalizedTime;
		protected int m_currentStateNameHash;
		protected bool m_currentStateLoops;
		private string m_errorMsg;


		public Animator animator {
			get {
				return m_animator;
			}
			set {
				m_animator = value;
			}
		}

		/// <summary>
		/// Restore instance to its default state.
		/// </summary>
		protected override void Restore()
		{
			base.Restore();

			if(null != m_animator && m_animator.isInitialized)
			{
				AnimatorStateInfo animatorStateInfo = m_animator.GetCurrentAnimatorStateInfo(0);
				int nameHash = animatorStateInfo.shortNameHash;
				AnimatorClipInfo[] animatorClipInfos = m_animator.GetCurrentAnimatorClipInfo(0);
				// With no clip playing, the stored hash is reset to 0, so the next Run that sees a
				// state with a clip reloads the track.
				if(0 < animatorClipInfos.Length)
				{
					m_currentStateNameHash = nameHash;
					LoadTrackData(animatorClipInfos[0].clip.name, animatorStateInfo.normalizedTime);
				}
				else
				{
					m_currentStateNameHash = 0;
					m_previousNormalizedTime = 0.0f;
				}
			}
		}

		/// <summary>
		/// Initializes instance.
		/// </summary>
		protected override void Initialize()
		{
			StartCoroutine(InitializationCoroutine());
		}

		private IEnumerator InitializationCoroutine()
		{
			if(null == m_animator)
			{
				m_animator = GetComponent<Animator>();
			}

			if(null != m_animator)
			{
				while(!m_animator.isInitialized)
				{
					yield return null;
				}

				AnimatorStateInfo currentStateInfo = m_animator.GetCurrentAnimatorStateInfo(0);
				m_currentStateNameHash = currentStateInfo.shortNameHash;

				// Retries every frame because the clip list can still be empty after
				// initialization; currentStateInfo is read before this loop and not refreshed
				// inside it, so the time passed is that earlier reading.
				while(true)
				{
					AnimatorClipInfo[] clipInfos = m_animator.GetCurrentAnimatorClipInfo(0);
					if(0 < clipInfos.Length)
					{
						LoadTrackData(clipInfos[0].clip.name, currentStateInfo.normalizedTime);
						break;
					}
					yield return null;
				}

				m_initialized = true;
			}
			else
			{
				enabled = false;
			}
		}

		/// <summary>
		/// Run instance on a step.
		/// </summary>
		public override void Run()
		{
			AnimatorStateInfo animatorStateInfo = m_animator.GetCurrentAnimatorStateInfo(0);
			int nameHash = animatorStateInfo.shortNameHash;
			// A new state only takes over once it has a clip; until then the hash is left as it
			// was, so the check repeats on the next Run.
			if(nameHash != m_currentStateNameHash)
			{
				AnimatorClipInfo[] animatorClipInfos = m_animator.GetCurrentAnimatorClipInfo(0);
				if(0 < animatorClipInfos.Length)
				{
					m_currentStateNameHash = nameHash;
					LoadTrackData(animatorClipInfos[0].clip.name, animatorStateInfo.normalizedTime);
				}
			}

			if(null == m_currentTrackData || 0 == m_currentTrackData.Length)
			{
				return;
			}

			float normalizedTime = animatorStateInfo.normalizedTime;
			// Time that goes back or stays the same plays nothing; only forward progress reaches
			// Run.
			if(m_previousNormalizedTime < normalizedTime)
			{
				if(animatorStateInfo.loop)
				{
					// Looping states use the fractional parts: 2.3 to 2.6 runs 0.3 to 0.6, and a
					// step across a loop such as 1.9 to 2.1 runs 0.9 to 0.1.
					Run(m_previousNormalizedTime % 1.0f, normalizedTime % 1.0f);
				}
				else
				{
					// Non-looping states clamp both ends to 1: 0.9 to 1.2 runs 0.9 to 1.0, and
					// every later step after the end runs 1.0 to 1.0.
					m_previousNormalizedTime = Mathf.Min(m_previousNormalizedTime, 1.0f);
					normalizedTime = Mathf.Min(normalizedTime, 1.0f);
					Run(m_previousNormalizedTime, normalizedTime);
				}
				m_previousNormalizedTime = normalizedTime;
			}
		}

		/// <summary>
		/// Loads track data.
		/// </summary>
		/// <param name="trackName">The name of the track.</param>
		/// <param name="normalizedTime">The new normalized time.</param>
		protected void LoadTrackData(string trackName, float normalizedTime)
		{
			// Set before the track loads, so the new track starts from the state's current time
			// instead of the previous track's position.
			m_previousNormalizedTime = normalizedTime;
			base.LoadTrackData(trackName);
		}
	}
}
