/*
 * Shows one tutorial tooltip popup beside a target RectTransform, with an arrow pointing at it and
 * an optional blocker that closes it on click. Static Display is the entry point: it fires the
 * close callbacks of any pending or shown tooltip, stores the new request, and then either applies
 * it to the live instance or starts a single coroutine that loads the UI through UICreator and
 * applies the request afterwards. ComputePosition runs every Update and in OnValidate. It places
 * the popup, flips it to the target's other side when it would leave the canvas, and turns the
 * arrow. Close lets AnimatedMenu animate, then unloads the UI and runs the callbacks.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;


[ExecuteInEditMode]
public class TutoTooltipUI : MonoBehaviourUI
{
    /// <summary>
    /// Seconds after setInfo before the blocker accepts clicks, so a click in the first second
    /// cannot close the tooltip.
    /// </summary>
    private const float INTERACTIVITY_START_TIME = 1f;

    [SerializeField]
    private Text m_text = null;

    [SerializeField]
    private RectTransform m_popup = null;

    [SerializeField]
    private RectTransform m_arrow = null;

    [SerializeField]
    private RectTransform m_target = null;

    /// <summary>
    /// Side of the target per axis, where 0, 0.5 and 1 are handled; (0.5, 0.5) centers the popup on
    /// the target and hides the arrow.
    /// </summary>
    [SerializeField]
    private Vector2 m_position = Vector2.zero;

    [SerializeField]
    private Button m_blocker = null;

    [SerializeField]
    private Canvas m_canvas = null;

    [SerializeField]
    private Image m_bg;

    [SerializeField]
    private float m_regularWidth;

    [SerializeField]
    private float m_extendedWidth;

    private Vector2 m_offset = Vector2.zero;

    private RectTransform m_canvasRectTransform = null;

    private float m_startTime;

    private bool m_displayBG = false;

    /// <summary>
    /// Static state keeps a single live tooltip: the instance, its loading coroutine, and the
    /// request waiting to be applied.
    /// </summary>
    private static TutoTooltipUI current = null;

    private static Coroutine createUiCoroutine = null;

    /// <summary>
    /// Holds a request until an instance exists; it is null once applied or cancelled by
    /// CloseCurrent.
    /// </summary>
    private static Params m_currentParams = null;

    /// <summary>
    /// Callbacks added by setInfo pile up until Close or Display takes and clears them, so each
    /// runs at most once.
    /// </summary>
    private event Action onClose;


    /// <summary>
    /// Snapshot of Display's arguments, kept until ApplyParams can hand them to an instance.
    /// </summary>
    private class Params
    {
        string m_message;
        RectTransform m_target;
        Vector2 m_position;
        Vector2 m_offset = Vector2.zero;
        bool m_withBlocker;
        Action m_onClose;
        int m_sortingLayer;


        public Params(string message, RectTransform target, Vector2 position, Vector2 offset, bool withBlocker = false, Action onClose = null, int sortingLayer = int.MinValue)
        {
            m_message = message;
            m_target = target;
            m_position = position;
            m_offset = offset;
            m_withBlocker = withBlocker;
            m_onClose = onClose;
            m_sortingLayer = sortingLayer;
        }

        public string Message { get { return m_message; } }

        public RectTransform Target { get { return m_target; } }

        public Vector2 Position { get { return m_position; } }

        public Vector2 Offset { get { return m_offset; } }

        public bool WithBlocker { get { return m_withBlocker; } }

        public Action OnClose { get { return m_onClose; } }

        public int SortingLayer { get { return m_sortingLayer; } }
    }

    private void Awake()
    {
        // Awake needs m_canvas and m_blocker assigned in the inspector.
        m_canvasRectTransform = m_canvas.GetComponent<RectTransform>();

        m_blocker.onClick.AddListener(() => 
        {
            Close();
        });
    }

    /// <summary>
    /// Adjust inspector values for editor based customization.
    /// </summary>
    public void OnValidate ()
	{
        ComputePosition();
	}

    public void setInfo(string message, RectTransform target, Vector2 position, Vector2 offset, bool withBlocker = false, Action onCloseAction = null, int sortingOrder = int.MinValue)
    {
        m_startTime = Time.realtimeSinceStartup;

        m_target = target;
        m_position = position;
        m_offset = offset;
        m_text.text = message;

        // Example: position (0.5, 0.5) hides the arrow; (1, 0.5) or (0.5, 0) shows it.
        bool displayArrow = !Mathf.Approximately(0.5f, m_position.x) || !Mathf.Approximately(0.5f, m_position.y);
        m_arrow.gameObject.SetActive(displayArrow);

        ComputePosition();

        m_blocker.gameObject.SetActive(withBlocker);
        // Stays disabled until Update sees INTERACTIVITY_START_TIME pass since m_startTime.
        m_blocker.interactable = false;

        if(onCloseAction != null)
        {
            this.onClose += onCloseAction;
        }

        // int.MinValue means no order was given, and falls back to 0.
        m_canvas.sortingOrder = sortingOrder == int.MinValue ? 0 : sortingOrder;

        // Set BG
        bool newDisplayBG = withBlocker && !displayArrow;

        // The background fade and popup width change only when the background state flips; the
        // background shows only for a blocker tooltip without an arrow, and the width switches
        // between m_extendedWidth and m_regularWidth.
        if(m_displayBG != newDisplayBG)
        {
            m_displayBG = newDisplayBG;
            LeanTween.alpha(m_bg.GetComponent<RectTransform>(), m_displayBG ? 0.5f : 0f, 0.2f);

            RectTransform rectTransform = m_popup.GetComponent<RectTransform>();
            rectTransform.sizeDelta = new Vector2(m_displayBG ? m_extendedWidth : m_regularWidth, 0f);
        }
    }

    public void Update()
    {
        if(Time.realtimeSinceStartup - m_startTime > INTERACTIVITY_START_TIME)
        {
            m_blocker.interactable = true;
        }

        //format maneger did not managge to set the text before we get the width -_-
        ComputePosition();
    }


    void ComputePosition()
    {
        // Counts passes so that a popup that fits on neither side stops after at most five passes.
        int j = 0;
        while (true)
        {
            if(m_target == null)
            {
                return;
            }

            //set initial coordinates
            m_popup.pivot = new Vector2(1f - m_position.x, 1f - m_position.y);
            m_popup.anchoredPosition = GetPosition(m_target) + new Vector2(m_target.rect.width * (m_position.x - 0.5f), m_target.rect.height * (m_position.y - 0.5f)) + m_offset; ;

            //if our popup does not fit on the screen, reverse its position
            Vector2 previousPosition = m_position;

            // Only exact 0 or 1 values are flipped; 0.5 and other fractions stay put. A flip is
            // stored in m_position and persists into later frames.
            if(!Mathf.Approximately(0.5f, m_position.x))
            {
                if(Mathf.Approximately(1f, m_position.x))
                {
                    // Compares against half the canvas width, treating anchoredPosition as
                    // relative to the canvas center; with a 1080-wide canvas the limit is 540.
                    if(m_popup.anchoredPosition.x + m_popup.rect.width > m_canvasRectTransform.rect.width / 2f)
                    {
                        m_position = new Vector2(0f, m_position.y);
                    }
                }
                else if(Mathf.Approximately(0f, m_position.x))
                {
                    if(m_popup.anchoredPosition.x - m_popup.rect.width < -m_canvasRectTransform.rect.width / 2f)
                    {
                        m_position = new Vector2(1f, m_position.y);
                    }
                }
            }
        
            if(!Mathf.Approximately(0.5f, m_position.y))
            {
                if(Mathf.Approximately(1f, m_position.y))
                {
                    if(m_popup.anchoredPosition.y + m_popup.rect.height > m_canvasRectTransform.rect.height / 2f)
                    {
                        m_position = new Vector2(m_position.x, 0f);
                    }
                }
                else if(Mathf.Approximately(0f, m_position.y))
                {
                    if(m_popup.anchoredPosition.y - m_popup.rect.height < -m_canvasRectTransform.rect.height / 2f)
                    {
                        m_position = new Vector2(m_position.x, 1f);
                    }
                }
            }

            // Stops once a pass changes nothing.
            if(m_position.Equals(previousPosition) || j++ > 3)
            {
                break;
            }
        }

        //orient the arrow
        m_arrow.anchorMin = m_popup.pivot;
        // The arrow sits at the popup's pivot, the point facing the target. Pivot (0.5, 0) gives 0
        // degrees, (0.5, 1) gives 180, x 0 gives 270 and x 1 gives 90. At a corner pivot, x
        // decides.
        m_arrow.anchorMax = m_popup.pivot;
        if(Mathf.Approximately(0.5f, m_arrow.anchorMin.x))
        {
            if(Mathf.Approximately(0f, m_arrow.anchorMin.y))
            {
                m_arrow.localRotation = Quaternion.Euler(0f, 0f, 0f);
            }
            else
            {
                m_arrow.localRotation = Quaternion.Euler(0f, 0f, 180f);
            }
        }
        else if(Mathf.Approximately(0f, m_arrow.anchorMin.x))
        {
            m_arrow.localRotation = Quaternion.Euler(0f, 0f, 270f);
        }
        else
        {
            m_arrow.localRotation = Quaternion.Euler(0f, 0f, 90f);
        }
        m_arrow.anchoredPosition = Vector2.zero;
    }

    /// <summary>
    /// Adds, for t and each parent that has a RectTransform, the offset of the rect's center from
    /// its parent's center. Example: parent 800 wide, anchors at 0, anchoredPosition x 100, pivot 0
    /// and width 200 give 100 - 400 + 100 = -200.
    /// </summary>
    public static Vector2 GetPosition(RectTransform t)
    {
        RectTransform parentRectTransform = t.parent == null ? null : t.parent.GetComponent<RectTransform>();
        Vector2 positionCanvas = parentRectTransform == null ? Vector2.zero : GetPosition(parentRectTransform);
        Vector2 referencesSizes = parentRectTransform == null ? Vector2.zero : parentRectTransform.rect.size;

        Vector2 anchorsAvg = (t.anchorMax + t.anchorMin) / 2f;
        Vector2 anchor = t.anchorMax - t.anchorMin;

        float positionX = t.anchoredPosition.x - referencesSizes.x * (0.5f - anchorsAvg.x) + (1f - anchor.x) * (0.5f - t.pivot.x) * t.rect.size.x;
        float positionY = t.anchoredPosition.y - referencesSizes.y * (0.5f - anchorsAvg.y) + (1f - anchor.y) * (0.5f - t.pivot.y) * t.rect.size.y;

        return positionCanvas + new Vector2(positionX, positionY);
    }

    /// <summary>
    /// Needs an AnimatedMenu on the same object, as Close does.
    /// </summary>
    public void Open()
    {
        this.GetComponent<AnimatedMenu>().Open();
    }

    public void Close(bool atOnce = false)
    {
        AnimatedMenu animatedMenu = this.GetComponent<AnimatedMenu>();
        // Taking the callbacks before the close animation means a setInfo during the animation
        // does not lose them, and none run twice.
        Action onCloseCallback = onClose;
        onClose = null;
        // This window is no longer current and is unloaded before the callbacks run, so a tooltip
        // they display gets a window of its own instead of this closing one.
        current = null;
        if(atOnce)
        {
            UICreator.Instance.UnloadUI(this);
            onCloseCallback.SafeInvoke();
        }
        else
        {
            // Unloading and callbacks wait for AnimatedMenu's OnClose, so the close animation
            // plays first.
            animatedMenu.OnClose += () => 
            {
                UICreator.Instance.UnloadUI(this);
                onCloseCallback.SafeInvoke();
            };
        }

        if(m_displayBG)
        {
            // Fades the dimming background alongside the close animation when it was shown.
            LeanTween.alpha(m_bg.GetComponent<RectTransform>(), 0f, 0.15f);
        }

        animatedMenu.Close();
    }

    void OnDestroy()
    {
        // Unload this prefab
        UICreator.Instance.UnloadUI(this);
    }


    /// <summary>
    /// Helper for showing/hiding popups.
    /// </summary>
    public static void Display(string message, RectTransform target, Vector2 position, Vector2 offset, bool withBlocker = false, Action onClose = null, int sortingLayer = int.MinValue)
    {
        // A request still waiting is superseded, so its callback fires first, then the one on the
        // shown tooltip.
        if(m_currentParams != null)
        {
            m_currentParams.OnClose.SafeInvoke();
        }

        if(current != null)
        {
            Action previousOnClose = current.onClose;
            // Cleared before invoking, so the coming setInfo starts without the old callbacks and
            // a later Close cannot run them again.
            current.onClose = null;
            previousOnClose.SafeInvoke();
        }

        m_currentParams = new Params(message, target, position, offset, withBlocker, onClose, sortingLayer);

        // There are three cases: reuse the live instance, start loading one, or let the running
        // load pick up the new request.
        if(current != null)
        {
            ApplyParams();
        }
        else if(createUiCoroutine == null)
        {
            createUiCoroutine = GameSingleton.Instance.StartCoroutine(CreateUI());
        }
        else
        {
            // do nothing, current will be created and 'm_currentParams' is ok.
        }
    }

    /// <summary>
    /// If loading yields no instance, the request is dropped. With no request left, CloseCurrent
    /// ran during loading, so the new instance is closed at once.
    /// </summary>
    static void ApplyParams()
    {
        if(current == null)
        {
            m_currentParams = null;
            return;
        }

        if(m_currentParams == null)
        {
            current.Close(true);
        }
        else
        {
            current.setInfo(m_currentParams.Message, m_currentParams.Target, m_currentParams.Position, m_currentParams.Offset, m_currentParams.WithBlocker, m_currentParams.OnClose, m_currentParams.SortingLayer);
            current.Open();
            m_currentParams = null;
        }
    }

    /// <summary>
    /// The coroutine runs on GameSingleton because this method is static. Clearing
    /// createUiCoroutine before ApplyParams lets a later Display start a new load.
    /// </summary>
    static IEnumerator CreateUI()
    {
        yield return UICreator.Instance.CreateUIAsync<TutoTooltipUI>(ResourcesLoader.UIMenu.TutoTooltipUI);
        current = UICreator.Instance.GetUI<TutoTooltipUI>(ResourcesLoader.UIMenu.TutoTooltipUI);
        createUiCoroutine = null;
        ApplyParams();
    }

    public static void CloseCurrent(bool atOnce = false)
    {
        // A request not yet applied is cancelled with its callback fired; if loading is still
        // running, ApplyParams will then close the new instance at once.
        Params pendingParams = m_currentParams;
        m_currentParams = null;
        if(pendingParams != null)
        {
            pendingParams.OnClose.SafeInvoke();
        }

        if(current != null)
        {
            current.Close(atOnce);
        }
    }
}
