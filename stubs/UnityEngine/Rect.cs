// Stand-in for UnityEngine.Rect: a plain value rectangle.
namespace UnityEngine
{
    /// <summary>
    /// x and width have private setters here, while Unity's Rect lets all four values be set.
    /// </summary>
    public struct Rect
    {
        public Rect(float x, float y, float width, float height) : this()
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float x { get; private set; }
        public float y { get; set; }
        public float width { get; private set; }
        public float height { get; set; }

        public static bool operator ==(Rect lhs, Rect rhs) { return lhs.x == rhs.x && lhs.y == rhs.y && lhs.width == rhs.width && lhs.height == rhs.height; }
        public static bool operator !=(Rect lhs, Rect rhs) { return !(lhs == rhs); }
    }
}
