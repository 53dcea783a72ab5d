/*
 * Shows and hides one customisation panel by fading its CanvasGroup alpha with LeanTween. Open
 * activates the object before fading in, and Close deactivates it only when the fade-out ends.
 * Each call cancels the running tweens, so a new fade starts from the current alpha instead of
 * jumping.
 */
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Game.UI.Custo {
	public class CustoWindow : MonoBehaviour {
        [SerializeField]
        private CanvasGroup m_canvasGroup;

        /// <summary>
        /// The first Open or Close sets the starting alpha (0 to fade in, 1 to fade out), because
        /// the alpha left over from the scene may not match the object's visible state.
        /// </summary>
        private bool m_firstTimeAnimated = true;

        public CanvasGroup CanvasGroup {
            get { return m_canvasGroup; }
        }

        public void Open(float duration, float delay) {
            gameObject.SetActive(true);

            if (m_firstTimeAnimated) {
                m_canvasGroup.alpha = 0;
                m_firstTimeAnimated = false;
            }

            // Cancelling here also drops a pending Close's onComplete, which would otherwise
            // deactivate the window right after it reopens.
            LeanTween.cancel(gameObject);
            LeanTween.value(gameObject, (a) => m_canvasGroup.alpha = a, m_canvasGroup.alpha, 1, duration)
                        .setDelay(delay);
        }

        public void Close(float duration, float delay) {
            if (m_firstTimeAnimated) {
                m_canvasGroup.alpha = 1;
                m_firstTimeAnimated = false;
            }

            LeanTween.cancel(gameObject);
            LeanTween.value(gameObject, (a) => m_canvasGroup.alpha = a, m_canvasGroup.alpha, 0, duration)
                        .setDelay(delay)
                        .setOnComplete(() => gameObject.SetActive(false));
        }
    }
}
