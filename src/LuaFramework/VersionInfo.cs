namespace LuaFramework
{
    /// <summary>
    /// A version "x.y.z"; a new one is 0.0.0.
    /// </summary>
    public class VersionInfo
    {
        public int FirstVersion;
        public int SecondVersion;
        public int ThirdVersion;

        /// <summary>
        /// True when this version is strictly older than other.
        /// </summary>
        public bool Before(VersionInfo other)
        {
            if (FirstVersion != other.FirstVersion) return FirstVersion < other.FirstVersion;
            if (SecondVersion != other.SecondVersion) return SecondVersion < other.SecondVersion;
            return ThirdVersion < other.ThirdVersion;
        }

        public override string ToString()
        {
            return FirstVersion + "." + SecondVersion + "." + ThirdVersion;
        }
    }
}
