// Stand-in for the NetCOBOL runtime (namespace Fujitsu.COBOL.Runtime.Intrinsics): the intrinsic
// functions STORED-CHAR-LENGTH and the code-page conversions. Written from NetGender's calls alone.
using System;
using System.Text;
using Fujitsu.COBOL.Runtime.OmeLib;
using Fujitsu.COBOL.Runtime.ProgramControl;

namespace Fujitsu.COBOL.Runtime.Intrinsics
{
    public static class StoredCharLength
    {
        /// <summary>The length of a field without its trailing spaces.</summary>
        public static void JMP8STCL(ILI ili, COBOLData data, int length, uint flags, ref int result)
        {
            result = length;
            while (result > 0 && data.Area[data.Offset + result - 1] == ' ')
            {
                result--;
            }
        }

        /// <summary>The same length, stored as a 4-byte big-endian binary field.</summary>
        public static void JMP8STCL(ILI ili, COBOLData data, int length, uint flags, COBOLData result)
        {
            int stored = 0;
            JMP8STCL(ili, data, length, flags, ref stored);
            CONVCOB.ConvU8ToCobol_HL_TF((ulong)stored, 0ul, result.Area, result.Offset, 4);
        }
    }

    public static class Unicode
    {
        private static Encoding CodePage(COBOLData codePage)
        {
            return Encoding.GetEncoding((int)CONVCOB.ConvCobolToI8_HL(codePage.Area, codePage.Offset, 4, true));
        }

        private static int Store(byte[] bytes, COBOLData target, int targetLength)
        {
            int length = Math.Min(bytes.Length, targetLength);
            Buffer.BlockCopy(bytes, 0, target.Area, target.Offset, length);
            return length;
        }

        /// <summary>Code-page bytes to UCS-2; length is the bytes written.</summary>
        public static void JMP8CUNI(ILI ili, COBOLData source, int sourceLength, uint flags, COBOLData codePage, int mode,
            COBOLData target, int targetLength, out int length)
        {
            string text = CodePage(codePage).GetString(source.Area, source.Offset, sourceLength);
            length = Store(Encoding.Unicode.GetBytes(text), target, targetLength);
        }

        /// <summary>UCS-2 to code-page bytes; length is the bytes written.</summary>
        public static void JMP8CACP(ILI ili, COBOLData source, int sourceLength, uint flags, COBOLData codePage, int mode,
            COBOLData target, int targetLength, out int length)
        {
            string text = Encoding.Unicode.GetString(source.Area, source.Offset, sourceLength);
            length = Store(CodePage(codePage).GetBytes(text), target, targetLength);
        }
    }
}
