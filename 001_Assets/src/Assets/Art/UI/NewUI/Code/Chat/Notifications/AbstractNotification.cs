/*
 * Base behaviour for one stacked notification panel. Hovering shows a close button. Dragging left
 * past a threshold and releasing slides the panel off-screen and destroys it. Closing, whether
 * from the close button or a timer, fades the CanvasGroup to zero, then shrinks the LayoutElement
 * height to zero, then destroys the object. The owner sets FadingDuration and FadingScrollDuration
 * before Close runs, because they set the length of the fade and collapse tweens.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

#pragma warning disable 1591

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    [RequireComponent(typeof(CanvasGroup))]
    public class AbstractNotification : UIBehaviour, IPointerEnterHandler, IPointerExitHandler, IDragHandler,
        IEndDragHandler, IBeginDragHandler
    {
        /// <summary>
        /// Pointer distance to the left beyond which a drag counts as a dismissal. The test is
        /// strict, so a drag of exactly -150 snaps back.
        /// </summary>
        private const float DRAG_DISTANCE = 150;

        [SerializeField]
        private Button m_panel;
        [SerializeField]
        private Button m_closeButton;

        private CanvasGroup m_canvasGroup;

        private Vector2 m_startDrag;

        public float FadingDuration { get; set; }
        public float FadingScrollDuration { get; set; }

        public Button.ButtonClickedEvent onClick
        {
            get { return m_panel.onClick; }
        }

        public Button.ButtonClickedEvent onClickClose
        {
            get { return m_closeButton.onClick; }
        }

        protected override void Awake()
        {
            base.Awake();
            m_canvasGroup = GetComponent<CanvasGroup>();

            // The close button starts hidden and appears only while the pointer is over the
            // notification.
            onClickClose.AddListener(Close);
            m_closeButton.gameObject.SetActive(false);
        }

        public void AutoCloseIn(float time)
        {
            // Unity looks up the method by this string, so the string has to keep matching the
            // name of Close.
            Invoke("Close", time);
        }

        protected virtual void Close()
        {
            Action destroy = () =>
                {
                    Destroy(gameObject);
                };

            // The fade and the collapse run one after the other: the panel first becomes
            // invisible, then its height shrinks so the layout closes the gap, and only then is it
            // destroyed.
            Fade(
                () => Collapse(destroy)
            );
        }

        private void Fade(Action onTerminate)
        {
            LeanTween.value(gameObject, a =>
                {
                    m_canvasGroup.alpha = a;
                    // onTerminate runs once the tweened alpha reaches zero within float.Epsilon,
                    // which is the tween's last value.
                    if (Math.Abs(a) < float.Epsilon)
                    {
                        onTerminate.SafeInvoke();
                    }
                }, m_canvasGroup.alpha, 0, FadingDuration);
        }

        private void Collapse(Action onTerminate)
        {
            LayoutElement layoutElement = GetComponent<LayoutElement>();
            // minHeight is zeroed first; otherwise the layout would stop the panel from shrinking
            // below it while preferredHeight tweens to 0.
            layoutElement.minHeight = 0;

            LeanTween.value(gameObject, h =>
                {
                    layoutElement.preferredHeight = h;
                    if (Math.Abs(h) < float.Epsilon)
                    {
                        onTerminate.SafeInvoke();
                    }
                }, layoutElement.preferredHeight, 0, FadingScrollDuration);
        }

        // Drag panel handling
        public void OnBeginDrag(PointerEventData eventData)
        {
            m_startDrag = eventData.position;
        }

        public void OnDrag(PointerEventData eventData)
        {
            Vector2 dragDistance = eventData.position - m_startDrag;
            // Only leftward drags move the panel. For example, a pointer 40 units to the right of
            // the start leaves everything unchanged.
            if (dragDistance.x > 0)
            {
                return;
            }

            m_panel.transform.localPosition = m_panel.transform.localPosition.WithX(dragDistance.x);
            // Half alpha shows that releasing here dismisses the panel. At dx -200 the alpha is
            // 0.5; at dx -100 it is 1.
            if (dragDistance.x < -DRAG_DISTANCE)
            {
                m_canvasGroup.alpha = 0.5f;
            }
            else
            {
                m_canvasGroup.alpha = 1f;
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            Vector2 dragDistance = eventData.position - m_startDrag;
            if (dragDistance.x < -DRAG_DISTANCE)
            {
                // The panel slides left by its own width over 0.2 s and is then destroyed. Any
                // shorter drag slides it back to x = 0.
                SlidePanel(-m_panel.GetComponent<RectTransform>().rect.width, 0.2f, () =>
                    {
                        Destroy(gameObject);
                    });
            }
            else
            {
                SlidePanel(0, 0.2f);
            }
        }

        // Button close handling
        public void OnPointerEnter(PointerEventData eventData)
        {
            m_closeButton.gameObject.SetActive(true);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            m_closeButton.gameObject.SetActive(false);
        }

        private void SlidePanel(float positionX, float duration, Action onComplete = null)
        {
            LTDescr descr = LeanTween.value(gameObject, x =>
                {
                    var newPos = m_panel.transform.localPosition;
                    newPos.x = x;
                    m_panel.transform.localPosition = newPos;
                }, m_panel.transform.localPosition.x, positionX, duration);
            // onComplete is null in the snap-back case.
            descr.setOnComplete(onComplete);
        }

        protected void LayoutForText(Text text)
        {
            Vector2 sizeDeltaForText = transform.GetPreferredSizeForText(text);
            // The layout height comes from the text's preferred size, and this is also the
            // starting height that Collapse tweens down from.
            GetComponent<LayoutElement>().preferredHeight = sizeDeltaForText.y;
        }
    }
}
