using System.IO;

namespace LuaFramework
{
    /// <summary>
    /// Raw message bytes passed between C# and Lua: a received payload that Lua reads, or an
    /// outgoing message that Lua writes and LuaNetManager sends.
    /// </summary>
    public class ByteBuffer
    {
        MemoryStream stream;

        public ByteBuffer()
        {
            stream = new MemoryStream();
        }

        public ByteBuffer(byte[] data)
        {
            stream = new MemoryStream(data);
        }

        public void WriteBytes(byte[] v)
        {
            stream.Write(v, 0, v.Length);
        }

        /// <summary>
        /// Returns the bytes from the current position to the end.
        /// </summary>
        public byte[] ReadBytes()
        {
            byte[] v = new byte[stream.Length - stream.Position];
            stream.ReadExactly(v, 0, v.Length);
            return v;
        }

        public MemoryStream GetStream()
        {
            return stream;
        }
    }
}
