// Stand-in for UnityEngine.Input, Touch, KeyCode and the location service. Keys, mouse and touches
// are what the host set on Host for this frame; the location service reports itself disabled.
namespace UnityEngine
{
    public sealed class Input
    {
        static readonly LocationService locationService = new LocationService();

        public static bool multiTouchEnabled { get; set; }
        public static LocationService location { get { return locationService; } }
        public static Vector3 mousePosition { get { return Host.MousePosition; } }
        public static int touchCount { get { return Host.Touches.Count; } }

        public static bool GetKeyDown(KeyCode key) { return Host.KeysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return Host.KeysUp.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return Host.MouseButtonsDown.Contains(button); }
        public static bool GetMouseButtonUp(int button) { return Host.MouseButtonsUp.Contains(button); }

        public static Touch GetTouch(int index)
        {
            Touch touch = new Touch();
            touch.pos = Host.Touches[index];
            return touch;
        }
    }

    public struct Touch
    {
        internal Vector2 pos;

        public Vector2 position { get { return pos; } }
    }

    /// <summary>
    /// The members take the values 0 to 7 in declaration order, so casts to int differ from Unity's
    /// KeyCode, where for example Return is 13.
    /// </summary>
    public enum KeyCode { None, Return, UpArrow, DownArrow, Home, Keypad0, KeypadPlus, KeypadMinus }

    public class LocationService
    {
        LocationServiceStatus state = LocationServiceStatus.Stopped;

        public bool isEnabledByUser { get { return false; } }
        public LocationServiceStatus status { get { return state; } }
        public LocationInfo lastData { get { return new LocationInfo(); } }

        /// <summary>
        /// Start fails at once in this stub; Unity's location service first reports Initializing
        /// and only later Running or Failed.
        /// </summary>
        public void Start() { state = LocationServiceStatus.Failed; }
        public void Stop() { state = LocationServiceStatus.Stopped; }
    }

    public enum LocationServiceStatus { Stopped, Initializing, Failed }

    public struct LocationInfo
    {
        public float latitude { get { return 0; } }
        public float longitude { get { return 0; } }
        public float altitude { get { return 0; } }
        public float horizontalAccuracy { get { return 0; } }
        public float verticalAccuracy { get { return 0; } }
        public double timestamp { get { return 0; } }
    }
}
