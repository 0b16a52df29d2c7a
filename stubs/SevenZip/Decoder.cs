// Stand-in for the LZMA SDK's SevenZip.Compression.LZMA.Decoder that Compress7Zip calls.
// The decoding itself is handed on to SharpCompress's LZMA decoder.
using System.IO;

namespace SevenZip.Compression.LZMA
{
    public class Decoder
    {
        readonly SharpCompress.Compressors.LZMA.Decoder decoder = new SharpCompress.Compressors.LZMA.Decoder();

        public void SetDecoderProperties(byte[] properties)
        {
            decoder.SetDecoderProperties(properties);
        }

        /// <summary>An outSize of 0 writes nothing (SharpCompress would read it as "unknown").</summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, object progress)
        {
            if (outSize == 0)
            {
                return;
            }
            decoder.Code(inStream, outStream, inSize, outSize, null);
        }
    }
}
