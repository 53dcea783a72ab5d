using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	/// <summary>
	/// A named parameter and the value the audio manager gives it on every registered event.
	/// </summary>
	public class AudioParameterTarget : ScriptableObject
	{
		[SerializeField]
		protected string m_parameterName;

		[SerializeField]
		protected float m_value;

		public string parameterName
		{
			get { return m_parameterName; }
		}

		public float value
		{
			get { return m_value; }
			set { m_value = value; }
		}
	}
}
