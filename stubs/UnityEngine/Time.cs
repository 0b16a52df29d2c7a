// Stand-in for UnityEngine.Time: the clock advances only by the steps the host gives to
// Host.Frame (time and deltaTime scaled by timeScale, realtimeSinceStartup unscaled).
namespace UnityEngine
{
    public sealed class Time
    {
        internal static int frameCount;

        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }
}
