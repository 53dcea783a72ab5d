using UnityEngine;

namespace Assets.Code.Game.UI.Common.Animation
{
    /// <summary>
    /// Now and then (a random delay between m_minDelay and m_maxDelay seconds) plays one animation
    /// through the GAFPlayerController beside it, such as a blink over an idle loop.
    /// </summary>
    public class GAFPlayerControllerRandomPlayer : MonoBehaviour
    {
        [SerializeField]
        private float m_minDelay = 3f;

        [SerializeField]
        private float m_maxDelay = 8f;

        private string m_animName;
        private float m_nextPlayTime;

        public void SetAnimName(string animName)
        {
            m_animName = animName;
            m_nextPlayTime = Time.time + Random.Range(m_minDelay, m_maxDelay);
        }

        private void Update()
        {
            if (m_animName == null || Time.time < m_nextPlayTime)
            {
                return;
            }
            GetComponent<GAFPlayerController>().SetAnimation(m_animName);
            m_nextPlayTime = Time.time + Random.Range(m_minDelay, m_maxDelay);
        }
    }
}
