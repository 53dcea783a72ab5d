/*
 * Shows a child tooltip object while the pointer is over this element, but only when its text is
 * non-empty. Awake hides it. Awake and OnEnable both lift the tooltip's own Canvas one sorting
 * step above the nearest parent Canvas, so it draws on top.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Code.Game.UI
{
    /// <summary>
    ///   UI that just display a tooltip when we pass the mouse.
    /// </summary>
    public class UITooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField] private GameObject m_tooltip;
        [SerializeField] private Text m_text;

        private void Awake()
        {
            Display(false);

            UpdateSortingOrder();
        }

        private void OnEnable()
        {
            UpdateSortingOrder();
        }

        /// <summary>
        /// Returns without change if there is no parent Canvas or the tooltip has no Canvas of its
        /// own. For example, a parent order of 3 gives the tooltip order 4.
        /// </summary>
        private void UpdateSortingOrder()
        {
            var canvas = GetComponentInParent<Canvas>();
            if (canvas == null)
            {
                return;
            }


            var tooltipCanvas = m_tooltip.GetComponent<Canvas>();
            if (tooltipCanvas == null)
            {
                return;
            }

            tooltipCanvas.sortingOrder = canvas.sortingOrder + 1;
        }



        public string Text
        {
            get { return m_text == null ? null : m_text.text; }
            // Setting the text does not refresh visibility, so a tooltip already shown stays up
            // until the next pointer enter or exit.
            set
            {
                if (m_text != null)
                {
                    m_text.text = value;
                }
            }
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            Display(true);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            Display(false);
        }

        private void Display(bool display)
        {
            // The tooltip stays hidden when Text is null or empty, even on pointer enter.
            m_tooltip.SetActive(display && !string.IsNullOrEmpty(Text));
        }
    }

}
