/*
 * Validates a fixed record in the shared byte array hVKdjdXRe_388c174 against a value computed
 * from its fields and, when every check passes, writes it as a string to a value under
 * HKEY_CURRENT_USER; separately, reads a file record by record into in-memory tables. All state
 * lives in that array at fixed offsets, and failures write a three-byte code at 12519493 via
 * SetMessageCode. Both section methods take a cached ILI, call JMP1PLAN with 0 on entry and hand
 * its result back in finally, so it is restored on every return or exception. LoadGenderFile's
 * true results come only through MarkGenderLoadSucceeded, which sets byte 520 to 'Y'.
 */
using System;
using System.Windows.Forms;
  using Microsoft.Win32;
using System.Management;
using Fujitsu.COBOL;
using Fujitsu.COBOL.Runtime.Intrinsics;
using Fujitsu.COBOL.Runtime.OmeLib;
using Fujitsu.COBOL.Runtime.ProgramControl;

namespace NetGender
{
	public partial class NetGender {

		/// <summary>
		/// Lazily builds a 67-slot cache and creates each ILI once per index, so index must be 0 to
		/// 66; the section methods use 18 and 6.
		/// </summary>
		private ILI AcquireIli(int index)
		{
			if (__aILI == null)
			{
				__aILI = new ILI[67];
			}
			ILI ili = __aILI[index];
			if (ili == null)
			{
				ili = new ILI(index, __LIA);
				__aILI[index] = ili;
			}
			return ili;
		}

		private bool FieldIs(int offset, char value)
		{
			// The character is shifted into the top byte of the immediate and compared over one
			// byte; true only when the comparison reports equality (0).
			return cbcxi.CBCAcobimm2(hVKdjdXRe_388c174, offset, 1, (ulong)value << 56, 1) == 0;
		}

		private void SetMessageCode(string code)
		{
			MemoryCopy.CopyStringToCobol(code, 3, hVKdjdXRe_388c174, 12519493, 3);
		}

		private void LoadCheckNumber(int fieldOffset, byte[] target, int targetOffset)
		{
			long value = CONVCOB.ConvCobolToI8_HL(hVKdjdXRe_388c174, fieldOffset, 8, true);
			// The second argument is value >> 63, all ones for a negative value and zero
			// otherwise, so the sign reaches the 12-byte target.
			CONVCOB.ConvU8ToCobol_HL_TF((ulong)value, (ulong)(value >> 63), target, targetOffset, 12);
		}

		/// <summary>
		/// Folds the seven 8-byte fields from 560 to 615 into one running result whose final
		/// position is handed to w.
		/// </summary>
		private void ComputeCheckValue(byte[] work)
		{
			LoadCheckNumber(560, work, 4);
			LoadCheckNumber(568, work, 20);
			// The first two fields are combined into work[36], which starts as the running result.
			v(work, 4, 12, work, 20, 12, work, 36, 12);
			int sum = 36;
			int spare = 20;
			// Five passes, over 576, 584, 592, 600 and 608. Each writes into the spare slot and
			// swaps the indices: sum goes 36, 20, 36, 20, 36, 20, ending at 20.
			for (int field = 576; field <= 608; field += 8)
			{
				LoadCheckNumber(field, work, 4);
				v(work, sum, 12, work, 4, 12, work, spare, 12);
				int previous = sum;
				sum = spare;
				spare = previous;
			}
			w(768, 8, hVKdjdXRe_388c174, work, sum + 11, 12, sum, 8, 4, sum + 8);
			x(0, 768, work, hVKdjdXRe_388c174, 8);
		}

		#region SECTION (ageKgLWKC)

		/// <summary>
		/// ageKgLWKC
		/// </summary>
		private void ageKgLWKC()
		{
			int plan = 0;
			ILI ili = null;
			int storedLength = 0;
			try
			{
				ili = AcquireIli(18);
				plan = Fujitsu.COBOL.Runtime.ProgramControl.Management.JMP1PLAN(ili, 0);
				byte[] work = new byte[48];
				byte[] buffer = new byte[1072];
				// Returns without any check or Clear when the 16 bytes at 720 differ from the
				// literal at 0 and match the 16 bytes at 736.
				if (cbcxi.CMPA(hVKdjdXRe_388c174, 720, 16, __LiteralArea, 0, 16, 0) != 0
					&& cbcxi.CMPA(hVKdjdXRe_388c174, 720, 16, hVKdjdXRe_388c174, 736, 16, 0) == 0)
				{
					return;
				}
				ComputeCheckValue(work);
				// The caller compares work bytes 0 to 7 with the stored value at 616; any mismatch
				// fails.
				if (cbcxi.CMPA(work, 0, 8, hVKdjdXRe_388c174, 616, 8, 0) != 0)
				{
					SetMessageCode("㕌0");
				}
				else if (cbcxi.CBCAcobimm2(hVKdjdXRe_388c174, 560, 2, 0x4E47000000000000ul, 2) != 0
					|| cbcxi.CBCAcobimm2(hVKdjdXRe_388c174, 562, 2, 0x3531000000000000ul, 2) != 0)
				{
					SetMessageCode("㕌0");
				}
				else if (cbcxi.CMPA(hVKdjdXRe_388c174, 588, 8, hVKdjdXRe_388c174, 256, 8, 0) != 0)
				{
					SetMessageCode("㕌0");
				}
				else if (r(596, __ClsTestTable, 256, hVKdjdXRe_388c174, 8) != 0)
				{
					SetMessageCode("㕌0");
				}
				else if (cbzi.CBZI_CobImm(hVKdjdXRe_388c174, 596, 8, 8, 1, 0ul, 0ul, 0ul, 0ul, 64ul, 1, 1, 5) == 0)
				{
					SetMessageCode("が0");
				}
				else
				{
					// The field at 596 lies inside the span ComputeCheckValue reads, so after aa
					// is given it, the value is computed again before z writes it back.
					aa(hVKdjdXRe_388c174, 596, 8, 8, 1, 65L, 1, 1, 0, hVKdjdXRe_388c174, 596, 8, 8, 1);
					ComputeCheckValue(work);
					z(616, 0, hVKdjdXRe_388c174, work, 8, 623, 7, 623, 616, 8);
					string keyPath = a(90, __LiteralArea, 236);
					// Opened writable. A null result, which OpenSubKey gives for a missing key,
					// fails below.
					ZMUKcPRVPj_388bb9c = Registry.CurrentUser.OpenSubKey(keyPath, true);
					if (ZMUKcPRVPj_388bb9c == null)
					{
						SetMessageCode("㕌0");
					}
					else
					{
						string valueName = a(20, __LiteralArea, 214);
						// storedLength, from the 64 bytes at 560, limits what the Unicode
						// conversion reads; convertedLength tells d how many of the 128 buffer
						// bytes to use.
						StoredCharLength.JMP8STCL(ili, new COBOLData(hVKdjdXRe_388c174, 560, 64), 64, 0u, ref storedLength);
						int convertedLength;
						Unicode.JMP8CUNI(
							ili,
							new COBOLData(hVKdjdXRe_388c174, 560, storedLength),
							storedLength,
							192u,
							new COBOLData(__LiteralArea, 44, 4),
							0,
							new COBOLData(buffer, 0, 128),
							128,
							out convertedLength);
						string recordText = d(convertedLength, buffer, 0);
						ZMUKcPRVPj_388bb9c.SetValue(valueName, recordText);
						// The success path returns here, so Clear runs only after a failure code
						// has been set.
						return;
					}
				}
				Clear();
			}
			finally
			{
				// plan stays 0 if AcquireIli or JMP1PLAN throws, and then nothing is restored.
				if (plan != 0) Fujitsu.COBOL.Runtime.ProgramControl.Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion

		private bool MarkGenderLoadFailed()
		{
			SetMessageCode("㍇0");
			return false;
		}

		private bool MarkGenderLoadSucceeded()
		{
			MemoryCopy.CopyStringToCobol("Y", 1, hVKdjdXRe_388c174, 520, 1);
			return true;
		}

		private bool FinishGenderLoad()
		{
			// Resets the end-of-file flag to 'N' before closing; only the close result decides
			// between failure and success.
			MemoryCopy.CopyStringToCobol("N", 1, hVKdjdXRe_388c174, 5080, 1);
			if (!CloseFileStream())
			{
				return MarkGenderLoadFailed();
			}
			return MarkGenderLoadSucceeded();
		}

		#region SECTION (LoadGenderFile)

		private bool LoadGenderFile()
		{
			const int EndOfFileFlag = 5080;
			const int RecordKey = 12512616;
			const int RecordKind = 12512632;
			const int RecordSubKind = 12512633;
			const int RecordCode = 12512634;
			const int RecordNumber = 12512637;
			const int RecordText = 12512641;
			const int TextLength = 1087;
			const int Classification = 12513728;
			const ulong ZeroDigits = 0x3030303000000000ul;

			int plan = 0;
			ILI ili = null;
			try
			{
				ili = AcquireIli(6);
				plan = Fujitsu.COBOL.Runtime.ProgramControl.Management.JMP1PLAN(ili, 0);
				byte[] numberWork = new byte[16];

				if (!OpenFileStream(ref Gender_File_Path_388a0a8))
				{
					return MarkGenderLoadFailed();
				}
				COBOLData record = new COBOLData(hVKdjdXRe_388c174, 6200, 1112);
				if (!ReadFileStream(record, ref genderRecordLength))
				{
					return MarkGenderLoadFailed();
				}
				// An empty file goes straight to FinishGenderLoad.
				if (FieldIs(EndOfFileFlag, 'Y'))
				{
					return FinishGenderLoad();
				}
				// The first record is consumed by this test only and is never classified. When f
				// is nonzero a code is set, yet the load still counts as succeeded.
				if (f(6200, 197, 16, hVKdjdXRe_388c174, __LiteralArea, 32, 1112) != 0)
				{
					SetMessageCode("ぇ0");
					return MarkGenderLoadSucceeded();
				}

				while (true)
				{
					record = new COBOLData(hVKdjdXRe_388c174, 6200, 1112);
					if (!ReadFileStream(record, ref genderRecordLength))
					{
						return MarkGenderLoadFailed();
					}
					if (FieldIs(EndOfFileFlag, 'Y'))
					{
						return FinishGenderLoad();
					}
					ExplicateGenderRecord();

					// No branch of this chain clears Classification, so a record matching none
					// keeps the value it already held.
					bool maleOrFemale = FieldIs(RecordKind, 'M') || FieldIs(RecordKind, 'F');
					if (maleOrFemale && FieldIs(RecordSubKind, 'U'))
					{
						Buffer.BlockCopy(hVKdjdXRe_388c174, RecordKind, hVKdjdXRe_388c174, Classification, 1);
					}
					else if (FieldIs(RecordKind, 'U') && FieldIs(RecordSubKind, 'U')
						&& cbcxi.CBCAcobimm2(hVKdjdXRe_388c174, RecordNumber, 4, ZeroDigits, 4) > 0)
					{
						MemoryCopy.CopyStringToCobol("L", 1, hVKdjdXRe_388c174, Classification, 1);
					}
					else if (FieldIs(RecordKind, 'U') && FieldIs(RecordSubKind, 'C')
						&& cbcxi.CBCAcobimm2(hVKdjdXRe_388c174, RecordNumber, 4, ZeroDigits, 4) == 0)
					{
						MemoryCopy.CopyStringToCobol("C", 1, hVKdjdXRe_388c174, Classification, 1);
					}
					else if (maleOrFemale && FieldIs(RecordSubKind, 'C'))
					{
						MemoryCopy.CopyStringToCobol("T", 1, hVKdjdXRe_388c174, Classification, 1);
					}

					if (FieldIs(Classification, 'M') || FieldIs(Classification, 'F')
						|| FieldIs(Classification, 'L') || FieldIs(Classification, 'T'))
					{
						// With a limit of N, N entries are stored and the next qualifying record
						// fails the whole load.
						if (genderCount >= genderLimit)
						{
							return MarkGenderLoadFailed();
						}
						genderCount++;
						// Entries are 24 bytes and 1-based: key 16, kind 1, code 3, number 4. For
						// count 1, the key lands at 82776 to 82791 and the number at 82796 to
						// 82799.
						int entry = genderCount * 24;
						Buffer.BlockCopy(hVKdjdXRe_388c174, RecordKey, hVKdjdXRe_388c174, 82752 + entry, 16);
						Buffer.BlockCopy(hVKdjdXRe_388c174, RecordKind, hVKdjdXRe_388c174, 82768 + entry, 1);
						s(82769 + entry, RecordCode, hVKdjdXRe_388c174, hVKdjdXRe_388c174, 3, 82771 + entry);
						s(82772 + entry, RecordNumber, hVKdjdXRe_388c174, hVKdjdXRe_388c174, 4, 82775 + entry);
					}

					// Only the first text byte is tested for a space. Once the limit is reached,
					// further texts are skipped without failing.
					if (variantCount < variantLimit && !FieldIs(RecordText, ' '))
					{
						variantCount++;
						Buffer.BlockCopy(hVKdjdXRe_388c174, RecordKey, hVKdjdXRe_388c174, 4350351 + variantCount * 1105, 16);
						variantEntry = variantCount;
						textPointer = 1;
						// Each 1105-byte entry holds a 16-byte key, a one-byte counter at +16 and
						// 64 slots of 17 bytes. Text beyond the 64th comma-separated piece is
						// dropped.
						for (variantSlot = 1; variantSlot <= 64 && textPointer <= TextLength; variantSlot++)
						{
							int column = variantSlot * 17 + variantEntry * 1105;
							if (textPointer > 0 && textPointer <= TextLength)
							{
								int start = textPointer - 1;
								int index = start;
								int length;
								while (true)
								{
									if (index >= TextLength)
									{
										length = TextLength - start;
										break;
									}
									if (FieldIs(RecordText + index, ','))
									{
										length = index - start;
										index++;
										break;
									}
									index++;
								}
								c(16, length, hVKdjdXRe_388c174, RecordText + start, hVKdjdXRe_388c174, 4350351 + column, 32, 32);
								// textPointer is 1-based. For "A,B…", the comma at index 1 gives
								// length 1, index 2 and pointer 3. The last piece runs to the end
								// of the 1087 bytes, which pushes the pointer past TextLength and
								// ends the loop.
								textPointer = index + 1;
							}
							int counter = 4350367 + variantEntry * 1105;
							// The counter is never reset here; it rises by one per slot from the
							// byte's prior contents.
							ulong count = CONVCOB.ConvCobolToU8_HL(hVKdjdXRe_388c174, counter, 1, true);
							CONVCOB.ConvU8ToCobol(count + 1, hVKdjdXRe_388c174, counter, 1);
						}
					}

					if ((FieldIs(Classification, 'C') || FieldIs(Classification, 'T'))
						&& companyCount < companyLimit)
					{
						companyCount++;
						// The count is raised before this test, so the record that brings it up to
						// companyLimit fails the load without being stored.
						if (companyCount >= companyLimit)
						{
							return MarkGenderLoadFailed();
						}
						// Entries are 21 bytes: length 4 at +0, key 16 at +4, classification 1 at
						// +20. Count 1 puts the key at 4189756.
						int entry = companyCount * 21;
						Buffer.BlockCopy(hVKdjdXRe_388c174, RecordKey, hVKdjdXRe_388c174, 4189735 + entry, 16);
						Buffer.BlockCopy(hVKdjdXRe_388c174, Classification, hVKdjdXRe_388c174, 4189751 + entry, 1);
						StoredCharLength.JMP8STCL(
							ili,
							new COBOLData(hVKdjdXRe_388c174, RecordKey, 16),
							16,
							0u,
							new COBOLData(numberWork, 0, 4));
						CONVCOB.ConvU8ToCobol((ulong)CONVCOB.ConvCobolToI8_HL(numberWork, 0, 4, true), hVKdjdXRe_388c174, 4189731 + entry, 4);
					}
				}
			}
			finally
			{
				if (plan != 0) Fujitsu.COBOL.Runtime.ProgramControl.Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion
	}
}
