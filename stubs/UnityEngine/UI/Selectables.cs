// Plain stand-in for the game engine's UI controls (UnityEngine.UI), written for this project (not the real engine):
// Button, Toggle, Slider, InputField, Dropdown... keep their state and fire their events when the host's input
// reaches them through the EventSystem (see EventSystem.SimulateClick / SimulateType); nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public struct Navigation
    {
        [Flags]
        public enum Mode { None = 0, Horizontal = 1, Vertical = 2, Automatic = 3, Explicit = 4 }

        [SerializeField] private Mode m_Mode;
        [SerializeField] private Selectable m_SelectOnUp;
        [SerializeField] private Selectable m_SelectOnDown;
        [SerializeField] private Selectable m_SelectOnLeft;
        [SerializeField] private Selectable m_SelectOnRight;

        public Mode mode { get { return m_Mode; } set { m_Mode = value; } }
        public Selectable selectOnUp { get { return m_SelectOnUp; } set { m_SelectOnUp = value; } }
        public Selectable selectOnDown { get { return m_SelectOnDown; } set { m_SelectOnDown = value; } }
        public Selectable selectOnLeft { get { return m_SelectOnLeft; } set { m_SelectOnLeft = value; } }
        public Selectable selectOnRight { get { return m_SelectOnRight; } set { m_SelectOnRight = value; } }

        public static Navigation defaultNavigation { get { return new Navigation { m_Mode = Mode.Automatic }; } }
    }

    [Serializable]
    public struct ColorBlock
    {
        public Color normalColor { get; set; }
        public Color highlightedColor { get; set; }
        public Color pressedColor { get; set; }
        public Color selectedColor { get; set; }
        public Color disabledColor { get; set; }
        public float colorMultiplier { get; set; }
        public float fadeDuration { get; set; }

        public static ColorBlock defaultColorBlock
        {
            get
            {
                return new ColorBlock
                {
                    normalColor = new Color32(255, 255, 255, 255),
                    highlightedColor = new Color32(245, 245, 245, 255),
                    pressedColor = new Color32(200, 200, 200, 255),
                    selectedColor = new Color32(245, 245, 245, 255),
                    disabledColor = new Color32(200, 200, 200, 128),
                    colorMultiplier = 1.0f,
                    fadeDuration = 0.1f
                };
            }
        }
    }

    [Serializable]
    public struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
        public Sprite selectedSprite { get; set; }
        public Sprite disabledSprite { get; set; }
    }

    public class Selectable : UIBehaviour, IMoveHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler,
        IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }
        protected enum SelectionState { Normal, Highlighted, Pressed, Selected, Disabled }

        private static readonly List<Selectable> s_List = new List<Selectable>();
        public static List<Selectable> allSelectables { get { return s_List; } }

        [SerializeField] private Navigation m_Navigation = Navigation.defaultNavigation;
        [SerializeField] private Transition m_Transition = Transition.ColorTint;
        [SerializeField] private ColorBlock m_Colors = ColorBlock.defaultColorBlock;
        [SerializeField] private SpriteState m_SpriteState;
        [SerializeField] private bool m_Interactable = true;
        [SerializeField] private Graphic m_TargetGraphic;

        private bool m_GroupsAllowInteraction = true;
        private bool isPointerInside, isPointerDown, hasSelection;

        public Navigation navigation { get { return m_Navigation; } set { m_Navigation = value; } }
        public Transition transition { get { return m_Transition; } set { m_Transition = value; } }
        public ColorBlock colors { get { return m_Colors; } set { m_Colors = value; } }
        public SpriteState spriteState { get { return m_SpriteState; } set { m_SpriteState = value; } }
        public Graphic targetGraphic { get { return m_TargetGraphic; } set { m_TargetGraphic = value; } }
        public Image image { get { return m_TargetGraphic as Image; } set { m_TargetGraphic = value; } }
        public Animator animator { get { return GetComponent<Animator>(); } }

        public bool interactable
        {
            get { return m_Interactable; }
            set
            {
                if (m_Interactable == value) return;
                m_Interactable = value;
                if (!m_Interactable && EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject)
                    EventSystem.current.SetSelectedGameObject(null);
                OnSetProperty();
            }
        }

        protected override void Awake()
        {
            if (m_TargetGraphic == null)
                m_TargetGraphic = GetComponent<Graphic>();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            s_List.Add(this);
            if (EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject)
                hasSelection = true;
            isPointerDown = false;
            DoStateTransition(currentSelectionState, true);
        }

        protected override void OnDisable()
        {
            s_List.Remove(this);
            isPointerInside = isPointerDown = hasSelection = false;
            base.OnDisable();
        }

        protected override void OnCanvasGroupChanged()
        {
            OnSetProperty();
        }

        /// <summary>Interactable, and no enabled CanvasGroup above it turns interaction off.</summary>
        public virtual bool IsInteractable()
        {
            m_GroupsAllowInteraction = true;
            for (Transform t = transform; t != null; t = t.parent)
            {
                bool stop = false;
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    if (!g.interactable) { m_GroupsAllowInteraction = false; stop = true; }
                    if (g.ignoreParentGroups) stop = true;
                }
                if (stop) break;
            }
            return m_GroupsAllowInteraction && m_Interactable;
        }

        protected SelectionState currentSelectionState
        {
            get
            {
                if (!IsInteractable()) return SelectionState.Disabled;
                if (isPointerDown) return SelectionState.Pressed;
                if (hasSelection) return SelectionState.Selected;
                if (isPointerInside) return SelectionState.Highlighted;
                return SelectionState.Normal;
            }
        }

        private void OnSetProperty()
        {
            if (isActiveAndEnabled)
                DoStateTransition(currentSelectionState, false);
        }

        protected bool IsHighlighted() { return IsActive() && IsInteractable() && isPointerInside; }
        protected bool IsPressed() { return IsActive() && IsInteractable() && isPointerDown; }

        /// <summary>The look of a state: a tint or a sprite, applied at once (nothing is drawn).</summary>
        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
            if (!gameObject.activeInHierarchy) return;
            Color tint;
            Sprite sprite;
            switch (state)
            {
                case SelectionState.Highlighted: tint = m_Colors.highlightedColor; sprite = m_SpriteState.highlightedSprite; break;
                case SelectionState.Pressed: tint = m_Colors.pressedColor; sprite = m_SpriteState.pressedSprite; break;
                case SelectionState.Selected: tint = m_Colors.selectedColor; sprite = m_SpriteState.selectedSprite; break;
                case SelectionState.Disabled: tint = m_Colors.disabledColor; sprite = m_SpriteState.disabledSprite; break;
                default: tint = m_Colors.normalColor; sprite = null; break;
            }
            switch (m_Transition)
            {
                case Transition.ColorTint:
                    if (m_TargetGraphic != null)
                        m_TargetGraphic.CrossFadeColor(tint * m_Colors.colorMultiplier, 0f, true, true);
                    break;
                case Transition.SpriteSwap:
                    if (image != null)
                        image.overrideSprite = sprite;
                    break;
            }
        }

        public virtual void Select()
        {
            if (EventSystem.current == null || EventSystem.current.alreadySelecting) return;
            EventSystem.current.SetSelectedGameObject(gameObject);
        }

        public virtual void OnMove(AxisEventData eventData) { }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (IsInteractable() && navigation.mode != Navigation.Mode.None && EventSystem.current != null)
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

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

        private void Press()
        {
            if (!IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            Press();
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            Press();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ToggleTransition { None, Fade }

        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        public ToggleTransition toggleTransition = ToggleTransition.Fade;
        public Graphic graphic;
        public ToggleEvent onValueChanged = new ToggleEvent();

        [SerializeField] private ToggleGroup m_Group;
        [SerializeField] private bool m_IsOn;

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                SetToggleGroup(value, true);
            }
        }

        public bool isOn
        {
            get { return m_IsOn; }
            set { Set(value, true); }
        }

        public void SetIsOnWithoutNotify(bool value)
        {
            Set(value, false);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetToggleGroup(m_Group, false);
            PlayEffect();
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
            if (newGroup != null && m_IsOn && IsActive()) newGroup.NotifyToggleOn(this);
        }

        private void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            if (m_Group != null && IsActive())
            {
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this, sendCallback);
                }
            }
            PlayEffect();
            if (sendCallback)
                onValueChanged.Invoke(m_IsOn);
        }

        private void PlayEffect()
        {
            if (graphic != null)
                graphic.CrossFadeAlpha(m_IsOn ? 1f : 0f, 0f, true);
        }

        private void InternalToggle()
        {
            if (!IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            InternalToggle();
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            InternalToggle();
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        [SerializeField] private bool m_AllowSwitchOff;
        private readonly List<Toggle> m_Toggles = new List<Toggle>();

        public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }

        public void NotifyToggleOn(Toggle toggle, bool sendCallback = true)
        {
            foreach (var t in m_Toggles.ToArray())
            {
                if (t == toggle) continue;
                if (sendCallback) t.isOn = false;
                else t.SetIsOnWithoutNotify(false);
            }
        }

        public void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }

        public void RegisterToggle(Toggle toggle)
        {
            if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle);
        }

        public bool AnyTogglesOn() { return m_Toggles.Exists(t => t.isOn); }

        public IEnumerable<Toggle> ActiveToggles() { return m_Toggles.FindAll(t => t.isOn); }

        public void SetAllTogglesOff(bool sendCallback = true)
        {
            bool old = m_AllowSwitchOff;
            m_AllowSwitchOff = true;
            foreach (var t in m_Toggles.ToArray())
            {
                if (sendCallback) t.isOn = false;
                else t.SetIsOnWithoutNotify(false);
            }
            m_AllowSwitchOff = old;
        }
    }

    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        [SerializeField] private RectTransform m_FillRect;
        [SerializeField] private RectTransform m_HandleRect;
        [SerializeField] private Direction m_Direction = Direction.LeftToRight;
        [SerializeField] private float m_MinValue;
        [SerializeField] private float m_MaxValue = 1f;
        [SerializeField] private bool m_WholeNumbers;
        [SerializeField] protected float m_Value;
        [SerializeField] private SliderEvent m_OnValueChanged = new SliderEvent();

        public RectTransform fillRect { get { return m_FillRect; } set { m_FillRect = value; } }
        public RectTransform handleRect { get { return m_HandleRect; } set { m_HandleRect = value; } }
        public Direction direction { get { return m_Direction; } set { m_Direction = value; } }
        public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value, true); } }
        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value, true); } }
        public bool wholeNumbers { get { return m_WholeNumbers; } set { m_WholeNumbers = value; Set(m_Value, true); } }
        public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public virtual float value
        {
            get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; }
            set { Set(value, true); }
        }

        public float normalizedValue
        {
            get { return Mathf.Approximately(minValue, maxValue) ? 0 : Mathf.InverseLerp(minValue, maxValue, value); }
            set { this.value = Mathf.Lerp(minValue, maxValue, value); }
        }

        public virtual void SetValueWithoutNotify(float input) { Set(input, false); }

        protected virtual void Set(float input, bool sendCallback = true)
        {
            float newValue = Mathf.Clamp(input, minValue, maxValue);
            if (wholeNumbers) newValue = Mathf.Round(newValue);
            if (m_Value == newValue) return;
            m_Value = newValue;
            if (sendCallback) m_OnValueChanged.Invoke(newValue);
        }
    }

    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler, IUpdateSelectedHandler
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum InputType { Standard, AutoCorrect, Password }
        public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        [SerializeField] protected Text m_TextComponent;
        [SerializeField] protected Graphic m_Placeholder;
        [SerializeField] private ContentType m_ContentType = ContentType.Standard;
        [SerializeField] private InputType m_InputType = InputType.Standard;
        [SerializeField] private CharacterValidation m_CharacterValidation = CharacterValidation.None;
        [SerializeField] private LineType m_LineType = LineType.SingleLine;
        [SerializeField] private int m_CharacterLimit;
        [SerializeField] private bool m_ReadOnly;
        [SerializeField] private SubmitEvent m_OnEndEdit = new SubmitEvent();
        [SerializeField] private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] private OnValidateInput m_OnValidateInput;
        [SerializeField] protected string m_Text = string.Empty;

        private bool m_AllowInput;
        protected int m_CaretPosition;
        protected int m_CaretSelectPosition;

        public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; UpdateLabel(); } }
        public Graphic placeholder { get { return m_Placeholder; } set { m_Placeholder = value; UpdateLabel(); } }
        public ContentType contentType { get { return m_ContentType; } set { m_ContentType = value; } }
        public InputType inputType { get { return m_InputType; } set { m_InputType = value; } }
        public CharacterValidation characterValidation { get { return m_CharacterValidation; } set { m_CharacterValidation = value; } }
        public LineType lineType { get { return m_LineType; } set { m_LineType = value; } }
        public bool multiLine { get { return m_LineType != LineType.SingleLine; } }
        public int characterLimit { get { return m_CharacterLimit; } set { m_CharacterLimit = Math.Max(0, value); } }
        public bool readOnly { get { return m_ReadOnly; } set { m_ReadOnly = value; } }
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public OnValidateInput onValidateInput { get { return m_OnValidateInput; } set { m_OnValidateInput = value; } }
        public bool isFocused { get { return m_AllowInput; } }

        public int caretPosition
        {
            get { return m_CaretSelectPosition; }
            set { selectionAnchorPosition = value; selectionFocusPosition = value; }
        }

        public int selectionAnchorPosition
        {
            get { return m_CaretPosition; }
            set { m_CaretPosition = Mathf.Clamp(value, 0, text.Length); }
        }

        public int selectionFocusPosition
        {
            get { return m_CaretSelectPosition; }
            set { m_CaretSelectPosition = Mathf.Clamp(value, 0, text.Length); }
        }

        public string text
        {
            get { return m_Text; }
            set { SetText(value, true); }
        }

        public void SetTextWithoutNotify(string input) { SetText(input, false); }

        protected virtual void SetText(string value, bool sendCallback)
        {
            if (value == null) value = "";
            if (m_LineType == LineType.SingleLine) value = value.Replace("\n", "").Replace("\r", "");
            // Typed text goes through the validation a keyboard entry would.
            if (m_OnValidateInput != null || m_CharacterValidation != CharacterValidation.None)
            {
                var sb = new System.Text.StringBuilder();
                foreach (char c in value)
                {
                    char ch = m_OnValidateInput != null ? m_OnValidateInput(sb.ToString(), sb.Length, c) : Validate(sb.ToString(), sb.Length, c);
                    if (ch != 0) sb.Append(ch);
                }
                value = sb.ToString();
            }
            if (m_CharacterLimit > 0 && value.Length > m_CharacterLimit) value = value.Substring(0, m_CharacterLimit);
            if (m_Text == value) return;
            m_Text = value;
            m_CaretPosition = Math.Min(m_CaretPosition, m_Text.Length);
            m_CaretSelectPosition = Math.Min(m_CaretSelectPosition, m_Text.Length);
            if (sendCallback) m_OnValueChanged.Invoke(m_Text);
            UpdateLabel();
        }

        protected char Validate(string text, int pos, char ch)
        {
            switch (m_CharacterValidation)
            {
                case CharacterValidation.Integer:
                    if (char.IsDigit(ch) || (ch == '-' && pos == 0 && !text.Contains("-"))) return ch;
                    return '\0';
                case CharacterValidation.Decimal:
                    if (char.IsDigit(ch) || (ch == '-' && pos == 0 && !text.Contains("-")) || (ch == '.' && !text.Contains("."))) return ch;
                    return '\0';
                case CharacterValidation.Alphanumeric:
                    return char.IsLetterOrDigit(ch) ? ch : '\0';
                default:
                    return ch;
            }
        }

        protected virtual void UpdateLabel()
        {
            if (m_TextComponent != null)
                m_TextComponent.text = m_ContentType == ContentType.Password || m_InputType == InputType.Password ? new string('*', m_Text.Length) : m_Text;
            if (m_Placeholder != null)
                m_Placeholder.enabled = string.IsNullOrEmpty(m_Text);
        }

        public void ForceLabelUpdate() { UpdateLabel(); }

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
            m_AllowInput = true;
        }

        public void DeactivateInputField()
        {
            m_AllowInput = false;
        }

        public void MoveTextEnd(bool shift)
        {
            m_CaretSelectPosition = m_Text.Length;
            if (!shift) m_CaretPosition = m_CaretSelectPosition;
        }

        public void MoveTextStart(bool shift)
        {
            m_CaretSelectPosition = 0;
            if (!shift) m_CaretPosition = 0;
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

        public virtual void OnSubmit(BaseEventData eventData)
        {
            if (!IsActive() || !IsInteractable()) return;
            if (!isFocused)
            {
                ActivateInputField();
                return;
            }
            DeactivateInputField();
            m_OnEndEdit.Invoke(m_Text);
        }

        public virtual void OnUpdateSelected(BaseEventData eventData) { }
    }

    public class Dropdown : Selectable, IPointerClickHandler, ISubmitHandler, ICancelHandler
    {
        [Serializable]
        public class OptionData
        {
            [SerializeField] private string m_Text;
            [SerializeField] private Sprite m_Image;

            public OptionData() { }
            public OptionData(string text) { this.text = text; }
            public OptionData(Sprite image) { this.image = image; }
            public OptionData(string text, Sprite image) { this.text = text; this.image = image; }

            public string text { get { return m_Text; } set { m_Text = value; } }
            public Sprite image { get { return m_Image; } set { m_Image = value; } }
        }

        [Serializable]
        public class OptionDataList
        {
            [SerializeField] private List<OptionData> m_Options = new List<OptionData>();
            public List<OptionData> options { get { return m_Options; } set { m_Options = value; } }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int> { }

        [SerializeField] private RectTransform m_Template;
        [SerializeField] private Text m_CaptionText;
        [SerializeField] private Image m_CaptionImage;
        [SerializeField] private Text m_ItemText;
        [SerializeField] private Image m_ItemImage;
        [SerializeField] private int m_Value;
        [SerializeField] private OptionDataList m_Options = new OptionDataList();
        [SerializeField] private DropdownEvent m_OnValueChanged = new DropdownEvent();

        private GameObject m_Dropdown;
        private GameObject m_Blocker;

        public RectTransform template { get { return m_Template; } set { m_Template = value; } }
        public Text captionText { get { return m_CaptionText; } set { m_CaptionText = value; RefreshShownValue(); } }
        public Image captionImage { get { return m_CaptionImage; } set { m_CaptionImage = value; RefreshShownValue(); } }
        public Text itemText { get { return m_ItemText; } set { m_ItemText = value; } }
        public Image itemImage { get { return m_ItemImage; } set { m_ItemImage = value; } }
        public List<OptionData> options { get { return m_Options.options; } set { m_Options.options = value; RefreshShownValue(); } }
        public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public int value
        {
            get { return m_Value; }
            set { Set(value, true); }
        }

        public void SetValueWithoutNotify(int input) { Set(input, false); }

        private void Set(int v, bool sendCallback)
        {
            if (v == m_Value || options.Count == 0) return;
            m_Value = Mathf.Clamp(v, 0, options.Count - 1);
            RefreshShownValue();
            if (sendCallback) m_OnValueChanged.Invoke(m_Value);
        }

        public void RefreshShownValue()
        {
            var data = options.Count > 0 && m_Value >= 0 && m_Value < options.Count ? options[m_Value] : new OptionData();
            if (m_CaptionText != null) m_CaptionText.text = data.text ?? "";
            if (m_CaptionImage != null)
            {
                m_CaptionImage.sprite = data.image;
                m_CaptionImage.enabled = data.image != null;
            }
        }

        public void AddOptions(List<OptionData> options) { this.options.AddRange(options); RefreshShownValue(); }
        public void AddOptions(List<string> options) { foreach (var s in options) this.options.Add(new OptionData(s)); RefreshShownValue(); }
        public void AddOptions(List<Sprite> options) { foreach (var s in options) this.options.Add(new OptionData(s)); RefreshShownValue(); }

        public void ClearOptions()
        {
            options.Clear();
            m_Value = 0;
            RefreshShownValue();
        }

        protected override void Start()
        {
            base.Start();
            RefreshShownValue();
        }

        protected override void OnDisable()
        {
            ImmediateDestroyDropdownList();
            base.OnDisable();
        }

        public virtual void OnPointerClick(PointerEventData eventData) { Show(); }
        public virtual void OnSubmit(BaseEventData eventData) { Show(); }
        public virtual void OnCancel(BaseEventData eventData) { Hide(); }

        /// <summary>
        /// Opens the list: a "Dropdown List" child holding one "Item i: text" object per option, each a Toggle
        /// (the current one on) that picks its option when clicked; a blocker under the root canvas closes it.
        /// </summary>
        public void Show()
        {
            if (!IsActive() || !IsInteractable() || m_Dropdown != null) return;
            var rootCanvas = GetComponentInParent<Canvas>();
            if (rootCanvas != null) rootCanvas = rootCanvas.rootCanvas;

            m_Dropdown = new GameObject("Dropdown List", typeof(RectTransform));
            m_Dropdown.transform.SetParent(transform, false);
            for (int i = 0; i < options.Count; i++)
            {
                int index = i;
                var item = new GameObject("Item " + i + ": " + options[i].text, typeof(RectTransform));
                item.transform.SetParent(m_Dropdown.transform, false);
                var label = new GameObject("Item Label", typeof(RectTransform));
                label.transform.SetParent(item.transform, false);
                label.AddComponent<Text>().text = options[i].text ?? "";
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

        public void Hide()
        {
            if (m_Dropdown != null)
            {
                DestroyDropdownList(m_Dropdown);
                m_Dropdown = null;
            }
            if (m_Blocker != null)
            {
                DestroyBlocker(m_Blocker);
                m_Blocker = null;
            }
            Select();
        }

        private void ImmediateDestroyDropdownList()
        {
            if (m_Dropdown != null) Destroy(m_Dropdown);
            if (m_Blocker != null) Destroy(m_Blocker);
            m_Dropdown = m_Blocker = null;
        }

        protected virtual GameObject CreateBlocker(Canvas rootCanvas)
        {
            var blocker = new GameObject("Blocker", typeof(RectTransform));
            if (rootCanvas != null)
                blocker.transform.SetParent(rootCanvas.transform, false);
            blocker.AddComponent<Image>().color = Color.clear;
            blocker.AddComponent<Button>().onClick.AddListener(Hide);
            return blocker;
        }

        protected virtual void DestroyBlocker(GameObject blocker) { Destroy(blocker); }
        protected virtual void DestroyDropdownList(GameObject dropdownList) { Destroy(dropdownList); }
    }
}
