/*
 * Decompresses an LZMA file whose header stores the uncompressed length XOR-masked with a fixed
 * byte.
 */
using System;
using System.IO;
using SevenZip.Compression.LZMA;

namespace LuaFramework {

    public class Compress7Zip {

        private const byte key = 168;

        /// <summary>
        /// 解压LZMA文件
        /// </summary>
        public static void DecompressFileLZMA(string inFile, string outFile) {
            Decoder coder = new Decoder();
            using (FileStream input = File.OpenRead(inFile))
            using (FileStream output = new FileStream(outFile, FileMode.Create)) {

                // The header is read in order as five LZMA property bytes, then eight masked
                // length bytes, which leaves the stream positioned at the compressed data.
                byte[] properties = new byte[5];
                input.Read(properties, 0, 5);

                byte[] fileLengthBytes = new byte[8];
                input.Read(fileLengthBytes, 0, 8);
                Encypt(ref fileLengthBytes);
                // XOR with the same key undoes the mask, and BitConverter reads the eight bytes in
                // the platform's byte order.
                long fileLength = BitConverter.ToInt64(fileLengthBytes, 0);

                coder.SetDecoderProperties(properties);
                coder.Code(input, output, input.Length, fileLength, null);
                output.Flush();
                output.Close();
                input.Close();
            }
        }

        private static void Encypt(ref byte[] targetData) {
            int length = targetData.Length;
            for (int i = 0; i < length; i++) {
                targetData[i] = (byte)(targetData[i] ^ key);
            }
        }
    }
}
