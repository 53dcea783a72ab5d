// Plain stand-in for the game engine's UI controls (UnityEngine.UI), written for this project (not the real engine):
// Button, Toggle, Slider, InputField, Dropdown keep their state and fire their events when the host's input reaches
// them through the EventSystem (see EventSystem.SimulateClick / SimulateType); nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public struct ColorBlock
    {
        public Color normalColor { get; set; }
        public Color highlightedColor { get; set; }
        public Color pressedColor { get; set; }
        public Color disabledColor { get; set; }
        public float colorMultiplier { get; set; }
        public float fadeDuration { get; set; }

        internal static ColorBlock defaultColorBlock
        {
            get
            {
                return new ColorBlock
                {
                    normalColor = new Color32(255, 255, 255, 255),
                    highlightedColor = new Color32(245, 245, 245, 255),
                    pressedColor = new Color32(200, 200, 200, 255),
                    disabledColor = new Color32(200, 200, 200, 128),
                    colorMultiplier = 1.0f,
                    fadeDuration = 0.1f
                };
            }
        }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler,
        ISelectHandler, IDeselectHandler
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }
        protected enum SelectionState { Normal, Highlighted, Pressed, Disabled }

        [SerializeField] private Transition m_Transition = Transition.ColorTint;
        [SerializeField] private ColorBlock m_Colors = ColorBlock.defaultColorBlock;
        [SerializeField] private bool m_Interactable = true;
        [SerializeField] private Graphic m_TargetGraphic;

        private bool isPointerInside, isPointerDown, hasSelection;

        public Transition transition { get { return m_Transition; } set { m_Transition = value; } }
        public ColorBlock colors { get { return m_Colors; } set { m_Colors = value; } }
        public Graphic targetGraphic { get { return m_TargetGraphic; } set { m_TargetGraphic = value; } }
        // A blank placeholder's button is asked for its animator as the game asks (a prefab's animated button has one).
        public Animator animator { get { return GetComponent<Animator>() ?? (gameObject.m_placeholder ? (Animator)Placeholders.AddFilled(gameObject, typeof(Animator), 1) : null); } }

        public bool interactable
        {
            get { return m_Interactable; }
            set
            {
                if (m_Interactable == value) return;
                m_Interactable = value;
                if (!m_Interactable && EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject)
                    EventSystem.current.SetSelectedGameObject(null);
                if (isActiveAndEnabled)
                    DoStateTransition(currentSelectionState, false);
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject)
                hasSelection = true;
            isPointerDown = false;
            DoStateTransition(currentSelectionState, true);
        }

        protected override void OnDisable()
        {
            isPointerInside = isPointerDown = hasSelection = false;
            base.OnDisable();
        }

        /// <summary>Interactable, and no enabled CanvasGroup above it turns interaction off.</summary>
        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                bool stop = false;
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    if (!g.interactable) return false;
                    if (g.ignoreParentGroups) stop = true;
                }
                if (stop) break;
            }
            return true;
        }

        private SelectionState currentSelectionState
        {
            get
            {
                if (!IsInteractable()) return SelectionState.Disabled;
                if (isPointerDown) return SelectionState.Pressed;
                if (hasSelection || isPointerInside) return SelectionState.Highlighted;
                return SelectionState.Normal;
            }
        }

        /// <summary>The look of a state: the tint is applied at once (nothing is drawn).</summary>
        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
            // Only the ColorTint transition is shown, and always at once: fadeDuration and instant
            // are ignored, and SpriteSwap and Animation do nothing. Unity fades over fadeDuration
            // unless instant, and for the other transitions it swaps sprites or sets animator
            // triggers.
            if (!gameObject.activeInHierarchy || m_Transition != Transition.ColorTint || m_TargetGraphic == null) return;
            Color tint;
            switch (state)
            {
                case SelectionState.Highlighted: tint = m_Colors.highlightedColor; break;
                case SelectionState.Pressed: tint = m_Colors.pressedColor; break;
                case SelectionState.Disabled: tint = m_Colors.disabledColor; break;
                default: tint = m_Colors.normalColor; break;
            }
            m_TargetGraphic.CrossFadeColor(tint * m_Colors.colorMultiplier, 0f, true, true);
        }

        public virtual void Select()
        {
            if (EventSystem.current == null || EventSystem.current.alreadySelecting) return;
            EventSystem.current.SetSelectedGameObject(gameObject);
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (IsInteractable() && EventSystem.current != null)
                EventSystem.current.SetSelectedGameObject(gameObject, eventData);
            isPointerDown = true;
            DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            isPointerDown = false;
            DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnPointerEnter(PointerEventData eventData)
        {
            isPointerInside = true;
            DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
            isPointerInside = false;
            DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnSelect(BaseEventData eventData)
        {
            hasSelection = true;
            DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnDeselect(BaseEventData eventData)
        {
            hasSelection = false;
            DoStateTransition(currentSelectionState, false);
        }
    }

    /// <summary>
    /// There is no ISubmitHandler here, so a submit key press never clicks the button, unlike
    /// Unity's Button, which also invokes onClick on submit.
    /// </summary>
    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (!IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        public ToggleEvent onValueChanged = new ToggleEvent();

        [SerializeField] private ToggleGroup m_Group;
        /// <summary>
        /// No checkmark graphic is kept or faded here, unlike Unity's Toggle, which shows its
        /// graphic while it is on.
        /// </summary>
        [SerializeField] private bool m_IsOn;

        public ToggleGroup group
        {
            get { return m_Group; }
            set { SetToggleGroup(value, true); }
        }

        public bool isOn
        {
            get { return m_IsOn; }
            set { Set(value, true); }
        }

        internal void SetIsOnWithoutNotify(bool value) { Set(value, false); }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetToggleGroup(m_Group, false);
        }

        protected override void OnDisable()
        {
            SetToggleGroup(null, false);
            base.OnDisable();
        }

        private void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
        {
            if (m_Group != null) m_Group.UnregisterToggle(this);
            if (setMemberValue) m_Group = newGroup;
            if (newGroup != null && IsActive()) newGroup.RegisterToggle(this);
            if (newGroup != null && m_IsOn && IsActive()) newGroup.NotifyToggleOn(this, true);
        }

        private void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            // In a group one toggle is on: turning one on turns the others off; the last one stays on unless the group allows none.
            if (m_Group != null && IsActive())
            {
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this, sendCallback);
                }
            }
            if (sendCallback)
                onValueChanged.Invoke(m_IsOn);
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (!IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        [SerializeField] private bool m_AllowSwitchOff;
        private readonly List<Toggle> m_Toggles = new List<Toggle>();

        /// <summary>
        /// This is read-only and internal here; in Unity allowSwitchOff is a public property that
        /// can also be set.
        /// </summary>
        internal bool allowSwitchOff { get { return m_AllowSwitchOff; } }

        /// <summary>
        /// A toggle that is not in the group is not checked here, unlike Unity, which throws an
        /// ArgumentException for it.
        /// </summary>
        internal void NotifyToggleOn(Toggle toggle, bool sendCallback)
        {
            foreach (var t in m_Toggles.ToArray())
            {
                if (t == toggle) continue;
                if (sendCallback) t.isOn = false;
                else t.SetIsOnWithoutNotify(false);
            }
        }

        internal void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }

        internal void RegisterToggle(Toggle toggle)
        {
            if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle);
        }

        public bool AnyTogglesOn() { return m_Toggles.Exists(t => t.isOn); }
    }

    /// <summary>
    /// There is no drag or click handling, so the value moves only when code sets it, unlike
    /// Unity's Slider, which follows the pointer along its track.
    /// </summary>
    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        [SerializeField] private float m_MinValue;
        [SerializeField] private float m_MaxValue = 1f;
        [SerializeField] private bool m_WholeNumbers;
        [SerializeField] private float m_Value;
        [SerializeField] private SliderEvent m_OnValueChanged = new SliderEvent();

        public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public virtual float value
        {
            get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; }
            set
            {
                float newValue = Mathf.Clamp(value, m_MinValue, m_MaxValue);
                if (m_WholeNumbers) newValue = Mathf.Round(newValue);
                if (m_Value == newValue) return;
                m_Value = newValue;
                m_OnValueChanged.Invoke(newValue);
            }
        }
    }

    public class InputField : Selectable, IPointerClickHandler
    {
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        [SerializeField] private Text m_TextComponent;
        [SerializeField] private Graphic m_Placeholder;
        [SerializeField] private LineType m_LineType = LineType.SingleLine;
        [SerializeField] private int m_CharacterLimit;
        [SerializeField] private bool m_HideMobileInput;
        [SerializeField] private SubmitEvent m_OnEndEdit = new SubmitEvent();
        [SerializeField] private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        private OnValidateInput m_OnValidateInput;
        [SerializeField] private string m_Text = string.Empty;

        private bool m_AllowInput;
        private int m_CaretPosition;

        public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; UpdateLabel(); } }
        public LineType lineType { get { return m_LineType; } set { m_LineType = value; } }
        public int characterLimit { get { return m_CharacterLimit; } set { m_CharacterLimit = Math.Max(0, value); } }
        public bool shouldHideMobileInput { get { return m_HideMobileInput; } set { m_HideMobileInput = value; } }
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public OnValidateInput onValidateInput { get { return m_OnValidateInput; } set { m_OnValidateInput = value; } }
        public bool isFocused { get { return m_AllowInput; } }

        public int caretPosition
        {
            get { return m_CaretPosition; }
            set { m_CaretPosition = Mathf.Clamp(value, 0, m_Text.Length); }
        }

        /// <summary>Setting the text runs it through what typing would: one line unless multi-line, the validation, the limit.</summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                if (value == null) value = "";
                if (m_LineType == LineType.SingleLine) value = value.Replace("\n", "").Replace("\r", "");
                if (m_OnValidateInput != null)
                {
                    var sb = new System.Text.StringBuilder();
                    foreach (char c in value)
                    {
                        char ch = m_OnValidateInput(sb.ToString(), sb.Length, c);
                        if (ch != 0) sb.Append(ch);
                    }
                    value = sb.ToString();
                }
                if (m_CharacterLimit > 0 && value.Length > m_CharacterLimit) value = value.Substring(0, m_CharacterLimit);
                if (m_Text == value) return;
                m_Text = value;
                m_CaretPosition = Math.Min(m_CaretPosition, m_Text.Length);
                m_OnValueChanged.Invoke(m_Text);
                UpdateLabel();
            }
        }

        /// <summary>The player's typing (stand-in only): the text becomes the typed one; what it shares at its start
        /// with the shown text stays, the rest goes through the validation as typed at the end.</summary>
        internal void Type(string typed)
        {
            var validate = m_OnValidateInput;
            if (validate == null) { text = typed; return; }
            int keep = 0;
            while (keep < m_Text.Length && keep < typed.Length && m_Text[keep] == typed[keep]) keep++;
            m_OnValidateInput = null;
            text = typed.Substring(0, keep);
            m_OnValidateInput = validate;
            foreach (char c in typed.Substring(keep))
            {
                char ch = validate(m_Text, m_Text.Length, c);
                if (ch != 0) { m_OnValidateInput = null; text = m_Text + ch; m_OnValidateInput = validate; }
            }
        }

        private void UpdateLabel()
        {
            if (m_TextComponent != null)
                m_TextComponent.text = m_Text;
            if (m_Placeholder != null)
                m_Placeholder.enabled = string.IsNullOrEmpty(m_Text);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            UpdateLabel();
        }

        protected override void OnDisable()
        {
            DeactivateInputField();
            base.OnDisable();
        }

        public void ActivateInputField()
        {
            if (m_TextComponent == null || !IsActive() || !IsInteractable()) return;
            // Focus is taken at once, so isFocused is true straight after this call. Unity only
            // marks the field to be activated on its next update, and it opens the on-screen
            // keyboard where there is one.
            m_AllowInput = true;
        }

        public void DeactivateInputField()
        {
            // onEndEdit is never invoked in this stub, unlike Unity, which sends it with the text
            // when an active field is deactivated.
            m_AllowInput = false;
        }

        public void MoveTextEnd(bool shift)
        {
            // The shift argument is ignored and no selection is made, unlike Unity, where shift
            // extends the selection to the end.
            m_CaretPosition = m_Text.Length;
        }

        public override void OnSelect(BaseEventData eventData)
        {
            base.OnSelect(eventData);
            ActivateInputField();
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            DeactivateInputField();
            base.OnDeselect(eventData);
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            ActivateInputField();
        }
    }

    public class Dropdown : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class OptionData
        {
            [SerializeField] private string m_Text;

            public OptionData() { }
            public OptionData(string text) { this.text = text; }

            public string text { get { return m_Text; } set { m_Text = value; } }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int> { }

        [SerializeField] private Text m_CaptionText;
        [SerializeField] private int m_Value;
        [SerializeField] private List<OptionData> m_Options = new List<OptionData>();
        [SerializeField] private DropdownEvent m_OnValueChanged = new DropdownEvent();

        private GameObject m_Dropdown;
        private GameObject m_Blocker;

        public List<OptionData> options { get { return m_Options; } set { m_Options = value; RefreshShownValue(); } }
        public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public int value
        {
            get { return m_Value; }
            set
            {
                if (value == m_Value || m_Options.Count == 0) return;
                m_Value = Mathf.Clamp(value, 0, m_Options.Count - 1);
                RefreshShownValue();
                m_OnValueChanged.Invoke(m_Value);
            }
        }

        public void AddOptions(List<string> options)
        {
            foreach (var text in options) m_Options.Add(new OptionData(text));
            RefreshShownValue();
        }

        public void ClearOptions()
        {
            m_Options.Clear();
            m_Value = 0;
            RefreshShownValue();
        }

        /// <summary>The caption shows the chosen option's text.</summary>
        public void RefreshShownValue()
        {
            if (m_CaptionText == null) return;
            m_CaptionText.text = m_Value >= 0 && m_Value < m_Options.Count ? m_Options[m_Value].text ?? "" : "";
        }

        protected override void Start()
        {
            base.Start();
            RefreshShownValue();
        }

        protected override void OnDisable()
        {
            if (m_Dropdown != null) Destroy(m_Dropdown);
            if (m_Blocker != null) Destroy(m_Blocker);
            m_Dropdown = m_Blocker = null;
            base.OnDisable();
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            Show();
        }

        /// <summary>
        /// Opens the list: a "Dropdown List" child holding one "Item i: text" object per option, each a Toggle
        /// (the current one on) that picks its option when clicked; a blocker under the root canvas closes it.
        /// </summary>
        private void Show()
        {
            if (!IsActive() || !IsInteractable() || m_Dropdown != null) return;
            var rootCanvas = GetComponentInParent<Canvas>();
            if (rootCanvas != null) rootCanvas = rootCanvas.rootCanvas;

            // The list is built from scratch with no template, unlike Unity's Dropdown, which
            // clones its template child and logs an error when it has none.
            m_Dropdown = new GameObject("Dropdown List", typeof(RectTransform));
            m_Dropdown.transform.SetParent(transform, false);
            for (int i = 0; i < m_Options.Count; i++)
            {
                int index = i;
                var item = new GameObject("Item " + i + ": " + m_Options[i].text, typeof(RectTransform));
                item.transform.SetParent(m_Dropdown.transform, false);
                var label = new GameObject("Item Label", typeof(RectTransform));
                label.transform.SetParent(item.transform, false);
                label.AddComponent<Text>().text = m_Options[i].text ?? "";
                var toggle = item.AddComponent<Toggle>();
                toggle.SetIsOnWithoutNotify(i == m_Value);
                toggle.onValueChanged.AddListener(on => OnSelectItem(index));
            }
            m_Blocker = CreateBlocker(rootCanvas);
        }

        private void OnSelectItem(int index)
        {
            value = index;
            Hide();
        }

        private void Hide()
        {
            // The list goes at once, unlike Unity, which fades it out and destroys it after a
            // short delay.
            if (m_Dropdown != null) Destroy(m_Dropdown);
            if (m_Blocker != null) Destroy(m_Blocker);
            m_Dropdown = m_Blocker = null;
            Select();
        }

        protected virtual GameObject CreateBlocker(Canvas rootCanvas)
        {
            // The blocker gets no Canvas, raycaster or full-screen size here, unlike Unity, whose
            // blocker stretches over the root canvas with its own sorted Canvas and raycaster to
            // catch clicks outside the list.
            var blocker = new GameObject("Blocker", typeof(RectTransform));
            if (rootCanvas != null)
                blocker.transform.SetParent(rootCanvas.transform, false);
            blocker.AddComponent<Image>().color = Color.clear;
            blocker.AddComponent<Button>().onClick.AddListener(Hide);
            return blocker;
        }
    }
}
