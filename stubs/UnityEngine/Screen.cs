// Stand-in for UnityEngine.Screen, ScreenOrientation and SleepTimeout: a screen the host sizes
// (720x1280 portrait by default).
namespace UnityEngine
{
    public sealed class Screen
    {
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static int sleepTimeout { get; set; }
    }

    public enum ScreenOrientation { Portrait }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
