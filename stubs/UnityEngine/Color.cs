// Stand-in for UnityEngine.Color and Color32: plain colour values (nothing is drawn).
namespace UnityEngine
{
    public struct Color
    {
        internal float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1;
        }

        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
        public static Color cyan { get { return new Color(0, 1, 1); } }
        public static Color magenta { get { return new Color(1, 0, 1); } }
    }

    /// <summary>
    /// Empty here, while Unity's Color32 holds byte r, g, b and a fields.
    /// </summary>
    public struct Color32
    {
    }
}
