/*
 * Gives UI code one shared list of EventSystem hits under the mouse for each frame. The first
 * RaycastAll call in a frame refills the list, and later calls in that frame return the same list.
 */
using System.Collections.Generic;
using Pelnerix.OMG;
using UnityEngine;
using UnityEngine.EventSystems;
using JetBrains.Annotations;

namespace Assets.Code.Core.UI
{
    public class RaycasterManager : MonoBehaviour
    {
        private static RaycasterManager m_instance;

        /// <summary>
        /// The same event data is reused for every raycast; only its position is updated.
        /// </summary>
        private readonly PointerEventData pointer = new PointerEventData(EventSystem.current);

        private readonly List<RaycastResult> m_raycasts = new List<RaycastResult>();

        private int m_lastFrame = int.MinValue;

        public static RaycasterManager Instance
        {
            get
            {
                // Falls back to a scene search when the instance is used before Awake has run.
                if (m_instance == null)
                {
                    m_instance = FindObjectOfType<RaycasterManager>();
                }

                return m_instance;
            }
        }

        [UsedImplicitly]
        private void Awake()
        {
            m_instance = this;
        }

        public List<RaycastResult> RaycastAll()
        {
            if (m_lastFrame == Time.frameCount)
            {
                return m_raycasts;
            }

            m_lastFrame = Time.frameCount;

            m_raycasts.Clear();
            pointer.position = Input.mousePosition;
            if (EventSystem.current != null)
            {
                // Without an EventSystem the list stays empty for this frame.
                EventSystem.current.RaycastAll(pointer, m_raycasts);
            }

            return m_raycasts;
        }
    }
}
