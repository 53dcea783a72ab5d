/*
 * Play sends the serialized parameter target to the AudioManager instead of playing a sound, and
 * does nothing when either the manager or the target is missing.
 */
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	public class AudioEventParameter : AbstractAudioEvent
	{
		#region Fields

		#region SerializeField

		[SerializeField]
		protected AudioParameterTarget m_parameterTarget;

		#endregion
		#endregion

		#region Methods

		public override void Play()
		{
			AudioManager audioManager = OmgMain.AudioManager;

			if (!ReferenceEquals(null, audioManager) && !ReferenceEquals(null, m_parameterTarget))
			{
				audioManager.UpdateParameterValue(m_parameterTarget);
			}
		}

		#endregion
	}
}
