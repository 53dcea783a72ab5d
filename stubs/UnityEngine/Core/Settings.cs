// Plain stand-in for the game engine, written for this project (draws nothing): Screen,
// QualitySettings, SystemInfo and Input. There is no device: no key, button or touch is ever down.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public enum FullScreenMode { ExclusiveFullScreen = 0, FullScreenWindow = 1, MaximizedWindow = 2, Windowed = 3 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum TouchType { Direct, Indirect, Stylus }
    public enum ShadowQuality { Disable, HardOnly, All }

    public static class Screen
    {
        static int s_width = 1280, s_height = 720;

        public static int width { get { return s_width; } }
        public static int height { get { return s_height; } }
        public static float dpi { get; set; } = 96f;
        public static bool fullScreen { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; }

        public static void SetResolution(int width, int height, bool fullscreen) { SetResolution(width, height, fullscreen, 0); }

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            s_width = Math.Max(1, width); s_height = Math.Max(1, height); fullScreen = fullscreen;
            foreach (Canvas c in Object.FindObjects(typeof(Canvas), true)) c.FitToScreen();
        }

        public static void SetResolution(int width, int height, FullScreenMode mode) { SetResolution(width, height, mode != FullScreenMode.Windowed); }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class QualitySettings
    {
        static int s_level = 2;
        public static string[] names { get; } = { "Low", "Medium", "High" };
        public static int GetQualityLevel() { return s_level; }
        public static void SetQualityLevel(int index) { s_level = index; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_level = index; }
        public static void IncreaseLevel() { if (s_level < names.Length - 1) s_level++; }
        public static void IncreaseLevel(bool applyExpensiveChanges) { IncreaseLevel(); }
        public static void DecreaseLevel() { if (s_level > 0) s_level--; }
        public static void DecreaseLevel(bool applyExpensiveChanges) { DecreaseLevel(); }
        public static int vSyncCount { get; set; } = 1;
        public static int antiAliasing { get; set; }
        public static int masterTextureLimit { get; set; }
        public static ShadowQuality shadows { get; set; }
    }

    public static class SystemInfo
    {
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
        public float pressure { get; set; }
        public TouchType type { get; set; }
        public float radius { get; set; }
    }

    public sealed class Gyroscope
    {
        public bool enabled { get; set; }
    }

    public static class Input
    {
        static readonly Gyroscope s_gyro = new Gyroscope();

        // Stand-in only: the host's key presses and clicks (no device is read).
        static readonly System.Collections.Concurrent.ConcurrentQueue<Event> s_pending = new System.Collections.Concurrent.ConcurrentQueue<Event>();
        static readonly List<Event> s_frame = new List<Event>();

        /// <summary>Stand-in only: a press of the key (with the modifiers held) in the next frame: GetKeyDown/GetKey
        /// tell it during that frame, and OnGUI gets its KeyDown event.</summary>
        public static void SimulateKey(KeyCode key, EventModifiers modifiers = EventModifiers.None)
        {
            s_pending.Enqueue(new Event { type = EventType.KeyDown, keyCode = key, modifiers = modifiers });
        }

        /// <summary>Stand-in only: typed characters, given to OnGUI as KeyDown events (to the focused text field).</summary>
        public static void SimulateText(string text)
        {
            foreach (var c in text ?? "") s_pending.Enqueue(new Event { type = EventType.KeyDown, character = c });
        }

        /// <summary>Stand-in only: a click of the left button at the screen position in the next frame, with the modifiers
        /// and the key held: the pointer moves there at once; GetMouseButtonDown(0) and GetKey(held) tell it during
        /// that frame, and OnGUI gets its MouseDown and MouseUp events (at that place in GUI coordinates).</summary>
        public static void SimulateClick(Vector2 position, EventModifiers modifiers = EventModifiers.None, KeyCode held = KeyCode.None)
        {
            mousePosition = position;
            var at = new Vector2(position.x, Screen.height - position.y);
            s_pending.Enqueue(new Event { type = EventType.MouseDown, mousePosition = at, modifiers = modifiers, held = held, clickCount = 1 });
            s_pending.Enqueue(new Event { type = EventType.MouseUp, mousePosition = at, modifiers = modifiers, held = held, clickCount = 1 });
        }

        /// <summary>The key events of this frame (taken at its start).</summary>
        internal static List<Event> NextFrame()
        {
            s_frame.Clear();
            while (s_pending.TryDequeue(out var e)) s_frame.Add(e);
            return s_frame;
        }

        static bool Held(KeyCode key)
        {
            foreach (var e in s_frame)
                if (e.keyCode == key || e.held == key && key != KeyCode.None || (e.shift && (key == KeyCode.LeftShift || key == KeyCode.RightShift))
                    || (e.control && (key == KeyCode.LeftControl || key == KeyCode.RightControl))
                    || (e.alt && (key == KeyCode.LeftAlt || key == KeyCode.RightAlt))) return true;
            return false;
        }

        public static bool GetKey(KeyCode key) { return Held(key); }
        public static bool GetKey(string name) { return false; }
        public static bool GetKeyDown(KeyCode key) { foreach (var e in s_frame) if (e.keyCode == key) return true; return false; }
        public static bool GetKeyDown(string name) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetKeyUp(string name) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { foreach (var e in s_frame) if (e.type == EventType.MouseDown && e.button == button) return true; return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
        /// <summary>Where the host's pointer is (EventSystem.SimulateDrag moves it).</summary>
        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount { get { return 0; } }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static LocationService location { get; } = new LocationService();
    }

    public sealed class LocationService
    {
        public LocationServiceStatus status { get { return LocationServiceStatus.Stopped; } }
        public void Start() { }
        public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters) { }
        public void Stop() { }
    }

    public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }
}
