/*
 * Checks a stored record and a typed-in code against the current date and writes a three-character
 * status code into the shared byte area hVKdjdXRe_388c174 at offset 12519493. ageKgLWKB first puts
 * today's formatted date at offset 776. If either input field is filled in, it rearranges a
 * 19-character entry and compares it with a code computed from 96 bytes of the area. Otherwise it
 * checks the 64-byte record at offset 560 against a value folded from its own fields, then against
 * date bounds. A record that passes those checks is resealed and saved to a value under the
 * current user's registry key.
 */
namespace NetGender
{
    using stc = Fujitsu.COBOL.Runtime.Intrinsics.StoredCharLength;
    using conv = Fujitsu.COBOL.Runtime.OmeLib.CONVCOB;
    using mcp = Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy;
    using trt = Fujitsu.COBOL.Runtime.OmeLib.settrt;
    using static Fujitsu.COBOL.Runtime.OmeLib.cbcxi;

    [Fujitsu.COBOL.COBOLDebugClassAttribute("a0;$;acZaKMLdPOTcPNeZcj=\"BaseDirectory\",acZaKNLYNPW=\"Cancel\",acZaKNfccPYeOZXLTY=\"CurrentDomain\",acZaKNfccPYefdPc=\"CurrentUser\",acZaKPWLadPO=\"Elapsed\",acZaKXPddLRP=\"Message\",acZaKYZ=\"No\",acZaKYZh=\"Now\",acZaKZV=\"OK\",acZaKZVKNLYNPW=\"OKCancel\",acZaKZaPY=\"Open\",acZaKcLYOZX=\"RandomAccess\",acZaKcPLO=\"Read\",acZaKdPbKdNLY=\"SequentialScan\",acZaKdjdOTc=\"SystemDirectory\",acZaKhTYOZhdKOTc=\"Windows\",acZaKjPd=\"Yes\",acZaKjPdKYZ=\"YesNo\",acZaKjPdKYZKNLYNPW=\"YesNoCancel\";NWLddKLaaOZXLTY=\"System.AppDomain\",NWLddKMZZWPLY=\"System.Boolean\",NWLddKOLePKeTXP=\"System.DateTime\",NWLddKPiNPaeTZY=\"System.Exception\",NWLddKQTWP=\"System.IO.File\",NWLddKQTWPKdecPLX=\"System.IO.FileStream\",NWLddKXdRMZi=\"System.Windows.Forms.MessageBox\",NWLddKZMUPNe=\"System.Object\",NWLddKcPRTdecj=\"Microsoft.Win32.Registry\",NWLddKcPRTdecjKVPj=\"Microsoft.Win32.RegistryKey\",NWLddKdeZahLeNS=\"System.Diagnostics.Stopwatch\",NWLddKdecPLXKcPLOPc=\"System.IO.StreamReader\",NWLddKdecTYR=\"System.String\",NWLddKdecTYRKLccLj=\"System.String[]\",NWLddKdecTYRKLccLjKCO=\"System.String[,]\",NWLddKdjdKPYg=\"System.Environment\",NWLddKdjdKXRe=\"System.Management.ManagementObject\",NWLddKePieKPYNZOTYR=\"System.Text.Encoding\",NWLddKeTXPKdaLY=\"System.TimeSpan\",PYfXKQTWPKLNNPdd=\"System.IO.FileAccess\",PYfXKQTWPKXZOP=\"System.IO.FileMode\",PYfXKQTWPKZaeTZYd=\"System.IO.FileOptions\",PYfXKQTWPKdSLcP=\"System.IO.FileShare\",PYfXKXdRMZiKMfeeZYd=\"System.Windows.Forms.MessageBoxButtons\",PYfXKXdRMZiKcPdfWe=\"System.Windows.Forms.DialogResult\",PYfXKdaPNTLWKQZWOPc=\"System.Environment+SpecialFolder\";;;")]
    [Fujitsu.COBOL.COBOLInternalNameAttribute("NETGENDER")]
    [Fujitsu.COBOL.COBOLRuntimeCodingSystemAttribute("0;1200;0")]
    [Fujitsu.COBOL.COBOLCompileOptionAttribute("DECIMAL(FJ);NOALPHAL;RCS(ACP-UCS2,ASP)")]
    public partial class NetGender
    {
        // Runs in one fixed order, because each stage reads the offsets that earlier stages wrote:
        // date stamp, optional code comparison, integrity and date checks on the record at 560,
        // then resealing and saving. The method has no return value, so its results are only the
        // changes it makes to hVKdjdXRe_388c174 and the registry.
        [Fujitsu.COBOL.COBOLInternalNameAttribute("ageKgLWKB")]
        private void ageKgLWKB()
        {
            // Zero means JMP1PLAN returned no state at entry, and the finally block then skips the
            // second JMP1PLAN call.
            int planState = 0;
            Fujitsu.COBOL.Runtime.ProgramControl.ILI ili = null;

            try
            {
                // The ILI table has 67 slots and is allocated on first use. This method always
                // uses slot 17 and stores the ILI it creates there, so later calls reuse it.
                if (__aILI == null)
                {
                    __aILI = new Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
                }
                ili = __aILI[17];
                if (ili == null)
                {
                    ili = new Fujitsu.COBOL.Runtime.ProgramControl.ILI(17, __LIA);
                    __aILI[17] = ili;
                }

                planState = Fujitsu.COBOL.Runtime.ProgramControl.Management.JMP1PLAN(ili, 0);

                byte[] keyMatch = new byte[1];
                byte[] work = new byte[48];
                int length;
                // Only the first 256 bytes of buffer act as the byte-translation table. Bytes 4 to
                // 15 hold a 12-byte intermediate in the resealing chain, and the first 128 bytes
                // hold the Unicode text written to the registry.
                byte[] buffer = new byte[1072];
                long index;
                long number;

                // The date is taken once per call, and every later date comparison uses these same
                // 8 bytes at offset 776.
                ZMUKOLePKeTXP_388c0a8 = System.DateTime.Now;
                string dateFormat = a(16, __LiteralArea, 430);
                string today = ZMUKOLePKeTXP_388c0a8.ToString(dateFormat);
                Fujitsu.COBOL.Runtime.OmeLib.Setc.ConvStringTOCobol(today, work, 0, 16, false);

                // The 16 characters in work at offset 0 are converted into work at offset 16 using
                // the encoding descriptor at literal offset 44, and the converted length is passed
                // to c together with target offset 776.
                Fujitsu.COBOL.Runtime.Intrinsics.Unicode.JMP8CACP(ili,
                    new Fujitsu.COBOL.COBOLData(work, 0, 16), 16, 192u,
                    new Fujitsu.COBOL.COBOLData(__LiteralArea, 44, 4), 0,
                    new Fujitsu.COBOL.COBOLData(work, 16, 16), 16, out length);
                c(8, length, work, 16, hVKdjdXRe_388c174, 776, 32, 32);

                // This branch runs when either the 64-byte field at 12519398 or the 19-byte field
                // at 12519462 gives a non-zero result from the check against a space. If both are
                // blank, control goes straight to the record checks.
                if (CBCAcobimm(hVKdjdXRe_388c174, 12519398, 64, " ", 1, 0) != 0
                    || CBCAcobimm(hVKdjdXRe_388c174, 12519462, 19, " ", 1, 0) != 0)
                {
                    // This copy makes offsets 656 to 719 part of the 96-byte span from 624 to 719
                    // that the checksum loop below adds up.
                    System.Buffer.BlockCopy(hVKdjdXRe_388c174, 12519398, hVKdjdXRe_388c174, 656, 64);

                    // The source offset transposes four groups of four characters. Positions 0 to
                    // 3 read 0, 5, 10 and 15, position 4 reads 1, and position 15 reads 18.
                    // Offsets 4, 9 and 14 of the 19-byte field are never read.
                    for (int position = 0; position < 16; position++)
                    {
                        System.Buffer.BlockCopy(hVKdjdXRe_388c174, 12519462 + position / 4 + position % 4 * 5,
                            hVKdjdXRe_388c174, 720 + position, 1);
                    }

                    // This builds a 256-entry table from __ConvTable and remaps 26 literal
                    // characters in it. The loop below then replaces each of the 16 rearranged
                    // bytes at 720 with its table entry.
                    trt.SETTRTcopyopd4(buffer, 0, 256, __ConvTable, 0, 4);
                    trt.SETTRT(buffer, 0, 256, __LiteralArea, 403, 26, __LiteralArea, 377, 26, 26ul, 26ul);
                    for (int position = 720; position < 736; position++)
                    {
                        hVKdjdXRe_388c174[position] = buffer[hVKdjdXRe_388c174[position]];
                    }

                    // Offset 752 holds an 8-byte running sum and starts at zero. The 16 bytes at
                    // 736 are set to spaces before the encoded digits are written there.
                    conv.ConvU8ToCobol(0ul, hVKdjdXRe_388c174, 752, 8);
                    mcp.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, 736, 16);
                    // The loop runs 12 times, for offsets 624, 632 and so on up to 712. It adds
                    // every 8-byte word from 624 to 719 into the sum at 752.
                    for (int offset = 624; offset <= 712; offset += 8)
                    {
                        conv.ConvU8ToCobol((ulong)(conv.ConvCobolToI8(hVKdjdXRe_388c174, offset, 8)
                            + conv.ConvCobolToI8(hVKdjdXRe_388c174, 752, 8)), hVKdjdXRe_388c174, 752, 8);
                    }

                    // Each of the 8 bytes of the sum becomes two characters, so 16 characters in
                    // all fill offsets 736 to 751.
                    for (iB_388cbc0 = 1; iB_388cbc0 <= 8; iB_388cbc0++)
                    {
                        length = iB_388cbc0;
                        System.Buffer.BlockCopy(hVKdjdXRe_388c174, 751 + length, hVKdjdXRe_388c174, 760, 1);
                        mcp.MoveAllCharacter("\0", 1, hVKdjdXRe_388c174, 761, 1);
                        // Byte 761 was cleared just before, so the two-byte value at 760 starts as
                        // the sum byte alone. Four doublings multiply that value by 16.
                        for (int shift = 0; shift < 4; shift++)
                        {
                            conv.ConvU8ToCobol((ulong)(conv.ConvCobolToI8(hVKdjdXRe_388c174, 760, 2)
                                + conv.ConvCobolToI8(hVKdjdXRe_388c174, 760, 2)), hVKdjdXRe_388c174, 760, 2);
                        }

                        // Bytes 760 and 761 are each mapped through a separate 16-entry table
                        // built from literals. Both tables share the characters at literal offset
                        // 328 but use different source sets.
                        trt.SETTRTcopyopd4(buffer, 0, 256, __ConvTable, 0, 4);
                        trt.SETTRT(buffer, 0, 256, __LiteralArea, 361, 16, __LiteralArea, 328, 16, 16ul, 16ul);
                        hVKdjdXRe_388c174[760] = buffer[hVKdjdXRe_388c174[760]];

                        trt.SETTRTcopyopd4(buffer, 0, 256, __ConvTable, 0, 4);
                        trt.SETTRT(buffer, 0, 256, __LiteralArea, 344, 16, __LiteralArea, 328, 16, 16ul, 16ul);
                        hVKdjdXRe_388c174[761] = buffer[hVKdjdXRe_388c174[761]];

                        // u works from the zero-based loop index. Byte 761 is then written at 736
                        // plus the returned offset, and byte 760 is written one byte after the
                        // offset returned by the second u call.
                        index = iB_388cbc0 - 1L;
                        u(index, 2L, work, 36, 12);
                        length = (int)conv.ConvCobolToI8_HL(work, 36, 12, true);
                        System.Buffer.BlockCopy(hVKdjdXRe_388c174, 761, hVKdjdXRe_388c174, 736 + length, 1);

                        index = iB_388cbc0 - 1L;
                        u(index, 2L, work, 4, 12);
                        length = (int)conv.ConvCobolToI8_HL(work, 4, 12, true);
                        System.Buffer.BlockCopy(hVKdjdXRe_388c174, 760, hVKdjdXRe_388c174, 737 + length, 1);
                    }

                    // The comparison result is stored as the character "0" or "1" in keyMatch. The
                    // two immediate tests that follow then choose between returning at once and
                    // setting a status code before returning.
                    mcp.CopyStringToCobol("0", 1, keyMatch, 0, 1);
                    if (CMPA(hVKdjdXRe_388c174, 720, 16, hVKdjdXRe_388c174, 736, 16, 0) == 0)
                    {
                        mcp.CopyStringToCobol("1", 1, keyMatch, 0, 1);
                    }
                    // Both outcomes here leave the method without reaching the record checks or
                    // the registry write.
                    if (CBCAcobimm2(keyMatch, 0, 1, 3530822107858468864ul, 1) == 0)
                    {
                        return;
                    }
                    if (CBCAcobimm2(keyMatch, 0, 1, 3458764513820540928ul, 1) == 0)
                    {
                        mcp.CopyStringToCobol("が1", 3, hVKdjdXRe_388c174, 12519493, 3);
                        return;
                    }
                }

                // The seven signed 8-byte fields at offsets 560 to 608 are read in order and
                // widened to 12 bytes. The high part is number >> 63, which is 0 for a positive
                // value and all ones for a negative one. v then chains them pairwise through the
                // scratch slots in work.
                number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 560, 8, true);
                conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 20, 12);
                number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 568, 8, true);
                conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 36, 12);
                v(work, 20, 12, work, 36, 12, work, 4, 12);
                number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 576, 8, true);
                conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 20, 12);
                v(work, 4, 12, work, 20, 12, work, 36, 12);
                number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 584, 8, true);
                conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 4, 12);
                v(work, 36, 12, work, 4, 12, work, 20, 12);
                number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 592, 8, true);
                conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 4, 12);
                v(work, 20, 12, work, 4, 12, work, 36, 12);
                number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 600, 8, true);
                conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 4, 12);
                v(work, 36, 12, work, 4, 12, work, 20, 12);
                number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 608, 8, true);
                conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 4, 12);
                v(work, 20, 12, work, 4, 12, work, 36, 12);
                // w and x reduce the chained 12-byte result to 8 bytes at the start of work.
                w(768, 8, hVKdjdXRe_388c174, work, 47, 12, 36, 8, 4, 44);
                x(0, 768, work, hVKdjdXRe_388c174, 8);

                // The checks run in this order: the folded value against the stored 8 bytes at
                // 616, the two-byte prefixes at 560 and 562 against fixed constants, offset 588
                // against offset 256, the class test on 596, and finally the numeric test on 596.
                // The first check that fails sets the status code. Only when none fails does
                // control reach the date handling.
                if (CMPA(work, 0, 8, hVKdjdXRe_388c174, 616, 8, 0) != 0)
                {
                    mcp.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, 12519493, 3);
                }
                else if (CBCAcobimm2(hVKdjdXRe_388c174, 560, 2, 5640477058304835584ul, 2) != 0
                    || CBCAcobimm2(hVKdjdXRe_388c174, 562, 2, 3832844757869002752ul, 2) != 0)
                {
                    mcp.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, 12519493, 3);
                }
                else if (CMPA(hVKdjdXRe_388c174, 588, 8, hVKdjdXRe_388c174, 256, 8, 0) != 0)
                {
                    mcp.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, 12519493, 3);
                }
                else if (r(596, __ClsTestTable, 256, hVKdjdXRe_388c174, 8) != 0)
                {
                    mcp.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, 12519493, 3);
                }
                else if (Fujitsu.COBOL.Runtime.OmeLib.cbzi.CBZI_CobImm(hVKdjdXRe_388c174, 596, 8, 8, 1, 0ul, 0ul, 0ul, 0ul, 64ul, 1, 1, 5) == 0)
                {
                    mcp.CopyStringToCobol("が0", 3, hVKdjdXRe_388c174, 12519493, 3);
                }
                else
                {
                    // Offset 572 is only overwritten with today's date, and only when today is
                    // later than 580 or lies between 572 and 580 inclusive. It is never moved to
                    // an earlier value. For example, with 564 ≤ today < 572 nothing is copied and
                    // the status is set.
                    if (CMPA(hVKdjdXRe_388c174, 776, 8, hVKdjdXRe_388c174, 580, 8, 0) > 0)
                    {
                        System.Buffer.BlockCopy(hVKdjdXRe_388c174, 776, hVKdjdXRe_388c174, 572, 8);
                        y(hVKdjdXRe_388c174, 596, 8, 3472328296227680304L, 8);
                        mcp.CopyStringToCobol("が0", 3, hVKdjdXRe_388c174, 12519493, 3);
                    }
                    else if (CMPA(hVKdjdXRe_388c174, 776, 8, hVKdjdXRe_388c174, 564, 8, 0) < 0)
                    {
                        y(hVKdjdXRe_388c174, 596, 8, 3472328296227680304L, 8);
                        mcp.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, 12519493, 3);
                    }
                    else if (CMPA(hVKdjdXRe_388c174, 776, 8, hVKdjdXRe_388c174, 572, 8, 0) < 0)
                    {
                        y(hVKdjdXRe_388c174, 596, 8, 3472328296227680304L, 8);
                        mcp.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, 12519493, 3);
                    }
                    else
                    {
                        System.Buffer.BlockCopy(hVKdjdXRe_388c174, 776, hVKdjdXRe_388c174, 572, 8);
                    }

                    // The chain is folded again over the same seven fields because offset 572 may
                    // have just changed. z is given offset 616, the field the first fold was
                    // compared against.
                    number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 560, 8, true);
                    conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 12, 12);
                    number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 568, 8, true);
                    conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 28, 12);
                    v(work, 12, 12, work, 28, 12, buffer, 4, 12);
                    number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 576, 8, true);
                    conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 36, 12);
                    v(buffer, 4, 12, work, 36, 12, work, 4, 12);
                    number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 584, 8, true);
                    conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 20, 12);
                    v(work, 4, 12, work, 20, 12, work, 36, 12);
                    number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 592, 8, true);
                    conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 4, 12);
                    v(work, 36, 12, work, 4, 12, work, 20, 12);
                    number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 600, 8, true);
                    conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 4, 12);
                    v(work, 20, 12, work, 4, 12, work, 36, 12);
                    number = conv.ConvCobolToI8_HL(hVKdjdXRe_388c174, 608, 8, true);
                    conv.ConvU8ToCobol_HL_TF((ulong)number, (ulong)(number >> 63), work, 4, 12);
                    v(work, 36, 12, work, 4, 12, work, 20, 12);
                    w(768, 8, hVKdjdXRe_388c174, work, 31, 12, 20, 8, 4, 28);
                    x(0, 768, work, hVKdjdXRe_388c174, 8);
                    z(616, 0, hVKdjdXRe_388c174, work, 8, 623, 7, 623, 616, 8);

                    string keyPath = a(90, __LiteralArea, 236);
                    // The subkey is opened with write access under the current user's hive. A null
                    // result, meaning the key could not be opened, sets a status code and nothing
                    // is saved.
                    ZMUKcPRVPj_388bb9c = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath, true);
                    if (ZMUKcPRVPj_388bb9c == null)
                    {
                        mcp.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, 12519493, 3);
                    }
                    else
                    {
                        string valueName = a(20, __LiteralArea, 214);
                        // The stored length of the 64-byte record at 560 covers every checked
                        // field up to and including the 8 bytes at 616. That length limits how
                        // much is converted to Unicode, and the output buffer holds up to 128
                        // bytes.
                        stc.JMP8STCL(ili, new Fujitsu.COBOL.COBOLData(hVKdjdXRe_388c174, 560, 64), 64, 0u, ref length);

                        int valueLength;
                        Fujitsu.COBOL.Runtime.Intrinsics.Unicode.JMP8CUNI(ili,
                            new Fujitsu.COBOL.COBOLData(hVKdjdXRe_388c174, 560, length), length, 192u,
                            new Fujitsu.COBOL.COBOLData(__LiteralArea, 44, 4), 0,
                            new Fujitsu.COBOL.COBOLData(buffer, 0, 128), 128, out valueLength);
                        string value = d(valueLength, buffer, 0);
                        ZMUKcPRVPj_388bb9c.SetValue(valueName, value);
                    }
                }
            }
            finally
            {
                // The saved JMP1PLAN state is handed back on every exit, including the early
                // returns after the code comparison and any exception.
                if (planState != 0)
                {
                    Fujitsu.COBOL.Runtime.ProgramControl.Management.JMP1PLAN(ili, planState);
                }
            }
        }
    }
}
