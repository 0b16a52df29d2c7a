// Stand-in for UnityEngine.Mathf and UnityEngine.Random.
namespace UnityEngine
{
    public struct Mathf
    {
        public static float Abs(float f) { return System.Math.Abs(f); }
    }

    public sealed class Random
    {
        static readonly System.Random random = new System.Random();

        public static float value { get { return (float)random.NextDouble(); } }

        // As in Unity, max is exclusive for ints (and min is returned when max <= min).
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
    }
}
