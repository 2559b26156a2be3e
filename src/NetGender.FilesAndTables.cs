using System;
using System.IO;
using System.Linq;
using System.Text;
using Fujitsu.COBOL;
using Fujitsu.COBOL.Runtime.OmeLib;
using Fujitsu.COBOL.Runtime.ProgramControl;

namespace NetGender
{
	public partial class NetGender
	{
		// Reference tables in the free working storage 7312..82751: entry n (from 1) of the
		// prefix/suffix table at 7295 + 17n (word 16, kind 1), of the override table at 41280 + 32n
		// (word 16, what it stands for 16).
		private const int PrefixSuffixEntries = 7295;
		private const int OverrideEntries = 41280;

		#region SECTION (OpenFileStream)

		/// <summary>
		/// Opens a text file for reading in the code page of the literal area.
		/// </summary>
		private bool OpenFileStream(ref string path)
		{
			int plan = 0;
			ILI ili = null;
			try
			{
				ili = AcquireIli(8);
				plan = Management.JMP1PLAN(ili, 0);
				// FileShare.Read lets other readers keep the file open while it is loaded.
				fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, FileOptions.SequentialScan);
				streamReader = new StreamReader(fileStream,
					Encoding.GetEncoding((int)CONVCOB.ConvCobolToI8_HL(__LiteralArea, 44, 4, true)));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				// plan is still 0 when entry never happened, so exit is only paired with a
				// completed entry.
				if (plan != 0) Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion

		#region SECTION (ReadFileStream)

		/// <summary>
		/// The next line into the record, space-padded or cut; at end of file
		/// the flag at 5080 is Y.
		/// </summary>
		private bool ReadFileStream(COBOLData record, ref int length)
		{
			int plan = 0;
			ILI ili = null;
			try
			{
				ili = AcquireIli(9);
				plan = Management.JMP1PLAN(ili, 0);
				string line = streamReader.ReadLine();
				// At end of file only the flag is set; record and length keep their previous
				// contents.
				if (line == null)
				{
					MemoryCopy.CopyStringToCobol("Y", 1, hVKdjdXRe_388c174, 5080, 1);
					return true;
				}
				// The line is re-encoded in the reader's code page, so length counts bytes and not
				// characters. It is the whole line's byte count even when the record is shorter.
				byte[] bytes = streamReader.CurrentEncoding.GetBytes(line);
				length = bytes.Length;
				c(record.Length, length, bytes, 0, record.Area, record.Offset, 32, 32);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				if (plan != 0) Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion

		#region SECTION (CloseFileStream)

		private bool CloseFileStream()
		{
			int plan = 0;
			ILI ili = null;
			try
			{
				ili = AcquireIli(10);
				plan = Management.JMP1PLAN(ili, 0);
				// Closing the reader also closes fileStream.
				streamReader.Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				if (plan != 0) Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion

		#region SECTION (ExplicateGenderRecord)

		/// <summary>
		/// The gender record into its fields (name, kind, subkind, code, number,
		/// text), the classification blank.
		/// </summary>
		private void ExplicateGenderRecord()
		{
			int plan = 0;
			ILI ili = null;
			try
			{
				ili = AcquireIli(11);
				plan = Management.JMP1PLAN(ili, 0);
				// The classification byte at 12513728 follows the 1112 copied bytes, since
				// 12512616 + 1112 = 12513728.
				Buffer.BlockCopy(hVKdjdXRe_388c174, 6200, hVKdjdXRe_388c174, 12512616, 1112);
				// This is blanked on every record so a classification from the previous record
				// never carries over.
				MemoryCopy.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, 12513728, 1);
			}
			finally
			{
				if (plan != 0) Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion

		#region SECTION (SplitReferenceRecord)

		/// <summary>
		/// A reference record (word 16, kind 1: P prefix, S suffix, V an override that
		/// stands for the next 16) into its table; false for an unknown kind or a full table.
		/// </summary>
		private bool SplitReferenceRecord()
		{
			const int RecordWord = 5088;
			const int RecordKind = 5104;
			int plan = 0;
			ILI ili = null;
			try
			{
				ili = AcquireIli(12);
				plan = Management.JMP1PLAN(ili, 0);
				if (FieldIs(RecordKind, 'P') || FieldIs(RecordKind, 'S'))
				{
					// The count is checked before it is raised, so it never passes the limit. A
					// false result stops LoadReferenceFile.
					if (prefixSuffixCount >= prefixSuffixLimit)
					{
						return false;
					}
					prefixSuffixCount++;
					// The kind byte is kept in the 17-byte entry. The first entry lands at 7295 +
					// 17 = 7312.
					Buffer.BlockCopy(hVKdjdXRe_388c174, RecordWord, hVKdjdXRe_388c174, PrefixSuffixEntries + prefixSuffixCount * 17, 17);
					return true;
				}
				if (FieldIs(RecordKind, 'V'))
				{
					if (overrideCount >= overrideLimit)
					{
						return false;
					}
					overrideCount++;
					int entry = OverrideEntries + overrideCount * 32;
					Buffer.BlockCopy(hVKdjdXRe_388c174, RecordWord, hVKdjdXRe_388c174, entry, 16);
					// The 16 bytes after the kind byte (5105..5120) are the word the override
					// stands for; the kind itself is not stored.
					Buffer.BlockCopy(hVKdjdXRe_388c174, RecordKind + 1, hVKdjdXRe_388c174, entry + 16, 16);
					return true;
				}
				return false;
			}
			finally
			{
				if (plan != 0) Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion

		/// <summary>Orders a table of count entries, the first at first, by the name in each entry's
		/// first 16 bytes; entries of one name keep their order.</summary>
		private void SortTable(int first, int entryLength, int count)
		{
			// Entries are read from a snapshot so that writing them back never overwrites one that
			// has not yet been moved.
			byte[] table = new byte[entryLength * count];
			Buffer.BlockCopy(hVKdjdXRe_388c174, first, table, 0, table.Length);
			// OrderBy is a stable sort, which keeps entries with equal names in their file order.
			// With a count of 0 nothing moves.
			int[] order = Enumerable.Range(0, count).OrderBy(entry => entry, System.Collections.Generic.Comparer<int>.Create(
				(left, right) => cbcxi.CMPA(table, left * entryLength, 16, table, right * entryLength, 16, 0))).ToArray();
			for (int entry = 0; entry < count; entry++)
			{
				Buffer.BlockCopy(table, order[entry] * entryLength, hVKdjdXRe_388c174, first + entry * entryLength, entryLength);
			}
		}

		#region SECTION (SortPrefixSuffixTable)

		private void SortPrefixSuffixTable()
		{
			int plan = 0;
			ILI ili = null;
			try
			{
				ili = AcquireIli(13);
				plan = Management.JMP1PLAN(ili, 0);
				// Numbering starts at 1, so the table begins one entry past the base.
				SortTable(PrefixSuffixEntries + 17, 17, prefixSuffixCount);
			}
			finally
			{
				if (plan != 0) Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion

		#region SECTION (SortOverrideAndVariantTables)

		private void SortOverrideAndVariantTables()
		{
			int plan = 0;
			ILI ili = null;
			try
			{
				ili = AcquireIli(14);
				plan = Management.JMP1PLAN(ili, 0);
				SortTable(OverrideEntries + 32, 32, overrideCount);
				// Variant entry n sits at 4350351 + 1105n, as LoadGenderFile fills it, so the
				// first entry is at 4351456.
				SortTable(4350351 + 1105, 1105, variantCount);
			}
			finally
			{
				if (plan != 0) Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion
	}
}
