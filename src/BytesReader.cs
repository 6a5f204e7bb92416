/*
 * Static helpers that read values out of a byte array at a caller-given offset: zero-terminated
 * strings, copied sub-arrays, and 16- or 32-bit integers stored lowest byte first. No method
 * checks bounds, so reading past the array end throws IndexOutOfRangeException.
 */
using System;

namespace VelbeVel
{
    // シリアライザを作っていると、Bytes配列を文字列や数値に変換したくなるので、
    // 共通関数を作っておく
    public static class BytesReader
    {
        /// <summary>
        ///  バイト配列から、文字列を取得する
        /// </summary>
        static public string GetStringFromBytes(byte[] bytes, int offset, int max_length)
        {
            string str = "";
            for (int i = 0; i < max_length; i++)
            {
                // Reading stops at the first zero byte, or after max_length bytes if none is
                // found.
                if (bytes[offset + i] == '\0')
                {
                    break;
                }
                // Each byte becomes the char with the same code, so this is not UTF-8 decoding.
                str += System.Char.ToString((char)bytes[offset + i]);
            }
            return str;
        }

        /// <summary>
        /// バイト配列から、バイト配列を取得する
        /// </summary>
        static public byte[] GetBytesFromBytes(byte[] bytes, int offset, int length)
        {
            byte[] o_bytes = new byte[length];
            for (int i = 0; i < length; i++)
            {
                o_bytes[i] = bytes[offset + i];
            }
            return o_bytes;
        }

        /// <summary>
        /// バイト配列とオフセットから、Short値を取得する
        /// </summary>
        static public short GetShortFromBytes(byte[] bytes, int offset)
        {
            // Little-endian: bytes {0x34, 0x12} give 0x1234, and {0xFF, 0xFF} give 0xFFFF, which
            // the cast turns into -1.
            return (short)(bytes[offset] | (bytes[offset + 1] << 8));
        }

        static public ushort GetUShortFromBytes(byte[] bytes, int offset)
        {
            return (ushort)(bytes[offset] | (bytes[offset + 1] << 8));
        }

        static public int GetIntFromBytes(byte[] bytes, int offset)
        {
            // A top byte of 0x80 or more sets the sign bit, so the result is negative.
            return bytes[offset] | (bytes[offset + 1] << 8) | (bytes[offset + 2] << 16) | (bytes[offset + 3] << 24);
        }

        static public uint GetUIntFromBytes(byte[] bytes, int offset)
        {
            return (uint)bytes[offset] | ((uint)bytes[offset + 1] << 8) | ((uint)bytes[offset + 2] << 16) | ((uint)bytes[offset + 3] << 24);
        }
    }
}
