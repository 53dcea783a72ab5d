// Plain stand-in for the game engine's UI event system (UnityEngine.EventSystems), written for this project (not the real engine):
// nothing is drawn and no device is read; the host passes its clicks and pointer events in through the
// stand-in-only EventSystem.Simulate* calls, which run the handler interfaces on the objects like the engine would.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
    public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }
    public interface IUpdateSelectedHandler : IEventSystemHandler { void OnUpdateSelected(BaseEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
    public interface IMoveHandler : IEventSystemHandler { void OnMove(AxisEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }
    public interface ICancelHandler : IEventSystemHandler { void OnCancel(BaseEventData eventData); }

    public enum EventTriggerType
    {
        PointerEnter = 0, PointerExit = 1, PointerDown = 2, PointerUp = 3, PointerClick = 4, Drag = 5, Drop = 6, Scroll = 7,
        UpdateSelected = 8, Select = 9, Deselect = 10, Move = 11, InitializePotentialDrag = 12, BeginDrag = 13, EndDrag = 14,
        Submit = 15, Cancel = 16
    }

    /// <summary>Base of the engine's UI components: the life-cycle messages as overridable methods.</summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }

        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class AxisEventData : BaseEventData
    {
        public AxisEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public RaycastResult pointerPressRaycast { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }
        public Camera pressEventCamera { get { return pointerPressRaycast.module == null ? null : pointerPressRaycast.module.eventCamera; } }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
        public BaseRaycaster module;
    }

    public abstract class BaseRaycaster : UIBehaviour
    {
        public abstract Camera eventCamera { get; }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        private static T ValidateEventData<T>(BaseEventData data) where T : class
        {
            var t = data as T;
            if (t == null)
                throw new ArgumentException(string.Format("Invalid type: {0} passed to event expecting {1}", data.GetType(), typeof(T)));
            return t;
        }

        public static readonly EventFunction<IPointerEnterHandler> pointerEnterHandler = (h, d) => h.OnPointerEnter(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IPointerExitHandler> pointerExitHandler = (h, d) => h.OnPointerExit(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IPointerDownHandler> pointerDownHandler = (h, d) => h.OnPointerDown(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IPointerUpHandler> pointerUpHandler = (h, d) => h.OnPointerUp(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IPointerClickHandler> pointerClickHandler = (h, d) => h.OnPointerClick(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IBeginDragHandler> beginDragHandler = (h, d) => h.OnBeginDrag(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IDragHandler> dragHandler = (h, d) => h.OnDrag(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IEndDragHandler> endDragHandler = (h, d) => h.OnEndDrag(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<ISelectHandler> selectHandler = (h, d) => h.OnSelect(d);
        public static readonly EventFunction<IDeselectHandler> deselectHandler = (h, d) => h.OnDeselect(d);

        private static List<T> GetHandlers<T>(GameObject target) where T : IEventSystemHandler
        {
            var list = new List<T>();
            if (target == null || !target.activeInHierarchy)
                return list;
            foreach (var c in target.GetComponents<Component>())
            {
                if (!(c is T))
                    continue;
                var b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled)
                    continue;
                list.Add((T)(object)c);
            }
            return list;
        }

        /// <summary>Runs the function on every enabled handler of type T on the target (a handler's exception is logged
        /// and the others still run); true if there was one.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            var handlers = GetHandlers<T>(target);
            foreach (var h in handlers)
            {
                try { functor(h, eventData); }
                catch (Exception e) { Debug.LogException(e); }
            }
            return handlers.Count > 0;
        }

        /// <summary>The target or the nearest parent that handles T.</summary>
        internal static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            if (root == null) return null;
            Transform t = root.transform;
            while (t != null)
            {
                if (GetHandlers<T>(t.gameObject).Count > 0)
                    return t.gameObject;
                t = t.parent;
            }
            return null;
        }

        /// <summary>Runs the event on the first object, from root up through its parents, that handles it.</summary>
        internal static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            var handler = GetEventHandler<T>(root);
            if (handler != null)
                Execute(handler, eventData, callbackFunction);
            return handler;
        }
    }

    public abstract class BaseInputModule : UIBehaviour
    {
    }

    /// <summary>Reads no device here: the host's input comes in through EventSystem.Simulate*.</summary>
    public class StandaloneInputModule : BaseInputModule
    {
    }

    public class EventSystem : UIBehaviour
    {
        private static readonly List<EventSystem> s_Systems = new List<EventSystem>();

        public static EventSystem current
        {
            get { return s_Systems.Count > 0 ? s_Systems[0] : null; }
            set
            {
                int i = s_Systems.IndexOf(value);
                if (i >= 0)
                {
                    s_Systems.RemoveAt(i);
                    s_Systems.Insert(0, value);
                }
            }
        }

        [SerializeField] private int m_DragThreshold = 10;

        private GameObject m_CurrentSelected;
        private bool m_SelectionGuard;
        private GameObject m_PointerOver;

        public GameObject currentSelectedGameObject { get { return m_CurrentSelected; } }
        public int pixelDragThreshold { get { return m_DragThreshold; } set { m_DragThreshold = value; } }
        public bool alreadySelecting { get { return m_SelectionGuard; } }

        protected override void OnEnable()
        {
            base.OnEnable();
            s_Systems.Add(this);
        }

        protected override void OnDisable()
        {
            s_Systems.Remove(this);
            base.OnDisable();
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            SetSelectedGameObject(selected, new BaseEventData(this));
        }

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            if (m_SelectionGuard)
            {
                Debug.LogError("Attempting to select " + selected + "while already selecting an object.");
                return;
            }
            m_SelectionGuard = true;
            try
            {
                if (selected == m_CurrentSelected)
                    return;
                ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.deselectHandler);
                m_CurrentSelected = selected;
                ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.selectHandler);
            }
            finally
            {
                m_SelectionGuard = false;
            }
        }

        /// <summary>Nothing is drawn, so the only thing under the pointer is the object the host last pointed at.</summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            if (m_PointerOver != null && m_PointerOver.activeInHierarchy)
                raycastResults.Add(RaycastOn(m_PointerOver));
        }

        private static RaycastResult RaycastOn(GameObject target)
        {
            return new RaycastResult { gameObject = target, module = target.GetComponentInParent<BaseRaycaster>() };
        }

        // ---- Stand-in only: the host's input --------------------------------------------------------------

        /// <summary>True if the object is shown and a click would reach it (active, and no CanvasGroup above blocks raycasts).</summary>
        private static bool CanReceivePointer(GameObject target)
        {
            if (target == null || !target.activeInHierarchy)
                return false;
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    if (!g.blocksRaycasts) return false;
                    if (g.ignoreParentGroups) return true;
                }
            }
            return true;
        }

        private PointerEventData NewPointer()
        {
            return new PointerEventData(this) { button = PointerEventData.InputButton.Left };
        }

        /// <summary>
        /// Stand-in only: the pointer moves onto the target (exit on the previous object, enter on the new one, up through
        /// parents); null: the pointer leaves what it was on.
        /// </summary>
        public static void SimulatePointerEnter(GameObject target)
        {
            var es = current;
            if (es == null) return;
            var data = es.NewPointer();
            var previous = es.m_PointerOver;
            if (previous == target) return;
            for (Transform t = previous != null ? previous.transform : null; t != null; t = t.parent)
            {
                if (target != null && target.transform.IsChildOf(t)) break;
                ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerExitHandler);
            }
            es.m_PointerOver = target;
            for (Transform t = target != null ? target.transform : null; t != null; t = t.parent)
            {
                if (previous != null && previous.transform.IsChildOf(t)) break;
                ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerEnterHandler);
            }
        }

        /// <summary>
        /// Stand-in only: a click of the host on the target (the left button unless told), as the engine sends it: pointer enter, pointer down
        /// (selecting the pressed object), pointer up and click, each to the first object up the hierarchy that handles it.
        /// Button, Toggle, Dropdown... react through their IPointerClickHandler (to the left button only). False if the click
        /// can't reach the target (no EventSystem, object hidden, or a CanvasGroup above blocks raycasts).
        /// </summary>
        public static bool SimulateClick(GameObject target, PointerEventData.InputButton button = PointerEventData.InputButton.Left)
        {
            // The engine reads input in the EventSystem's Update, after the Start of the objects shown since the last frame.
            LifeCycle.RunStarts();
            var es = current;
            if (es == null || !CanReceivePointer(target))
                return false;
            SimulatePointerEnter(target);
            var data = es.NewPointer();
            data.button = button;
            data.pressPosition = data.position;
            data.pointerPressRaycast = RaycastOn(target);

            // Pressing elsewhere than the selected object clears the selection; a Selectable selects itself on its pointer down.
            var selectable = ExecuteEvents.GetEventHandler<ISelectHandler>(target);
            if (selectable != es.m_CurrentSelected)
                es.SetSelectedGameObject(null, data);

            var press = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler);
            if (press == null)
                press = ExecuteEvents.GetEventHandler<IPointerClickHandler>(target);

            // The release goes to what was pressed; the click only if that also handles clicks for the target.
            ExecuteEvents.Execute(press, data, ExecuteEvents.pointerUpHandler);
            if (press != null && press == ExecuteEvents.GetEventHandler<IPointerClickHandler>(target))
                ExecuteEvents.Execute(press, data, ExecuteEvents.pointerClickHandler);
            return true;
        }

        private GameObject m_Dragged, m_DragPressed;
        private PointerEventData m_DragData;

        /// <summary>
        /// Stand-in only: the host presses on the target, drags it and holds it with the pointer at the given screen
        /// position (Input.mousePosition): begin drag and drag go to the first object up the hierarchy that handles them.
        /// SimulateDrop releases it. False if the press can't reach the target.
        /// </summary>
        public static bool SimulateDrag(GameObject target, Vector2 to)
        {
            var es = current;
            if (es == null || !CanReceivePointer(target))
                return false;
            SimulatePointerEnter(target);
            var data = es.NewPointer();
            data.position = data.pressPosition = Input.mousePosition;
            data.pointerPressRaycast = RaycastOn(target);
            es.m_DragPressed = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler);
            es.m_Dragged = ExecuteEvents.GetEventHandler<IDragHandler>(target);
            es.m_DragData = data;
            data.dragging = true;
            ExecuteEvents.Execute(es.m_Dragged, data, ExecuteEvents.beginDragHandler);
            data.delta = to - data.position;
            data.position = to;
            Input.mousePosition = to;
            ExecuteEvents.Execute(es.m_Dragged, data, ExecuteEvents.dragHandler);
            return true;
        }

        /// <summary>Stand-in only: the host releases what it drags where the pointer is (end drag, pointer up).</summary>
        public static void SimulateDrop()
        {
            var es = current;
            if (es == null || es.m_DragData == null) return;
            var data = es.m_DragData;
            es.m_DragData = null;
            data.dragging = false;
            ExecuteEvents.Execute(es.m_Dragged, data, ExecuteEvents.endDragHandler);
            ExecuteEvents.Execute(es.m_DragPressed, data, ExecuteEvents.pointerUpHandler);
        }

        /// <summary>
        /// Stand-in only: the host types into the InputField on the target (or under it): the field takes the focus,
        /// its text becomes the given text (onValueChanged runs), then the edit ends (onEndEdit runs). False if there is none.
        /// </summary>
        public static bool SimulateType(GameObject target, string text)
        {
            if (target == null || !target.activeInHierarchy)
                return false;
            var field = target.GetComponentInChildren<UnityEngine.UI.InputField>();
            // A slider takes the number typed as the value it is dragged to.
            var slider = field == null ? target.GetComponentInChildren<UnityEngine.UI.Slider>() : null;
            if (slider != null && slider.IsActive() && slider.IsInteractable()
                && float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var value))
            {
                slider.value = value;
                return true;
            }
            if (field == null || !field.IsActive() || !field.IsInteractable())
                return false;
            var es = current;
            if (es != null)
                es.SetSelectedGameObject(field.gameObject);
            field.ActivateInputField();
            field.Type(text ?? "");
            field.DeactivateInputField();
            field.onEndEdit.Invoke(field.text);
            return true;
        }
    }

    /// <summary>Runs its entries for the pointer and selection events the host's input sends.</summary>
    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerClickHandler, ISelectHandler, IDeselectHandler
    {
        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData> { }

        [Serializable]
        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        [SerializeField] private List<Entry> m_Delegates;

        public List<Entry> triggers
        {
            get { return m_Delegates ?? (m_Delegates = new List<Entry>()); }
            set { m_Delegates = value; }
        }

        private void Run(EventTriggerType id, BaseEventData eventData)
        {
            foreach (var entry in triggers.ToArray())
                if (entry.eventID == id && entry.callback != null)
                    entry.callback.Invoke(eventData);
        }

        public virtual void OnPointerEnter(PointerEventData eventData) { Run(EventTriggerType.PointerEnter, eventData); }
        public virtual void OnPointerExit(PointerEventData eventData) { Run(EventTriggerType.PointerExit, eventData); }
        public virtual void OnPointerDown(PointerEventData eventData) { Run(EventTriggerType.PointerDown, eventData); }
        public virtual void OnPointerUp(PointerEventData eventData) { Run(EventTriggerType.PointerUp, eventData); }
        public virtual void OnPointerClick(PointerEventData eventData) { Run(EventTriggerType.PointerClick, eventData); }
        public virtual void OnSelect(BaseEventData eventData) { Run(EventTriggerType.Select, eventData); }
        public virtual void OnDeselect(BaseEventData eventData) { Run(EventTriggerType.Deselect, eventData); }
    }
}
