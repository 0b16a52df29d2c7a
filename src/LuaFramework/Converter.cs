/*
 * Converts numeric values between host byte order and a fixed big- or little-endian order. Each
 * GetBigEndian overload swaps bytes only on a little-endian host, and each GetLittleEndian
 * overload swaps only on a big-endian host. Because a swap undoes itself, one call turns a host
 * value into wire order and a wire value back into host order. Integer swaps use shifts and masks,
 * while floating-point values are reversed through their byte arrays.
 */
using System;

namespace LuaFramework
{
	public class Converter
	{
        public Converter() { }

        /// <summary>
        /// Example on a little-endian host: 1, stored as bytes 01 00 00 00, returns 16777216,
        /// stored as 00 00 00 01, which is the big-endian layout of 1.
        /// </summary>
        public static int GetBigEndian(int value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            return value;
        }
        public static ushort GetBigEndian(ushort value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            return value;
        }
        public static uint GetBigEndian(uint value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            return value;
        }
        public static long GetBigEndian(long value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            return value;
        }
        public static double GetBigEndian(double value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            return value;
        }
        /// <summary>
        /// No float swapByteOrder overload exists, so the bytes are reversed inline;
        /// GetLittleEndian has no float or long overload.
        /// </summary>
        public static float GetBigEndian(float value)
        {
            if (BitConverter.IsLittleEndian)
            {
                byte[] vTemp = BitConverter.GetBytes(value);
                Array.Reverse(vTemp, 0, vTemp.Length);
                return BitConverter.ToSingle(vTemp, 0);
            }
            return value;
        }

        public static int GetLittleEndian(int value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }
            return swapByteOrder(value);
        }
        public static uint GetLittleEndian(uint value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }
            return swapByteOrder(value);
        }
        public static ushort GetLittleEndian(ushort value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }
            return swapByteOrder(value);
        }

        public static double GetLittleEndian(double value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }
            return swapByteOrder(value);
        }





        /// <summary>
        /// Example: 0x11223344 becomes 0x44332211. Each term moves one byte to its mirrored
        /// position, and the masks drop the sign bits that an arithmetic right shift of a negative
        /// int drags in.
        /// </summary>
        private static int swapByteOrder(int value)
        {
            return (int)(
                ((value >> 24) & 0x000000FF) |
                ((value >> 8 ) & 0x0000FF00) |
                ((value << 8 ) & 0x00FF0000) |
                ((value << 24) & 0xFF000000)
                );
        }
        private static long swapByteOrder(long value)
        {
            // Shifting the unsigned form fills with zeros, and each mask keeps one byte, so
            // 0x0102030405060708 becomes 0x0807060504030201.
            ulong u_value = (ulong)value;
            ulong result = (u_value >> 56 & 0x00000000000000FFul) |
                (u_value >> 40 & 0x000000000000FF00ul) |
                (u_value >> 24 & 0x0000000000FF0000ul) |
                (u_value >> 8 & 0x00000000FF000000ul) |
                (u_value << 8 & 0x000000FF00000000ul) |
                (u_value << 24 & 0x0000FF0000000000ul) |
                (u_value << 40 & 0x00FF000000000000ul) |
                (u_value << 56 & 0xFF00000000000000ul);

            return (long)result; 
        }

        /// <summary>
        /// Example: 0x1234 becomes 0x3412.
        /// </summary>
        private static ushort swapByteOrder(ushort value)
        {
            return (ushort)((value >> 8 & 0x00FF) |
			(value << 8 & 0xFF00));
        }

        /// <summary>
        /// Same byte mirroring as the int version, but unsigned right shifts already fill with
        /// zeros.
        /// </summary>
        private static uint swapByteOrder(uint value)
        {
            return (value >> 24 & 0x000000FF) |
                (value >> 8 & 0x0000FF00) |
                (value << 8 & 0x00FF0000) |
                (value << 24 & 0xFF000000);
        }

        /// <summary>
        /// Reverses all eight bytes of the value's representation, so the returned double's numeric
        /// value generally differs from the input.
        /// </summary>
        private static double swapByteOrder(double value)
        {
            byte[] vTemp = BitConverter.GetBytes(value);
			Array.Reverse(vTemp,0,vTemp.Length);
			return  BitConverter.ToDouble(vTemp, 0);
        }

    }





}
