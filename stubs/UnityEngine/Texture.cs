// Stand-in for UnityEngine.Texture, Texture2D, RenderTexture and Graphics, with their format
// enums: textures have a size and no pixels of their own. A texture made from a downloaded PNG keeps
// that file, which Graphics.Blit and ReadPixels (from the active render texture of the same size)
// pass on; EncodeToPNG gives that file, else a blank PNG of the texture's size.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, Texture2D ignores its format and mipmap arguments, Apply uploads nothing, and
    /// ReleaseTemporary frees nothing.
    /// </summary>
    public class Texture : Object
    {
        internal int w, h;
        internal byte[] png;

        public virtual int width { get { return w; } }
        public virtual int height { get { return h; } }
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            w = width;
            h = height;
        }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

        /// <summary>
        /// The source rectangle and destination offsets are ignored here, whereas Unity copies that
        /// rectangle of the active render target into the texture at those coordinates.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture from = RenderTexture.active;
            png = from != null && from.w == w && from.h == h ? from.png : null;
        }
        public void Apply() { }
        public byte[] EncodeToPNG() { return png ?? BlankPng(w, h); }

        // A texture from downloaded bytes: sized from a PNG header, else 1x1.
        internal static Texture2D FromBytes(byte[] bytes)
        {
            bool isPng = bytes != null && bytes.Length >= 24 && bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G';
            if (!isPng)
            {
                return new Texture2D(1, 1);
            }
            Texture2D t = new Texture2D(BigEndian(bytes, 16), BigEndian(bytes, 20));
            t.png = bytes;
            return t;
        }

        static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }

        static byte[] BlankPng(int width, int height)
        {
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Fastest, true))
            {
                byte[] row = new byte[1 + width * 3];
                for (int y = 0; y < height; y++)
                {
                    z.Write(row, 0, row.Length);
                }
            }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 }, 0, 8);
            byte[] header = new byte[13];
            PutBigEndian(header, 0, width);
            PutBigEndian(header, 4, height);
            header[8] = 8;
            header[9] = 2;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void PutBigEndian(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24);
            b[at + 1] = (byte)(v >> 16);
            b[at + 2] = (byte)(v >> 8);
            b[at + 3] = (byte)v;
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] head = new byte[8];
            PutBigEndian(head, 0, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= i < 8 ? head[i] : data[i - 8];
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            byte[] tail = new byte[4];
            PutBigEndian(tail, 0, (int)~crc);
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            s.Write(tail, 0, 4);
        }
    }

    public enum TextureFormat { RGB24 }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            RenderTexture t = new RenderTexture();
            t.w = width;
            t.h = height;
            return t;
        }

        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public enum RenderTextureFormat { ARGB32 }

    public enum RenderTextureReadWrite { Linear }

    public sealed class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { dest.png = source.png; }
    }
}
