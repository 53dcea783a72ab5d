/*
 * Draws a debug console with Unity's immediate-mode GUI over part of the screen and routes typed
 * lines into a Shell it owns. The Activated property is the single switch: setting it fires OnOpen
 * or OnClose only on a real change and disables the scene's EventSystem while open. It is set by a
 * three-finger hold in Update, by Escape, and by the exit command. Shell output is wired back in
 * Awake, stored as rich-text colour tags in one StringBuilder, and redrawn each OnGUI in a scroll
 * view above an input row. Key events are intercepted before the text field sees them, giving Tab
 * completion, Return to run, arrow-key history and Ctrl word movement.
 */
namespace Pelnerix.GameConsole
{
    using System;
    using System.Text;
    using Pelnerix.Framework.Helpers.Extensions;
    using JetBrains.Annotations;
    using UnityEngine;

    public class GameConsoleUI : SuperUserWindow
    {
        /// <summary>
        /// Control name given to the input field through SetNextControlName. HandleKey and the
        /// focus step in OnGUI look the field up by this same string, so all three places must
        /// match.
        /// </summary>
        private const string INPUT_TEXT_FIELD = "inputCmd";
        private const string LOGS_AREA = "logsArea";

        /// <summary>
        /// Colours for echoed input, normal output and errors; Log turns each into an RRGGBBAA hex
        /// colour tag.
        /// </summary>
        private static readonly Color InputTextColor = new Color(1, 1, 1, 1);
        private static readonly Color LogTextColor = new Color(.2f, .8f, .2f, 1);
        private static readonly Color ErrorTextColor = new Color(.9f, .2f, .2f, 1);

        #region Inspector Settings

        /// <summary>
        /// Console area as fractions of the screen, scaled in OnGUI each frame. The default covers
        /// the full width and the top half: on a 1920x1080 screen that is 1920x540 pixels at the
        /// origin.
        /// </summary>
        [SerializeField]
        private Rect screenRect = new Rect(0, 0, 1, 0.5f);
        /// <summary>
        /// Backing flag for Activated and the value OnGUI tests to decide whether to draw. Writing
        /// it directly skips the events and the EventSystem toggle done by the Activated setter.
        /// </summary>
        [SerializeField]
        private bool ShowConsole;

        [SerializeField]
        private Color m_backgroundColor = new Color(0.1f, 0.1f, 0.1f, 0.9f);
        [SerializeField]
        private Font m_font;

        #endregion

        public event Action OnOpen;

        public event Action OnClose;

        /// <summary>
        /// State for which OnOpen or OnClose last fired; the setter compares against it, so
        /// assigning the same value again raises nothing.
        /// </summary>
        private bool m_opened;

        /// <summary>
        /// Ctrl state is tracked from KeyDown and KeyUp events in HandleKey and feeds the Return,
        /// arrow and A shortcuts.
        /// </summary>
        [NonSerialized]
        private bool m_leftControlPressed;

        [NonSerialized]
        private bool m_rightControlPressed;

        /// <summary>
        /// Styles are built lazily on the first drawn OnGUI because they are created from GUI skin
        /// style names, which Unity only lets code reach from inside OnGUI.
        /// </summary>
        [NonSerialized]
        private bool m_initStyles;

        private GUIStyle boxStyle;

        private GUIStyle LabelWrapStyle;

        private GUIStyle TextFieldStyle;

        private Vector2 m_logScrollPos = Vector2.zero;

        private readonly StringBuilder m_logs = new StringBuilder();

        /// <summary>
        /// realtimeSinceStartup at which the current three-finger touch began, or 0 while no such
        /// touch is being timed.
        /// </summary>
        private float m_last3touches;

        /// <summary>
        /// Shell with '/' as path separator, exposed through the Shell property so
        /// GameConsoleCommandLoader can register commands on it.
        /// </summary>
        private readonly Shell m_console = new Shell('/');

        private bool m_justOpened;

        public Shell Shell
        {
            get { return this.m_console; }
        }

        public override bool Activated
        {
            get
            {
                return ShowConsole;
            }
            set
            {
                this.ShowConsole = value;

                // Everything below runs only on a real change, so setting true twice fires OnOpen
                // once.
                if (this.m_opened != this.ShowConsole)
                {
                    this.m_opened = this.ShowConsole;

                    var evtSys = FindObjectOfType<UnityEngine.EventSystems.EventSystem>();
                    if (evtSys != null)
                    {
                        // The EventSystem is disabled while the console is open so scene UI stops
                        // taking input, and re-enabled on close. Only the one EventSystem found is
                        // touched.
                        evtSys.enabled = !this.m_opened;
                    }

                    if (this.m_opened)
                    {
                        OnOpen.SafeInvoke();
                        // Asks OnGUI to focus the input field at the end of the next draw, once
                        // the field has been laid out under its control name.
                        m_justOpened = true;
                    }
                    else
                    {
                        OnClose.SafeInvoke();
                    }
                }
            }
        }

        public char PathSeparator
        {
            get { return this.m_console.PathSeparator; }
        }

        private void InitStyles()
        {
            this.boxStyle = new GUIStyle("Box");
            this.boxStyle.margin = new RectOffset(5, 5, 5, 5);
            this.boxStyle.normal.background = Texture2D.whiteTexture;

            this.TextFieldStyle = new GUIStyle("TextField")
            {
                font = this.m_font,
                fontSize = 12,
                richText = true,
                wordWrap = true,
                stretchWidth = true
            };

            this.LabelWrapStyle = new GUIStyle("Label")
            {
                font = this.m_font,
                fontSize = 12,
                wordWrap = true,
                richText = true,
                stretchWidth = false,
                margin = new RectOffset(5, 5, 5, 5)
            };
        }

        [UsedImplicitly]
        private void Update()
        {
            // Opening gesture: three touches held for more than 2 seconds. Any frame with a
            // different touch count resets the timer, and the first frame with three touches
            // records the start time. For example, touches landing at 10.0 s open the console on
            // the first frame after 12.0 s, as long as three fingers stay down.
            var lastTouches = Input.touchCount;
            if (lastTouches != 3)
            {
                m_last3touches = 0;
                return;
            }

            if (m_last3touches == 0)
            {
                m_last3touches = Time.realtimeSinceStartup;
                return;
            }

            // The Activated check stops a gesture that is still held from reassigning the flag on
            // every following frame.
            if (!this.Activated && Time.realtimeSinceStartup - this.m_last3touches > 2)
            {
                this.Activated = true;
            }
        }

        [UsedImplicitly]
        private void Awake()
        {
            // Syncs the change tracker with the serialized flag, so a console enabled in the
            // inspector starts open without firing OnOpen.
            this.m_opened = this.ShowConsole;

            // Shell output is routed to this window's Log and LogError. These must be attached
            // before anything writes to the shell, since Shell calls the delegates without a null
            // check.
            this.m_console.Log += Log;
            this.m_console.LogError += LogError;
            // Built-in commands that act only on this window. clear empties the log buffer; exit
            // goes through the Activated setter, so OnClose fires and the EventSystem comes back.
            this.m_console.RegisterGlobalCommand(
                new CommandDescr("clear", "Clear this console."),
                cmd =>
                {
                    ClearLogs();
                });

            this.m_console.RegisterGlobalCommand(
                new CommandDescr("exit", "Close this console."),
                cmd =>
                {
                    Activated = false;
                });
        }

        [UsedImplicitly]
        private void OnGUI()
        {
            // A hidden console draws nothing; its object stays active, so Update still sees the
            // three-finger gesture.
            if (!this.ShowConsole)
            {
                return;
            }

            if (!this.m_initStyles)
            {
                this.m_initStyles = true;
                this.InitStyles();
            }

            // The background colour comes from tinting GUI.color while the area's box, drawn with
            // a white texture, is painted. The saved colour is restored before the contents so log
            // text keeps its own colours.
            var savedColor = GUI.color;
            GUI.color = this.m_backgroundColor;
            GUILayout.BeginArea(
                new Rect(
                    screenRect.x * Screen.width,
                    screenRect.y * Screen.height,
                    screenRect.width * Screen.width,
                    screenRect.height * Screen.height),
                this.boxStyle);

            GUI.color = savedColor;

            this.DisplayLogGUI();
            this.DisplayCommandGUI();

            GUILayout.EndArea();

            // Runs once per opening, after the named field has been laid out, so the user can type
            // at once. Clearing the flag first keeps later frames from pulling focus back.
            if (m_justOpened)
            {
                m_justOpened = false;

                GUI.FocusControl(INPUT_TEXT_FIELD);
            }
        }

        private static string ColorToHex(Color32 color)
        {
            // Color converts implicitly to Color32, and each byte prints as two uppercase hex
            // digits in red, green, blue, alpha order, so white gives FFFFFFFF.
            return color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") + color.a.ToString("X2");
        }

        private void Log(string text, Color color)
        {
            m_logs.Append("<color=#").Append(ColorToHex(color)).Append('>');
            m_logs.Append(text);
            m_logs.Append("</color>");
            m_logs.AppendLine();

            // Setting the vertical scroll to float.MaxValue asks the scroll view for the bottom of
            // the content, so the newest line is visible on the next draw.
            this.m_logScrollPos = new Vector2(0, float.MaxValue);
        }

        public void Log(string text)
        {
            this.Log(text,  LogTextColor);
        }

        public void LogError(string text)
        {
            this.Log(text, ErrorTextColor);
        }

        private void DisplayLogGUI()
        {
            m_logScrollPos = GUILayout.BeginScrollView(m_logScrollPos);
            GUI.SetNextControlName(LOGS_AREA);
            // The whole buffer is turned into a string every frame. The TextArea's return value is
            // dropped, so anything typed into the log area disappears on the next frame.
            GUILayout.TextArea(this.m_logs.ToString(), this.LabelWrapStyle);
            GUILayout.EndScrollView();
        }

        private void ClearLogs()
        {
            // Setting Length to 0 empties the buffer in place instead of allocating a new one.
            this.m_logs.Length = 0;
            this.m_logScrollPos = new Vector2(0, float.MaxValue);
        }

        private void DisplayCommandGUI()
        {
            GUILayout.BeginHorizontal();
            // The shell's current path is shown as a prompt in front of the input field.
            GUILayout.Label(m_console.Path, LabelWrapStyle, GUILayout.ExpandWidth(false));

            // Keys are handled before the text field is laid out, so an event marked used here
            // never reaches the field: Tab doesn't insert a tab and Return doesn't reach the
            // field's own handling.
            if (HandleKey(Event.current))
            {
                Event.current.Use();
            }

            GUI.SetNextControlName(INPUT_TEXT_FIELD);
            // The field is rebuilt from Shell.Input each frame and its result written back, capped
            // at 256 characters.
            m_console.Input = GUILayout.TextField(m_console.Input, 256, TextFieldStyle);

            if (GUILayout.Button("ok", GUILayout.MaxWidth(25)))
            {
                this.ExecuteCommand();
            }

            GUILayout.EndHorizontal();
        }

        private void WithTextField(Action<TextEditor> action)
        {
            // Looks up the TextEditor state kept for whichever control has keyboard focus. Callers
            // reach this from HandleKey after checking that the input field holds focus, so the
            // editor is that field's.
            var editor = (TextEditor)GUIUtility.GetStateObject(typeof(TextEditor), GUIUtility.keyboardControl);
            if (editor != null)
            {
                action(editor);
            }
        }

        private bool HandleKey(Event e)
        {
            if (!e.isKey)
            {
                return false;
            }

            // Ctrl state is updated on every key event before any focus filtering, so a Ctrl
            // released while the field was unfocused isn't left marked as held.
            if (e.type == EventType.KeyDown)
            {
                switch (e.keyCode)
                {
                    case KeyCode.LeftControl: m_leftControlPressed = true; break;
                    case KeyCode.RightControl: m_rightControlPressed = true; break;
                }
            }

            if (e.type == EventType.KeyUp)
            {
                switch (e.keyCode)
                {
                    case KeyCode.LeftControl: m_leftControlPressed = false; break;
                    case KeyCode.RightControl: m_rightControlPressed = false; break;
                }
            }

            // Escape closes the console wherever keyboard focus is.
            if (e.keyCode == KeyCode.Escape && e.type == EventType.KeyDown)
            {
                this.Activated = false;
                return true;
            }

            // Past this point only key presses aimed at the input field are handled; everything
            // else passes on to normal GUI handling.
            if (e.type != EventType.KeyDown || GUI.GetNameOfFocusedControl() != INPUT_TEXT_FIELD)
            {
                return false;
            }

            var isCtrlHeld = this.m_leftControlPressed || this.m_rightControlPressed;

            switch (e.keyCode)
            {
                case KeyCode.Tab:
                    this.Autocomplete();
                    return true;
                case KeyCode.Return:

                    // Ctrl+Return is left to the text field instead of running the command.
                    if (isCtrlHeld)
                    {
                        return false;
                    }

                    this.ExecuteCommand();
                    return true;
                case KeyCode.UpArrow:
                    // Up steps back to older entries and down steps forward; Shell maps the sign
                    // of the delta to Previous or Next.
                    this.UpdateInputFromHistory(-1);
                    return true;
                case KeyCode.DownArrow:
                    this.UpdateInputFromHistory(+1);
                    return true;
                case KeyCode.LeftArrow:
                    if (isCtrlHeld)
                    {
                        if (e.shift)
                        {
                            WithTextField(editor => editor.SelectToEndOfPreviousWord());
                        }
                        else
                        {
                            WithTextField(editor => editor.MoveToEndOfPreviousWord());
                        }

                        return true;
                    }

                    return false;
                case KeyCode.RightArrow:
                    if (isCtrlHeld)
                    {
                        if (e.shift)
                        {
                            WithTextField(editor => editor.SelectToStartOfNextWord());
                        }
                        else
                        {
                            WithTextField(editor => editor.MoveToStartOfNextWord());
                        }

                        return true;
                    }

                    return false;
                case KeyCode.A:
                    if (isCtrlHeld)
                    {
                        WithTextField(editor => editor.SelectAll());
                        return true;
                    }

                    return false;

                // IMGUI delivers a typed key as a KeyDown with its KeyCode and then a separate
                // KeyDown carrying only the character, with KeyCode None. Swallowing the '\t' and
                // '\n' character events keeps Tab and Return from being typed into the field after
                // their key events already ran completion or execution.
                case KeyCode.None:
                    if(!isCtrlHeld)
                    {
                        if(e.character == '\t' || e.character == '\n')
                        {
                            return true;
                        }
                    }

                    return false;

                default:
                    return false;
            }
        }

        private void RefreshTextInput()
        {
            // Writes the shell's rewritten input straight into the focused field's editor and
            // moves the cursor to the end, since history and completion change the input outside
            // the field.
            this.WithTextField(editor =>
                {
                    editor.text = m_console.Input;
                    editor.MoveTextEnd();
                });

        }

        private void Autocomplete()
        {
            m_console.Autocomplete();
            this.RefreshTextInput();
        }

        private void UpdateInputFromHistory(int delta)
        {
            m_console.UpdateInputFromHistory(delta);
            RefreshTextInput();
        }

        private void ExecuteCommand()
        {
            // The input is echoed in white before running, so command output appears below its
            // echo. Shell.Execute then stores the line in history and clears the field.
            Log(">" + m_console.Input, GameConsoleUI.InputTextColor);
            m_console.Execute();
        }
    }
}
