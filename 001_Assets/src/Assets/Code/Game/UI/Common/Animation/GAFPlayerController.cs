using GAF.Core;
using UnityEngine;

namespace Assets.Code.Game.UI.Common.Animation
{
    /// <summary>
    /// Plays named animations of a GAF clip: an animation set with SetAnimation plays once, then
    /// the idle animation (if any) loops.
    /// </summary>
    public class GAFPlayerController : MonoBehaviour
    {
        [SerializeField]
        private GAFBaseClip m_clip = null;

        private string m_currentAnimation;
        private string m_idleAnimation;

        private GAFBaseClip Clip
        {
            get
            {
                if (m_clip == null)
                {
                    m_clip = GetComponentInChildren<GAFBaseClip>();
                }
                return m_clip;
            }
        }

        public void SetAnimation(string animationName)
        {
            m_currentAnimation = animationName;
            Clip.StartAnim(animationName, false);
        }

        /// <summary>
        /// Null leaves the clip on the last animation once it ends.
        /// </summary>
        public void SetIdleAnimation(string animationName)
        {
            m_idleAnimation = animationName;
        }

        public void SetSortingOrder(int order)
        {
            Clip.settings.spriteLayerValue = order;
            Clip.reload();
        }

        public void IncreaseSortingOrder()
        {
            SetSortingOrder(Clip.settings.spriteLayerValue + 1);
        }

        private void Update()
        {
            if (m_idleAnimation != null && m_currentAnimation != m_idleAnimation && Clip.AnimationIsComplete())
            {
                m_currentAnimation = m_idleAnimation;
                Clip.StartAnim(m_idleAnimation, true);
            }
        }
    }
}
