// Plain stand-in for the game engine, written for this project (draws nothing): platform pieces
// the game names. There is no Java VM (calls answer default values), no on-screen keyboard (never
// visible) and RectTransformUtility works out screen/rectangle geometry with real math.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// No Java object is made here: only the class name is stored, and every call, field read
        /// and field write below does nothing or answers default(T). Unity's version creates the
        /// Java object through JNI and forwards each call to it.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args) { ClassName = className; }
        internal string ClassName { get; private set; }
        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public T Get<T>(string fieldName) { return default(T); }
        public void Set<T>(string fieldName, T val) { }
        public T GetStatic<T>(string fieldName) { return default(T); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress, Social = 9, Search = 10 }

    public class TouchScreenKeyboard
    {
        public enum Status { Visible, Done, Canceled, LostFocus }

        /// <summary>
        /// This stub always reports no on-screen keyboard support and never shows one, unlike Unity
        /// on touch devices.
        /// </summary>
        public static bool isSupported { get { return false; } }
        public static bool visible { get { return false; } }
        public static Rect area { get { return new Rect(); } }

        public string text { get; set; } = "";
        public bool active { get; set; }
        public bool done { get { return status != Status.Visible; } }
        public Status status { get; private set; } = Status.Done;
        public int characterLimit { get; set; }
        public RangeInt selection { get; set; }
        public TouchScreenKeyboardType type { get; private set; }

        /// <summary>
        /// The autocorrection, multiline, secure, alert and textPlaceholder arguments are ignored.
        /// A new keyboard starts in status Done with active false, so done is true at once and the
        /// text never changes from what was passed in, unlike Unity, which opens a visible keyboard
        /// that the player edits.
        /// </summary>
        public TouchScreenKeyboard(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder, int characterLimit)
        {
            this.text = text ?? ""; type = keyboardType; this.characterLimit = characterLimit;
        }

        public static TouchScreenKeyboard Open(string text) { return Open(text, TouchScreenKeyboardType.Default); }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType) { return Open(text, keyboardType, true, false, false, false, "", 0); }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection) { return Open(text, keyboardType, autocorrection, false, false, false, "", 0); }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline) { return Open(text, keyboardType, autocorrection, multiline, false, false, "", 0); }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure) { return Open(text, keyboardType, autocorrection, multiline, secure, false, "", 0); }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert) { return Open(text, keyboardType, autocorrection, multiline, secure, alert, "", 0); }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder) { return Open(text, keyboardType, autocorrection, multiline, secure, alert, textPlaceholder, 0); }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder, int characterLimit)
        {
            return new TouchScreenKeyboard(text, keyboardType, autocorrection, multiline, secure, alert, textPlaceholder, characterLimit);
        }
    }

    public struct RangeInt
    {
        public int start;
        public int length;
        public RangeInt(int start, int length) { this.start = start; this.length = length; }
        public int end { get { return start + length; } }
    }

    /// <summary>No socket policy is needed outside a web player: prefetching always succeeds.</summary>
    public sealed class Security
    {
        public static bool PrefetchSocketPolicy(string ip, int atPort) { return true; }
        public static bool PrefetchSocketPolicy(string ip, int atPort, int timeout) { return true; }
    }

    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }

    public sealed class RectTransformUtility
    {
        static Ray ScreenRay(Camera cam, Vector2 screenPos)
        {
            if (cam != null) return cam.ScreenPointToRay(screenPos);
            return new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector2.zero;
            if (rect == null) return false;
            var ray = ScreenRay(cam, screenPoint);
            var plane = new Plane(rect.rotation * Vector3.back, rect.position);
            float enter;
            float vdot = Vector3.Dot(ray.direction, plane.normal);
            if (Mathf.Approximately(vdot, 0f)) return false;
            enter = (-Vector3.Dot(ray.origin, plane.normal) - plane.distance) / vdot;
            worldPoint = ray.GetPoint(enter);
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out var wp)) return false;
            localPoint = rect.InverseTransformPoint(wp);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) { return RectangleContainsScreenPoint(rect, screenPoint, null); }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out var lp) && rect.rect.Contains(lp);
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
        }

        public static Ray ScreenPointToRay(Camera cam, Vector2 screenPos) { return ScreenRay(cam, screenPos); }

        public static Bounds CalculateRelativeRectTransformBounds(Transform root, Transform child)
        {
            var corners = new Vector3[4];
            Bounds b = new Bounds();
            bool first = true;
            foreach (var rt in child.GetComponentsInChildren<RectTransform>())
            {
                rt.GetWorldCorners(corners);
                foreach (var c in corners)
                {
                    var p = root.InverseTransformPoint(c);
                    if (first) { b = new Bounds(p, Vector3.zero); first = false; } else b.Encapsulate(p);
                }
            }
            return b;
        }

        public static Bounds CalculateRelativeRectTransformBounds(Transform trans) { return CalculateRelativeRectTransformBounds(trans, trans); }
    }
}
