// Stand-in for the NetCOBOL runtime (namespace Fujitsu.COBOL.Runtime.OmeLib): the byte work of
// moves, compares, numeric conversions and translate tables. Written from NetGender's calls alone.
// Comparisons answer <0, 0 or >0. "_HL" fields are big-endian (BINARY); the others native (COMP-5).
using System;
using System.Text;

namespace Fujitsu.COBOL.Runtime.OmeLib
{
    public static class MemoryCopy
    {
        /// <summary>A literal packs two bytes into each char, low byte first; a last odd byte stands alone.</summary>
        internal static byte[] Unpack(string packed, int byteLength)
        {
            byte[] bytes = new byte[byteLength];
            for (int i = 0; i < byteLength; i++)
            {
                bytes[i] = (byte)(i % 2 == 0 ? packed[i / 2] : packed[i / 2] >> 8);
            }
            return bytes;
        }

        public static void MoveAllCharacter(string ch, int chLength, byte[] to, int offset, int length)
        {
            byte[] bytes = Unpack(ch, chLength);
            for (int i = 0; i < length; i++)
            {
                to[offset + i] = bytes[i % chLength];
            }
        }

        public static void CopyStringToCobol(string packed, int byteLength, byte[] to, int offset, int length)
        {
            byte[] bytes = Unpack(packed, byteLength);
            for (int i = 0; i < length; i++)
            {
                to[offset + i] = i < byteLength ? bytes[i] : (byte)' ';
            }
        }
    }

    public static class cbcxi
    {
        /// <summary>Compares two fields byte by byte, the shorter padded with spaces.</summary>
        public static int CMPA(byte[] a, int aOffset, int aLength, byte[] b, int bOffset, int bLength, int mode)
        {
            for (int i = 0; i < Math.Max(aLength, bLength); i++)
            {
                int left = i < aLength ? a[aOffset + i] : (byte)' ';
                int right = i < bLength ? b[bOffset + i] : (byte)' ';
                if (left != right)
                {
                    return left - right;
                }
            }
            return 0;
        }

        /// <summary>Compares a field with ALL of a character.</summary>
        public static int CBCAcobimm(byte[] area, int offset, int length, string ch, int chLength, int mode)
        {
            byte[] all = new byte[length];
            MemoryCopy.MoveAllCharacter(ch, chLength, all, 0, length);
            return CMPA(area, offset, length, all, 0, length, mode);
        }

        /// <summary>Compares a field with the top immLength bytes of an immediate.</summary>
        public static int CBCAcobimm2(byte[] area, int offset, int length, ulong imm, int immLength)
        {
            byte[] bytes = new byte[immLength];
            for (int i = 0; i < immLength; i++)
            {
                bytes[i] = (byte)(imm >> (56 - 8 * i));
            }
            return CMPA(area, offset, length, bytes, 0, immLength, 0);
        }
    }

    public static class cbzi
    {
        /// <summary>Compares an unsigned zoned-decimal field with an integer immediate whose
        /// words run from high (w1) to low (w5).</summary>
        public static int CBZI_CobImm(byte[] area, int offset, int length, int digits, int kind,
            ulong w1, ulong w2, ulong w3, ulong w4, ulong w5, int option1, int option2, int option3)
        {
            ulong value = 0;
            for (int i = 0; i < length; i++)
            {
                value = value * 10 + (ulong)(area[offset + i] & 0x0F);
            }
            if ((w1 | w2 | w3 | w4) != 0)
            {
                return -1;
            }
            return value.CompareTo(w5);
        }
    }

    public static class CONVCOB
    {
        /// <summary>Reads the low-order 8 bytes (at most) of a field, big-endian or native.</summary>
        private static ulong Read(byte[] area, int offset, int length, bool bigEndian)
        {
            ulong value = 0;
            for (int i = 0; i < Math.Min(length, 8); i++)
            {
                value |= (ulong)area[bigEndian ? offset + length - 1 - i : offset + i] << (8 * i);
            }
            return value;
        }

        private static long Extend(ulong value, int length, bool signed)
        {
            if (signed && length < 8 && ((value >> (8 * length - 1)) & 1) != 0)
            {
                value |= ulong.MaxValue << (8 * length);
            }
            return (long)value;
        }

        public static long ConvCobolToI8_HL(byte[] area, int offset, int length, bool signed)
        {
            return Extend(Read(area, offset, length, true), length, signed);
        }

        public static ulong ConvCobolToU8_HL(byte[] area, int offset, int length, bool signed)
        {
            return Read(area, offset, length, true);
        }

        public static long ConvCobolToI8(byte[] area, int offset, int length)
        {
            return Extend(Read(area, offset, length, false), length, true);
        }

        /// <summary>Writes the low-order bytes of the 128-bit number high:low, big-endian.</summary>
        public static void ConvU8ToCobol_HL_TF(ulong low, ulong high, byte[] area, int offset, int length)
        {
            for (int i = 0; i < length; i++)
            {
                area[offset + length - 1 - i] = (byte)(i < 8 ? low >> (8 * i) : i < 16 ? high >> (8 * (i - 8)) : 0);
            }
        }

        public static void ConvU8ToCobol(ulong value, byte[] area, int offset, int length)
        {
            for (int i = 0; i < length; i++)
            {
                area[offset + i] = (byte)(i < 8 ? value >> (8 * i) : 0);
            }
        }
    }

    public static class Setc
    {
        /// <summary>Stores a string as UCS-2 (UTF-16LE), cut to the field or padded with UCS-2 spaces.</summary>
        public static void ConvStringTOCobol(string value, byte[] to, int offset, int length, bool national)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(value ?? "");
            for (int i = 0; i < length; i++)
            {
                to[offset + i] = i < bytes.Length ? bytes[i] : i % 2 == 0 ? (byte)' ' : (byte)0;
            }
        }
    }

    public static class settrt
    {
        public static void SETTRTcopyopd4(byte[] table, int offset, int length, byte[] source, int sourceOffset, int unit)
        {
            Buffer.BlockCopy(source, sourceOffset, table, offset, length);
        }

        /// <summary>Makes the translate table turn each byte of from into the byte of to at the same place.</summary>
        public static void SETTRT(byte[] table, int offset, int length, byte[] from, int fromOffset, int fromLength,
            byte[] to, int toOffset, int toLength, ulong fromCount, ulong toCount)
        {
            for (int i = 0; i < fromLength && i < toLength; i++)
            {
                table[offset + from[fromOffset + i]] = to[toOffset + i];
            }
        }
    }
}
