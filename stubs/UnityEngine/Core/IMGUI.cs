// Plain stand-in for the game engine, written for this project (draws nothing): the immediate-mode
// GUI. The frame loop calls OnGUI once a frame per key or click event of the host (Input.SimulateKey/
// SimulateText/SimulateClick), else once to repaint; nothing is drawn: no button is ever pressed, a text
// field returns the text it was given plus the characters typed while it has the focus (less those
// Backspace takes away; a field no longer drawn loses the focus), and a selection grid returns the entry a host click hits. What each behaviour's
// last OnGUI pass drew with GUI (labels, boxes, text fields, buttons, grid entries, with their places) is
// kept for the host (GUI.Drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's immediate-mode GUI types. GUI keeps static state that the frame loop drives
    /// in order: BeginFrame starts a fresh record and rolls over the named-field sets, BeginPass
    /// sets the behaviour being drawn and drops its earlier pass in that frame, and EndFrame
    /// publishes the frame's records as Drawn. Record, Edit and Grid read that state and
    /// Event.current, but only a few overloads call them. Most other controls record nothing and
    /// give back their input unchanged.
    /// </summary>
    public enum EventType
    {
        MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7,
        Layout = 8, DragUpdated = 9, DragPerform = 10, DragExited = 15, Ignore = 11, Used = 12, ValidateCommand = 13,
        ExecuteCommand = 14, ContextClick = 16, MouseEnterWindow = 20, MouseLeaveWindow = 21
    }

    [Flags]
    public enum EventModifiers { None = 0, Shift = 1, Control = 2, Alt = 4, Command = 8, Numeric = 16, CapsLock = 32, FunctionKey = 64 }

    public sealed class Event
    {
        static Event s_current = new Event { type = EventType.Layout };

        public Event() { }
        public Event(Event other)
        {
            if (other == null) return;
            type = other.type; mousePosition = other.mousePosition; delta = other.delta; button = other.button;
            modifiers = other.modifiers; clickCount = other.clickCount; character = other.character; keyCode = other.keyCode; commandName = other.commandName;
        }

        /// <summary>
        /// Setting null gives a fresh Layout event, so current is never null here, unlike Unity,
        /// where it is null outside OnGUI.
        /// </summary>
        public static Event current { get { return s_current; } set { s_current = value ?? new Event { type = EventType.Layout }; } }

        public EventType type { get; set; }
        public Vector2 mousePosition { get; set; }
        public Vector2 delta { get; set; }
        public int button { get; set; }
        public EventModifiers modifiers { get; set; }
        public int clickCount { get; set; }
        public char character { get; set; }
        public KeyCode keyCode { get; set; }
        public string commandName { get; set; } = "";
        public float pressure { get; set; }
        /// <summary>Stand-in only: the key held during a host click (Input.GetKey tells it in the click's frame).</summary>
        internal KeyCode held;

        public bool shift { get { return (modifiers & EventModifiers.Shift) != 0; } set { modifiers = value ? modifiers | EventModifiers.Shift : modifiers & ~EventModifiers.Shift; } }
        public bool control { get { return (modifiers & EventModifiers.Control) != 0; } set { modifiers = value ? modifiers | EventModifiers.Control : modifiers & ~EventModifiers.Control; } }
        public bool alt { get { return (modifiers & EventModifiers.Alt) != 0; } set { modifiers = value ? modifiers | EventModifiers.Alt : modifiers & ~EventModifiers.Alt; } }
        public bool command { get { return (modifiers & EventModifiers.Command) != 0; } set { modifiers = value ? modifiers | EventModifiers.Command : modifiers & ~EventModifiers.Command; } }
        public bool numeric { get { return (modifiers & EventModifiers.Numeric) != 0; } }
        public bool isKey { get { return type == EventType.KeyDown || type == EventType.KeyUp; } }

        public void Use() { type = EventType.Used; }
    }

    public class GUIStyleState
    {
        public Texture2D background { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyle() { }
        /// <summary>
        /// Copies neither overflow nor the state backgrounds (normal, hover and the rest), so a
        /// copy gets fresh empty states, unlike Unity, whose copy constructor copies the whole
        /// style.
        /// </summary>
        public GUIStyle(GUIStyle other)
        {
            if (other == null) return;
            name = other.name; font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment;
            wordWrap = other.wordWrap; richText = other.richText; stretchWidth = other.stretchWidth; stretchHeight = other.stretchHeight;
            fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight; margin = other.margin; padding = other.padding; border = other.border;
        }

        /// <summary>
        /// A name gives a new style with only that name set, unlike Unity, which looks the name up
        /// in the current skin.
        /// </summary>
        public static implicit operator GUIStyle(string str) { return new GUIStyle { name = str }; }
        public static GUIStyle none { get { return new GUIStyle { name = "none" }; } }

        public string name { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; }
        public bool stretchWidth { get; set; } = true;
        public bool stretchHeight { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset padding { get; set; } = new RectOffset();
        public RectOffset border { get; set; } = new RectOffset();
        public RectOffset overflow { get; set; } = new RectOffset();
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState hover { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
        public GUIStyleState focused { get; set; } = new GUIStyleState();
        public GUIStyleState onNormal { get; set; } = new GUIStyleState();
        /// <summary>
        /// Derived from fontSize alone (fontSize 20 gives 23, no size gives 16), unlike Unity,
        /// which takes it from the font.
        /// </summary>
        public float lineHeight { get { return fontSize > 0 ? fontSize * 1.15f : 16f; } }
        public void Draw(Rect position, GUIContent content, bool isHover, bool isActive, bool on, bool hasKeyboardFocus) { }
    }

    public class GUIContent
    {
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
        public GUIContent(Texture image) { this.image = image; }
        public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
        public GUIContent(string text, Texture image, string tooltip) { this.text = text; this.image = image; this.tooltip = tooltip; }
        public GUIContent(GUIContent src) { if (src != null) { text = src.text; image = src.image; tooltip = src.tooltip; } }
        public static GUIContent none { get { return new GUIContent(""); } }
        public string text { get; set; } = "";
        public Texture image { get; set; }
        public string tooltip { get; set; } = "";
    }

    public sealed class GUILayoutOption
    {
        internal readonly string m_kind;
        internal readonly object m_value;
        internal GUILayoutOption(string kind, object value) { m_kind = kind; m_value = value; }
    }

    public sealed class GUISkin : ScriptableObject
    {
        public Font font { get; set; }
        public GUIStyle box { get; set; } = "box";
        public GUIStyle label { get; set; } = "label";
        public GUIStyle button { get; set; } = "button";
        public GUIStyle toggle { get; set; } = "toggle";
        public GUIStyle window { get; set; } = "window";
    }

    public enum FocusType { Passive = 2, Keyboard = 1 }

    public class GUIUtility
    {
        static readonly Dictionary<(Type, int), object> s_state = new Dictionary<(Type, int), object>();
        public static int keyboardControl { get; set; }
        public static string systemCopyBuffer { get; set; } = "";

        public static object GetStateObject(Type t, int controlID)
        {
            lock (s_state)
            {
                if (!s_state.TryGetValue((t, controlID), out var o)) { o = Activator.CreateInstance(t); s_state[(t, controlID)] = o; }
                return o;
            }
        }
        /// <summary>
        /// All three overloads give 0 for every control, unlike Unity, which hands out a distinct
        /// ID per control in a pass.
        /// </summary>
        public static int GetControlID(FocusType focus) { return 0; }
        public static int GetControlID(int hint, FocusType focus) { return 0; }
        public static int GetControlID(FocusType focus, Rect position) { return 0; }
    }

    /// <summary>The text editing state of a field (cursor and selection over its text).</summary>
    public class TextEditor
    {
        public string text { get; set; } = "";
        public int cursorIndex { get; set; }
        public int selectIndex { get; set; }
        public bool multiline { get; set; }
        public bool hasSelection { get { return cursorIndex != selectIndex; } }
        public Rect position { get; set; }
        public GUIStyle style { get; set; } = GUIStyle.none;
        public int controlID { get; set; }

        public string SelectedText
        {
            get
            {
                int a = Math.Min(cursorIndex, selectIndex), b = Math.Max(cursorIndex, selectIndex);
                a = Mathf.Clamp(a, 0, text.Length); b = Mathf.Clamp(b, 0, text.Length);
                return text.Substring(a, b - a);
            }
        }

        public void SelectAll() { selectIndex = 0; cursorIndex = text.Length; }
        public void MoveTextEnd() { cursorIndex = selectIndex = text.Length; }

        public bool DeleteSelection()
        {
            if (!hasSelection) return false;
            int a = Math.Min(cursorIndex, selectIndex), b = Math.Max(cursorIndex, selectIndex);
            text = text.Remove(a, b - a);
            cursorIndex = selectIndex = a;
            return true;
        }

        public void ReplaceSelection(string replace)
        {
            DeleteSelection();
            text = text.Insert(Mathf.Clamp(cursorIndex, 0, text.Length), replace ?? "");
            cursorIndex = selectIndex = Mathf.Clamp(cursorIndex, 0, text.Length) + (replace ?? "").Length;
        }

        static bool Word(char c) { return char.IsLetterOrDigit(c) || c == '_'; }

        int NextWordStart(int i)
        {
            while (i < text.Length && Word(text[i])) i++;
            while (i < text.Length && !Word(text[i])) i++;
            return i;
        }

        int PreviousWordEnd(int i)
        {
            while (i > 0 && !Word(text[i - 1])) i--;
            while (i > 0 && Word(text[i - 1])) i--;
            return i;
        }

        public void MoveToStartOfNextWord() { cursorIndex = selectIndex = NextWordStart(Math.Max(cursorIndex, selectIndex)); }
        public void MoveToEndOfPreviousWord() { cursorIndex = selectIndex = PreviousWordEnd(Math.Min(cursorIndex, selectIndex)); }
        public void SelectToStartOfNextWord() { cursorIndex = NextWordStart(cursorIndex); }
        public void SelectToEndOfPreviousWord() { cursorIndex = PreviousWordEnd(cursorIndex); }

        public void Insert(char c) { ReplaceSelection(c.ToString()); }
        public bool Backspace() { if (DeleteSelection()) return true; if (cursorIndex <= 0) return false; text = text.Remove(cursorIndex - 1, 1); cursorIndex = selectIndex = cursorIndex - 1; return true; }
        public bool Delete() { if (DeleteSelection()) return true; if (cursorIndex >= text.Length) return false; text = text.Remove(cursorIndex, 1); return true; }
        public void Copy() { if (hasSelection) GUIUtility.systemCopyBuffer = SelectedText; }
    }

    /// <summary>Stand-in only: a control an OnGUI pass drew with GUI ("label", "text field", "button" or "entry" of a grid), in GUI coordinates.</summary>
    public struct GUIDrawn
    {
        public string kind;
        public Rect rect;
        public string text;
    }

    public class GUI
    {
        static string s_nextControlName = "";
        static string s_focused = "";
        // The named text fields drawn in this frame and the last: a focused field no longer drawn has lost the focus.
        static HashSet<string> s_named = new HashSet<string>(), s_namedBefore = new HashSet<string>();
        static MonoBehaviour s_drawing;
        static Dictionary<MonoBehaviour, List<GUIDrawn>> s_pass = new Dictionary<MonoBehaviour, List<GUIDrawn>>();
        static Dictionary<MonoBehaviour, List<GUIDrawn>> s_drawn = new Dictionary<MonoBehaviour, List<GUIDrawn>>();

        /// <summary>Stand-in only: what each behaviour's last OnGUI pass of the last frame drew with GUI.</summary>
        public static IReadOnlyDictionary<MonoBehaviour, List<GUIDrawn>> Drawn { get { return s_drawn; } }

        // The frame loop: a frame's passes start, a behaviour's OnGUI is called, the frame's passes end.
        internal static void BeginFrame()
        {
            s_pass = new Dictionary<MonoBehaviour, List<GUIDrawn>>();
            s_namedBefore = s_named;
            s_named = new HashSet<string>();
        }
        internal static void BeginPass(MonoBehaviour b) { s_drawing = b; s_pass.Remove(b); }
        internal static void EndFrame() { s_drawing = null; s_drawn = s_pass; }

        static void Record(string kind, Rect rect, string text)
        {
            if (s_drawing == null || string.IsNullOrEmpty(text) && kind == "label") return;
            if (!s_pass.TryGetValue(s_drawing, out var list)) s_pass[s_drawing] = list = new List<GUIDrawn>();
            list.Add(new GUIDrawn { kind = kind, rect = rect, text = text ?? "" });
        }

        // A selection grid: the entry under a host click (its MouseUp) is selected.
        static int Grid(Rect position, int selected, string[] texts, int xCount)
        {
            int columns = Math.Max(1, xCount), rows = (texts.Length + columns - 1) / columns;
            var e = Event.current;
            for (int i = 0; i < texts.Length; i++)
            {
                var cell = new Rect(position.x + i % columns * position.width / columns, position.y + i / columns * position.height / Math.Max(1, rows),
                    position.width / columns, position.height / Math.Max(1, rows));
                Record("entry", cell, texts[i]);
                if (e.type == EventType.MouseUp && e.button == 0 && cell.Contains(e.mousePosition))
                {
                    selected = i;
                    changed = true;
                    e.Use();
                }
            }
            return selected;
        }

        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static bool changed { get; set; }
        public static int depth { get; set; }
        public static GUISkin skin { get; set; }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static string tooltip { get; set; } = "";

        public static void SetNextControlName(string name) { s_nextControlName = name ?? ""; }

        // A text field: the focused one takes the character typed in this event (Backspace takes its last one away).
        internal static string Edit(string text)
        {
            var name = s_nextControlName;
            s_nextControlName = "";
            var e = Event.current;
            if (name.Length > 0) s_named.Add(name);
            // Only a field named with SetNextControlName and focused by that name takes input, and
            // a typed character is appended at the end whatever the cursor; Unity edits at the
            // cursor through a TextEditor and also focuses a field on click.
            if (name.Length > 0 && name == s_focused && e.type == EventType.KeyDown && e.keyCode == KeyCode.None && e.character >= ' ')
            {
                text = (text ?? "") + e.character;
                e.Use();
            }
            else if (name.Length > 0 && name == s_focused && e.type == EventType.KeyDown && e.keyCode == KeyCode.Backspace && !string.IsNullOrEmpty(text))
            {
                text = text.Substring(0, text.Length - 1);
                e.Use();
            }
            return text;
        }
        public static string GetNameOfFocusedControl() { return s_named.Contains(s_focused) || s_namedBefore.Contains(s_focused) ? s_focused : ""; }
        /// <summary>
        /// Stores only the name and leaves GUIUtility.keyboardControl as it is, unlike Unity, where
        /// focusing a control sets it.
        /// </summary>
        public static void FocusControl(string name) { s_focused = name ?? ""; }
        public static void FocusWindow(int windowID) { }

        public static void Label(Rect position, string text) { Record("label", position, text); }
        public static void Label(Rect position, string text, GUIStyle style) { Record("label", position, text); }
        public static void Label(Rect position, GUIContent content) { }
        public static void Label(Rect position, GUIContent content, GUIStyle style) { }
        public static void Label(Rect position, Texture image) { }
        public static void Box(Rect position, string text) { }
        public static void Box(Rect position, string text, GUIStyle style) { Record("label", position, text); }
        public static void Box(Rect position, GUIContent content) { }
        public static void Box(Rect position, GUIContent content, GUIStyle style) { }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { }
        public static bool Button(Rect position, string text) { Record("button", position, text); return false; }
        public static bool Button(Rect position, string text, GUIStyle style) { return false; }
        public static bool Button(Rect position, GUIContent content) { return false; }
        public static bool Button(Rect position, GUIContent content, GUIStyle style) { return false; }
        public static bool Button(Rect position, Texture image) { return false; }
        public static bool RepeatButton(Rect position, string text) { return false; }
        /// <summary>
        /// Returns the value unchanged, where Unity flips it when the toggle is clicked.
        /// </summary>
        public static bool Toggle(Rect position, bool value, string text) { return value; }
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) { return value; }
        /// <summary>
        /// Returns the text unchanged. Of the GUI text fields, only the overload with maxLength
        /// alone calls Edit and records the field, while Unity edits through every overload.
        /// </summary>
        public static string TextField(Rect position, string text) { return text; }
        public static string TextField(Rect position, string text, int maxLength)
        {
            text = Cap(Edit(text), maxLength);
            Record("text field", position, text);
            return text;
        }
        public static string TextField(Rect position, string text, GUIStyle style) { return text; }
        public static string TextField(Rect position, string text, int maxLength, GUIStyle style) { return Cap(text, maxLength); }
        public static string PasswordField(Rect position, string password, char maskChar) { return password; }
        public static string TextArea(Rect position, string text) { return text; }
        public static string TextArea(Rect position, string text, GUIStyle style) { return text; }
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) { return Grid(position, selected, texts, xCount); }
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style) { return selected; }
        public static int SelectionGrid(Rect position, int selected, GUIContent[] content, int xCount) { return selected; }
        public static int Toolbar(Rect position, int selected, string[] texts) { return selected; }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical) { return scrollPosition; }
        public static void EndScrollView() { }
        public static void EndScrollView(bool handleScrollWheel) { }
        public static void BeginGroup(Rect position) { }
        public static void BeginGroup(Rect position, GUIStyle style) { }
        public static void EndGroup() { }
        public static void DragWindow() { }
        public static void DragWindow(Rect position) { }

        public delegate void WindowFunction(int id);
        /// <summary>
        /// Never calls func, so the window's contents never run, unlike Unity, which calls it to
        /// draw them.
        /// </summary>
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) { return clientRect; }

        internal static string Cap(string text, int maxLength) { return text != null && maxLength > 0 && text.Length > maxLength ? text.Substring(0, maxLength) : text; }
    }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption("Width", width); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption("Height", height); }
        public static GUILayoutOption MaxWidth(float maxWidth) { return new GUILayoutOption("MaxWidth", maxWidth); }
        public static GUILayoutOption ExpandWidth(bool expand) { return new GUILayoutOption("ExpandWidth", expand); }

        public static void Label(string text, params GUILayoutOption[] options) { }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { }
        public static void Label(GUIContent content, params GUILayoutOption[] options) { }
        public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { }
        public static void Label(Texture image, params GUILayoutOption[] options) { }
        public static void Box(string text, params GUILayoutOption[] options) { }
        public static void Box(string text, GUIStyle style, params GUILayoutOption[] options) { }
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return false; }
        public static bool Button(GUIContent content, params GUILayoutOption[] options) { return false; }
        public static bool Button(Texture image, params GUILayoutOption[] options) { return false; }
        public static bool RepeatButton(string text, params GUILayoutOption[] options) { return false; }
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return value; }
        public static bool Toggle(bool value, string text, GUIStyle style, params GUILayoutOption[] options) { return value; }
        public static string TextField(string text, params GUILayoutOption[] options) { return text; }
        /// <summary>
        /// Caps the text but takes no typing. The overload that also takes a style goes through
        /// Edit, so it is the only GUILayout text field here that can change its text.
        /// </summary>
        public static string TextField(string text, int maxLength, params GUILayoutOption[] options) { return GUI.Cap(text, maxLength); }
        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) { return text; }
        public static string TextField(string text, int maxLength, GUIStyle style, params GUILayoutOption[] options) { return GUI.Cap(GUI.Edit(text), maxLength); }
        public static string PasswordField(string password, char maskChar, params GUILayoutOption[] options) { return password; }
        public static string TextArea(string text, params GUILayoutOption[] options) { return text; }
        public static string TextArea(string text, int maxLength, params GUILayoutOption[] options) { return GUI.Cap(text, maxLength); }
        public static string TextArea(string text, GUIStyle style, params GUILayoutOption[] options) { return text; }
        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options) { return selected; }
        public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) { return selected; }
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
        public static void Space(float pixels) { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
        public static void BeginHorizontal(string text, GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
        public static void BeginVertical(string text, GUIStyle style, params GUILayoutOption[] options) { }
        public static void BeginArea(Rect screenRect) { }
        public static void BeginArea(Rect screenRect, string text) { }
        public static void BeginArea(Rect screenRect, GUIStyle style) { }
        public static void BeginArea(Rect screenRect, string text, GUIStyle style) { }
        public static void BeginArea(Rect screenRect, Texture image) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options) { return scrollPosition; }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options) { return screenRect; }
    }
}
