/*
 * Jitters the main camera's orthographic size as a shake. It runs on GameSingleton's coroutine
 * runner, so the script sequence does not wait for it.
 */
using System.Collections;
using UnityEngine;
using Pelnerix.Scripting;

namespace Pelnerix.Scripting
{
	[EditionName("Shake Camera")]
    public class InstructionShakeCamera : BaseInstruction
	{
		#region Inspector

		public float Duration
		{
			get { return m_duration; }
			set { m_duration = value; }
		}
		protected float m_duration;

        public float ZoomAmplitude
        {
            get { return m_zoomAmplitude; }
            set { m_zoomAmplitude = value; }
        }
        protected float m_zoomAmplitude = 1f;

        public bool Fade
        {
            get { return m_fade; }
            set { m_fade = value; }
        }
        protected bool m_fade = false;



        #endregion

        #region Implementation of IScriptCommand
        public override IEnumerator Execute(ScriptSequenceInstance sequence)
		{
            GameSingleton.Instance.StartCoroutine(ShakeCamera(Camera.main));
            yield break;
		}
		#endregion

        /// <summary>
        /// Static, so every instance shares it: a shake requested while another is running is
        /// ignored, not stacked.
        /// </summary>
        static bool m_shaking = false;

        public IEnumerator ShakeCamera(Camera camera)
        {
            if (m_shaking)
            {
                yield break;
            }

            m_shaking = true;

            float originalSize = camera.orthographicSize;
            float timer = 0;
            while (timer < m_duration)
            {
                if (m_fade)
                {
                    // The lower bound eases from 1/ZoomAmplitude to 1 over the duration; with an
                    // amplitude of 2, the range starts at 0.5 to 1 and narrows to 1.
                    camera.orthographicSize = Random.Range((1 / Mathf.Lerp(m_zoomAmplitude, 1, timer / this.Duration)), 1) * originalSize;
                }
                else
                {
                    // Each frame picks a new scale between 1/ZoomAmplitude and 1, so an amplitude
                    // of 1.25 gives 0.8 to 1.
                    camera.orthographicSize = Random.Range((1 / m_zoomAmplitude), 1) * originalSize;
                }

                timer += Time.deltaTime;
                yield return null;
            }

            camera.orthographicSize = originalSize;

            m_shaking = false;
        }
    }
}
