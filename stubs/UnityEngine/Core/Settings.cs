// Plain stand-in for the game engine, written for this project (draws nothing): Screen,
// QualitySettings, SystemInfo and Input. There is no device: no key, button or touch is ever down.
using System;

namespace UnityEngine
{
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public enum FullScreenMode { ExclusiveFullScreen = 0, FullScreenWindow = 1, MaximizedWindow = 2, Windowed = 3 }
    public enum DeviceType { Unknown, Handheld, Console, Desktop }
    public enum OperatingSystemFamily { Other, MacOSX, Windows, Linux }
    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum TouchType { Direct, Indirect, Stylus }
    public enum IMECompositionMode { Auto, On, Off }
    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }
    public enum ShadowQuality { Disable, HardOnly, All }
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    public static class Screen
    {
        static int s_width = 1280, s_height = 720;

        public static int width { get { return s_width; } }
        public static int height { get { return s_height; } }
        public static float dpi { get; set; } = 96f;
        public static bool fullScreen { get; set; }
        public static FullScreenMode fullScreenMode { get; set; } = FullScreenMode.Windowed;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static int sleepTimeout { get; set; }
        public static Rect safeArea { get { return new Rect(0f, 0f, s_width, s_height); } }
        public static Resolution currentResolution { get { return new Resolution { width = s_width, height = s_height, refreshRate = 60 }; } }
        public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
        public static bool showCursor { get; set; } = true;
        public static bool lockCursor { get; set; }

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
        public const int SystemSetting = -2;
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
        public static AnisotropicFiltering anisotropicFiltering { get; set; }
        public static ShadowQuality shadows { get; set; }
        public static float shadowDistance { get; set; } = 40f;
        public static int pixelLightCount { get; set; } = 4;
        public static float lodBias { get; set; } = 1f;
        public static int maximumLODLevel { get; set; }
        public static bool softParticles { get; set; }
        public static int particleRaycastBudget { get; set; } = 256;
        public static BlendWeights blendWeights { get; set; } = BlendWeights.TwoBones;
        public static bool realtimeReflectionProbes { get; set; }
        public static int asyncUploadTimeSlice { get; set; } = 2;
        public static int asyncUploadBufferSize { get; set; } = 4;
        public static ColorSpace activeColorSpace { get { return ColorSpace.Gamma; } }
    }

    public enum ColorSpace { Uninitialized = -1, Gamma = 0, Linear = 1 }

    public static class SystemInfo
    {
        public const string unsupportedIdentifier = "n/a";
        public static string deviceUniqueIdentifier { get { return "standin-" + Environment.MachineName.ToLowerInvariant(); } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceModel { get { return "PC"; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static OperatingSystemFamily operatingSystemFamily { get { return OperatingSystemFamily.Linux; } }
        public static int systemMemorySize { get { return 8192; } }
        public static int graphicsMemorySize { get { return 1024; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVendor { get { return "None"; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static int graphicsShaderLevel { get { return 50; } }
        public static int maxTextureSize { get { return 8192; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string processorType { get { return "x86_64"; } }
        public static int processorFrequency { get { return 2000; } }
        public static bool supportsImageEffects { get { return true; } }
        public static bool supportsRenderTextures { get { return true; } }
        public static bool supportsInstancing { get { return true; } }
        public static bool supportsVibration { get { return false; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supportsLocationService { get { return false; } }
        public static int supportedRenderTargetCount { get { return 8; } }
        public static float batteryLevel { get { return -1f; } }
        public static BatteryStatus batteryStatus { get { return BatteryStatus.Unknown; } }
        public static bool SupportsTextureFormat(TextureFormat format) { return true; }
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
    }

    public enum BatteryStatus { Unknown, Charging, Discharging, NotCharging, Full }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public float pressure { get; set; }
        public float maximumPossiblePressure { get; set; }
        public TouchType type { get; set; }
        public float radius { get; set; }
    }

    public sealed class Gyroscope
    {
        public bool enabled { get; set; }
        public Quaternion attitude { get { return Quaternion.identity; } }
        public Vector3 rotationRate { get { return Vector3.zero; } }
        public Vector3 gravity { get { return Vector3.zero; } }
        public Vector3 userAcceleration { get { return Vector3.zero; } }
        public float updateInterval { get; set; }
    }

    public struct AccelerationEvent
    {
        public Vector3 acceleration { get { return Vector3.zero; } }
        public float deltaTime { get { return 0f; } }
    }

    public static class Input
    {
        static readonly Gyroscope s_gyro = new Gyroscope();

        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKey(string name) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKeyDown(string name) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetKeyUp(string name) { return false; }
        public static bool GetButton(string buttonName) { return false; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }
        public static float GetAxis(string axisName) { return 0f; }
        public static float GetAxisRaw(string axisName) { return 0f; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
        public static AccelerationEvent GetAccelerationEvent(int index) { return default(AccelerationEvent); }
        public static string[] GetJoystickNames() { return new string[0]; }
        public static void ResetInputAxes() { }

        public static bool anyKey { get { return false; } }
        public static bool anyKeyDown { get { return false; } }
        public static string inputString { get { return ""; } }
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static Vector2 mouseScrollDelta { get { return Vector2.zero; } }
        public static bool mousePresent { get { return false; } }
        public static int touchCount { get { return 0; } }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static bool touchSupported { get { return false; } }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool simulateMouseWithTouches { get; set; } = true;
        public static bool stylusTouchSupported { get { return false; } }
        public static bool touchPressureSupported { get { return false; } }
        public static Vector3 acceleration { get { return Vector3.zero; } }
        public static int accelerationEventCount { get { return 0; } }
        public static Gyroscope gyro { get { return s_gyro; } }
        public static DeviceOrientation deviceOrientation { get { return DeviceOrientation.Unknown; } }
        public static IMECompositionMode imeCompositionMode { get; set; }
        public static string compositionString { get { return ""; } }
        public static Vector2 compositionCursorPos { get; set; }
        public static bool imeIsSelected { get { return false; } }
        public static bool backButtonLeavesApp { get; set; }
        public static bool compensateSensors { get; set; }
        public static LocationService location { get; } = new LocationService();
        public static Compass compass { get; } = new Compass();
    }

    public sealed class LocationService
    {
        public bool isEnabledByUser { get { return false; } }
        public LocationServiceStatus status { get { return LocationServiceStatus.Stopped; } }
        public void Start() { }
        public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters) { }
        public void Stop() { }
    }

    public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }

    public sealed class Compass
    {
        public bool enabled { get; set; }
        public float magneticHeading { get { return 0f; } }
        public float trueHeading { get { return 0f; } }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { }
    }

    public enum CursorLockMode { None, Locked, Confined }
    public enum CursorMode { Auto, ForceSoftware }

    public static class Handheld
    {
        public static void Vibrate() { }
        public static void SetActivityIndicatorStyle(int style) { }
        public static void StartActivityIndicator() { }
        public static void StopActivityIndicator() { }
        public static bool PlayFullScreenMovie(string path) { return false; }
    }
}
