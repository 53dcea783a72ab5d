/*
 * UI value display whose icon switches between a close-combat and a ranged-combat sprite, either
 * at once or with a fade. Both setters first stop any running switch, so only one fade coroutine
 * drives the icon at a time. The animated path fades alpha to 0 with LeanTween, swaps the sprite,
 * then fades back to 1. m_alphaValue carries the tween's current value from its callback to the
 * coroutine, so an interrupted fade restarts from the alpha it had reached.
 */
using System.Collections;
using UnityEngine;

namespace Pelnerix.OMG.Games.Summons
{
    public class AttackCaracValue : CaracValue
    {
        protected Coroutine m_switchAnimation;

        [SerializeField] protected Sprite m_closeCombatPicto;
        [SerializeField] protected Sprite m_rangeCombatPicto;
        [SerializeField] protected float m_switchAnimationDuration = 0.2f;

        /// <summary>
        /// Example: if a switch is stopped at alpha 0.5, the next fade-out runs from 0.5 to 0 over
        /// the full duration.
        /// </summary>
        protected float m_alphaValue = 1;

        public void SetCloseCombat(bool animate)
        {
            // The stopped coroutine may leave a partial alpha; the instant branch below resets it
            // to 1.
            if (m_switchAnimation != null)
            {
                StopCoroutine(m_switchAnimation);
                m_switchAnimation = null;
            }

            if (animate)
            {
                m_switchAnimation = StartCoroutine(Switch(m_closeCombatPicto));
            }
            else
            {
                m_picto.sprite = m_closeCombatPicto;
                m_alphaValue = 1;
                var c = m_picto.color;
                c.a = 1;
                m_picto.color = c;
            }
        }

        public void SetRangeCombat(bool animate)
        {
            if (m_switchAnimation != null)
            {
                StopCoroutine(m_switchAnimation);
                m_switchAnimation = null;
            }

            if (animate)
            {
                m_switchAnimation = StartCoroutine(Switch(m_rangeCombatPicto));
            }
            else
            {
                m_picto.sprite = m_rangeCombatPicto;
                m_alphaValue = 1;
                var c = m_picto.color;
                c.a = 1;
                m_picto.color = c;
            }
        }

        protected IEnumerator Switch(Sprite sprite)
        {
            var c = m_picto.color;

            var tween = LeanTween.value(gameObject, SetAlphaValue, m_alphaValue, 0f, m_switchAnimationDuration);

            do
            {
                // Yielding first gives the tween a frame to update m_alphaValue before it is
                // applied.
                yield return null;

                // Unity's null test also catches a destroyed image; the coroutine then ends and
                // clears its handle.
                if (null == m_picto)
                {
                    m_switchAnimation = null;
                    yield break;
                }

                c = m_picto.color;
                c.a = m_alphaValue;
                m_picto.color = c;
            } while (LeanTween.isTweening(tween.id));

            // The sprite is swapped only at zero alpha, so the change is not visible.
            m_picto.sprite = sprite;

            // Fade back in from 0 to 1 over the same duration.
            tween = LeanTween.value(gameObject, SetAlphaValue, 0f, 1f, m_switchAnimationDuration);

            do
            {
                yield return null;

                if (null == m_picto)
                {
                    m_switchAnimation = null;
                    yield break;
                }

                c = m_picto.color;
                c.a = m_alphaValue;
                m_picto.color = c;
            } while (LeanTween.isTweening(tween.id));

            m_switchAnimation = null;
        }

        protected void SetAlphaValue(float value)
        {
            m_alphaValue = value;
        }
    }
}
