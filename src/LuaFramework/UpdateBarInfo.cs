namespace LuaFramework
{
    /// <summary>
    /// One step of the update progress: the bar from 0 to 1, its text, and whether it is a download.
    /// </summary>
    public class UpdateBarInfo
    {
        public float barValue;
        public string promptValue;
        public bool isDownload;
    }
}
