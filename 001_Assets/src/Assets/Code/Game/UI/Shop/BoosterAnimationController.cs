using Assets.Code.Game.UI.Common.Animation;
using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Code.Game.UI.Shop
{
    public class BoosterAnimationController : MonoBehaviour, IPointerClickHandler
    {
        #region constants
        private const string IDLE = "IDLE";
        private const string BLINK = "BLINK";
        private const string TOUCH = "TOUCH";
        private const string DRAG = "DRAG";
        private const string DROP = "DROP";

        private const string SACRIFICE_IDLE_1 = "SACRIFICE_IDLE_1";
        private const string SACRIFICE_IDLE_2 = "SACRIFICE_IDLE_2";
        private const string SACRIFICE_IDLE_3 = "SACRIFICE_IDLE_3";
        private const string SACRIFICE_TOUCH_1 = "SACRIFICE_TOUCH_1";
        private const string SACRIFICE_TOUCH_2 = "SACRIFICE_TOUCH_2";
        private const string SACRIFICE_TOUCH_3 = "SACRIFICE_TOUCH_3";

        private const string LOOKRIGHT_IDLE = "LOOKRIGHT_IDLE";
        private const string LOOKRIGHT_TRANSITION = "LOOKRIGHT_TRANSITION";
        private const string LOOKRIGHT_TOUCH = "LOOKRIGHT_TOUCH";
        private const string LOOKRIGHT_BLINK = "LOOKRIGHT_BLINK";
        private const string LOOKRIGHT_REACT = "LOOKRIGHT_REACT";
        #endregion

        #region constructor
        public BoosterAnimationController()
        {

        }
        #endregion
        #region public variables
        /// <summary>
        /// Raised through SafeInvoke from OnPointerClick on every click on this object.
        /// </summary>
        public event Action onClick;
        /// <summary>
        /// Write-only; every assignment of true calls IncreaseSortingOrder again, including
        /// repeated ones, and assigning false does not lower it.
        /// </summary>
        public bool Sacrifice
        {
            set
            {
                m_sacrifice = value;
                if (m_sacrifice)
                {
                    m_boosterAnim.IncreaseSortingOrder();
                }
            }

        }
        #endregion
        #region private variables
        private GAFPlayerController m_boosterAnim;
        private GAFPlayerControllerRandomPlayer m_boosterAnimRandomPlayer;
        private bool m_sacrifice = false;

        /// <summary>
        /// Last state passed to OnOpenBoosterStateChange; Touch reads it to choose its animation.
        /// </summary>
        private OpenBoosterAnimationController.OpenBoosterState m_currentState = OpenBoosterAnimationController.OpenBoosterState.IDLE;
        #endregion
        #region private Methods
        private void Awake()
        {
            m_boosterAnim = GetComponent<GAFPlayerController>();
            m_boosterAnimRandomPlayer = GetComponent<GAFPlayerControllerRandomPlayer>();
        }

        #endregion
        #region public methods
        public void Touch()
        {
            // Only the IDLE state plays the plain touch; every other state, including the
            // sacrifice ones, plays the look-right touch.
            if(m_currentState == OpenBoosterAnimationController.OpenBoosterState.IDLE)
            {
                m_boosterAnim.SetAnimation(TOUCH);
            }
            else
            {
                m_boosterAnim.SetAnimation(LOOKRIGHT_TOUCH);
            }

        }
        /// <summary>
        /// Stores the state before switching so a later Touch sees it; states not listed in the
        /// switch change only the stored value.
        /// </summary>
        public void OnOpenBoosterStateChange(OpenBoosterAnimationController.OpenBoosterState state)
        {
            m_currentState = state;
            switch (m_currentState)
            {
                case OpenBoosterAnimationController.OpenBoosterState.IDLE:
                    m_boosterAnim.SetAnimation(IDLE);
                    m_boosterAnim.SetIdleAnimation(IDLE);
                    // IDLE is the only state that restores BLINK on the random player after the
                    // look-right branch of DRAG replaced it with LOOKRIGHT_BLINK.
                    m_boosterAnimRandomPlayer.SetAnimName(BLINK);
                    break;
                case OpenBoosterAnimationController.OpenBoosterState.DRAG:
                    // A sacrifice drag loops DRAG and leaves the random player's animation name
                    // unchanged.
                    if (m_sacrifice)
                    {
                        m_boosterAnim.SetAnimation(DRAG);
                        m_boosterAnim.SetIdleAnimation(DRAG);
                    }
                    else
                    {
                        m_boosterAnim.SetAnimation(LOOKRIGHT_TRANSITION);
                        m_boosterAnim.SetIdleAnimation(LOOKRIGHT_IDLE);
                        m_boosterAnimRandomPlayer.SetAnimName(LOOKRIGHT_BLINK);
                    }
          
                    break;
                case OpenBoosterAnimationController.OpenBoosterState.DROP:
                    // Non-sacrifice boosters ignore DROP, CLICK_1 and CLICK_2 and stay on the
                    // look-right idle set during DRAG.
                    if (m_sacrifice)
                    {
                        m_boosterAnim.SetAnimation(DROP);
                        m_boosterAnim.SetIdleAnimation(SACRIFICE_IDLE_1);
                    }  
                    break;
                case OpenBoosterAnimationController.OpenBoosterState.CLICK_1:
                    // Each sacrifice click plays touch N and then idles on level N+1, e.g. CLICK_1
                    // plays SACRIFICE_TOUCH_1 and then idles on SACRIFICE_IDLE_2.
                    if (m_sacrifice)
                    {
                        m_boosterAnim.SetAnimation(SACRIFICE_TOUCH_1);
                        m_boosterAnim.SetIdleAnimation(SACRIFICE_IDLE_2);
                    }
                    break;
                case OpenBoosterAnimationController.OpenBoosterState.CLICK_2:
                    if (m_sacrifice)
                    {
                        m_boosterAnim.SetAnimation(SACRIFICE_TOUCH_2);
                        m_boosterAnim.SetIdleAnimation(SACRIFICE_IDLE_3);
                    }
                    break;
                case OpenBoosterAnimationController.OpenBoosterState.CLICK_3:
                    if (m_sacrifice)
                    {
                        m_boosterAnim.SetAnimation(SACRIFICE_TOUCH_3);
                        // The third sacrifice click passes null as the following idle, while the
                        // non-sacrifice path plays LOOKRIGHT_REACT and returns to IDLE.
                        m_boosterAnim.SetIdleAnimation(null);
                    }
                    else
                    {
                        m_boosterAnim.SetAnimation(LOOKRIGHT_REACT);
                        m_boosterAnim.SetIdleAnimation(IDLE);
                    }
                    break;
            }
        }
        #endregion
        #region event Delegates
        public void OnPointerClick(PointerEventData eventData)
        {

            onClick.SafeInvoke();        }
        #endregion
    }
}
