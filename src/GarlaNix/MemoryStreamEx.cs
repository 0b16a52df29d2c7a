using System.IO;

namespace GarlaNix
{
    /// <summary>
    /// A MemoryStream that can be emptied and reused.
    /// </summary>
    public class MemoryStreamEx : MemoryStream
    {
        public void Clear()
        {
            SetLength(0);
            Position = 0;
        }
    }
}
