namespace LuaFramework
{
    /// <summary>
    /// A file of an update and its md5.
    /// </summary>
    public class TLMd5File
    {
        public string filename;
        public string md5;
    }
}
