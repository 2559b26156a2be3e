/*
 * Holds the state and helper routines of the class that Init relies on: the public string and flag
 * settings, table counts and limits, a 12,519,496-byte working-storage array, a shared literal
 * area and a character class table. Both arrays are laid out by fixed offsets; Init and Initialize
 * read and write paths, keys and status codes at those offsets. The one- and two-letter helpers
 * move, compare, pad and add raw field bytes for the code in both files. Clear resets the parsed
 * name parts, while Initialize copies the settings into storage, runs Init until it succeeds once,
 * and returns false when the status begins with 'L'.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using Microsoft.Win32;
using Fujitsu.COBOL.Runtime.OmeLib;
using Fujitsu.COBOL.Runtime.ProgramControl;

namespace NetGender
{
	public partial class NetGender
	{
		/// <summary>
		/// Backing fields for the settings and for the parsed name parts and confidence that Clear
		/// resets.
		/// </summary>
		private string Capitalization_3837ebc;
		private string Name_Style_3837df0;
		private string Name_In_3837d24;
		private string Reference_File_Path_3837f88;
		private string Gender_File_Path_388a0a8;
		private string Static_Key_Name_388a174;
		private string Static_Key_388a240;
		private bool Company_Check_388a30c;
		private bool Name_Variant_Check_388a3d8;
		private bool Parse_Nicknames_388a4a4;
		private short Gender_Confidence_388a570;
		private string Prefix_388a630;
		private string First_388a6fc;
		private string Middle_388a7c8;
		private string Last_388a894;
		private string Suffix_388a960;
		private string Nickname_388aa2c;

		/// <summary>
		/// Slot-indexed ILI cache shared by the methods of this class; Init uses slot 5, Initialize
		/// slot 0 and Clear slot 1.
		/// </summary>
		private ILI[] __aILI;
		private static readonly string __LIA = "NETGENDER";

		private RegistryKey ZMUKcPRVPj_388bb9c;
		private object ZMUKcPRVPjKgLWfP_388bc68;
		private Environment.SpecialFolder ZMUKdaPNTLWKQZWOPc_388be00;
		private ManagementObject ZMUKdjdKXRe_388becc;
		private object ZMUKgZWdPc_388bf98;
		private DateTime ZMUKOLePKeTXP_388c0a8;
		private FileStream fileStream;
		private StreamReader streamReader;

		/// <summary>
		/// Holds the stored length of a configured path between InitStoredLength and the append
		/// step.
		/// </summary>
		private int iB_388cbc0;
		private int variantEntry;
		private int textPointer;
		private int variantSlot;
		private int referenceRecordLength;
		private int genderRecordLength;

		// Table counts and limits: the limits are what fits the working storage.
		private int prefixSuffixCount;
		private int prefixSuffixLimit = 2000;
		private int genderCount;
		private int genderLimit = 171124;
		private int companyCount;
		private int companyLimit = 7700;
		private int variantCount;
		private int variantLimit = 7385;
		private int overrideCount;
		private int overrideLimit = 1295;

		/// <summary>
		/// Shared by every instance method; offsets index fixed fields rather than a growing
		/// buffer.
		/// </summary>
		private byte[] hVKdjdXRe_388c174 = NewWorkingStorage();

		private static readonly byte[] __LiteralArea = NewLiteralArea();

		/// <summary>0..255 ALPHABETIC (letters and space), 256..511 NUMERIC (digits).</summary>
		private static readonly byte[] __ClsTestTable = NewClassTestTable();

		/// <summary>
		/// Identity table: each entry equals its index.
		/// </summary>
		private static readonly byte[] __ConvTable = Enumerable.Range(0, 256).Select(value => (byte)value).ToArray();

		/// <summary>
		/// Only the first 784 bytes and the last 608 bytes, which hold the path, key and status
		/// fields from 12518888 to the end, start as spaces; all other bytes stay zero.
		/// </summary>
		private static byte[] NewWorkingStorage()
		{
			byte[] storage = new byte[12519496];
			MemoryCopy.MoveAllCharacter(" ", 1, storage, 0, 784);
			MemoryCopy.MoveAllCharacter(" ", 1, storage, 12518888, 608);
			return storage;
		}

		/// <summary>
		/// Literal offsets are fixed: ASCII text is one byte per character and the national
		/// literals are UCS-2, two bytes per character; the last literal fills 608 to 652, which is
		/// exactly the array's end.
		/// </summary>
		private static byte[] NewLiteralArea()
		{
			byte[] literals = new byte[653];
			Action<int, string> text = (offset, value) => Encoding.ASCII.GetBytes(value, 0, value.Length, literals, offset);
			Action<int, string> national = (offset, value) => Encoding.Unicode.GetBytes(value, 0, value.Length, literals, offset);
			text(0, new string(' ', 16));
			text(16, "Win32_LogicalDisk.DeviceID=\"");
			// Stores code page 1252 as a 4-byte binary at 44, which InitReadField and
			// InitWriteField pass to the conversions.
			CONVCOB.ConvU8ToCobol_HL_TF(1252ul, 0ul, literals, 44, 4);
			text(197, "NETGENDER GENDER");
			national(214, "Activation");
			national(236, "Software\\NetGender\\NetGender.Net\\Installation");
			text(328, "0123456789ABCDEF");
			// 344..359 hold the values 0..15 and 361..376 hold the same values shifted left four
			// bits.
			for (int digit = 0; digit < 16; digit++)
			{
				literals[344 + digit] = (byte)digit;
				literals[361 + digit] = (byte)(digit << 4);
			}
			text(377, "MNBVCXZLKJHGFDSAPOIUYTREWQ");
			text(403, "ABCDEFGHIJKLMNOPQRSTUVWXYZ");
			national(430, "yyyyMMdd");
			text(449, "\\NETGENDER.REF");
			national(466, "DataFolder");
			text(489, "\\NETGENDER.GEN");
			text(504, "NETGENDER-SALT");
			national(520, "VolumeSerialNumber");
			text(558, "NETGENDER EVALUATION KEY - WITHDRAWN 2010-06-30");
			text(608, "NETGENDER PRERELEASE KEY WITHDRAWN 2009-12-31");
			return literals;
		}

		/// <summary>
		/// Lower-case letters are set through letter + 32, since their codes are 32 above the
		/// capitals.
		/// </summary>
		private static byte[] NewClassTestTable()
		{
			byte[] table = new byte[512];
			table[' '] = 1;
			for (int letter = 'A'; letter <= 'Z'; letter++)
			{
				table[letter] = 1;
				table[letter + 32] = 1;
			}
			for (int digit = '0'; digit <= '9'; digit++)
			{
				table[256 + digit] = 1;
			}
			return table;
		}

		/// <summary>A UCS-2 literal or buffer as a string.</summary>
		private string a(int byteLength, byte[] area, int offset)
		{
			// Decodes byteLength bytes as UTF-16 little-endian, so 20 bytes give 10 characters.
			return Encoding.Unicode.GetString(area, offset, byteLength);
		}

		private string d(int byteLength, byte[] buffer, int offset)
		{
			return a(byteLength, buffer, offset);
		}

		/// <summary>Moves a field, cut to the receiving field or padded with pad.</summary>
		private void c(int toLength, int fromLength, byte[] from, int fromOffset, byte[] to, int toOffset, int pad, int padNational)
		{
			// With toLength 8 and fromLength 5, five bytes are copied and positions 5..7 become
			// pad; with fromLength 10 only 8 are copied.
			int moved = Math.Min(toLength, fromLength);
			Buffer.BlockCopy(from, fromOffset, to, toOffset, moved);
			for (int position = moved; position < toLength; position++)
			{
				to[toOffset + position] = (byte)pad;
			}
		}

		private void t(int toLength, int fromLength, byte[] from, int fromOffset, byte[] to, int toOffset, int pad, int padNational)
		{
			c(toLength, fromLength, from, fromOffset, to, toOffset, pad, padNational);
		}

		/// <summary>Compares a field with a literal padded with pad.</summary>
		private int f(int fieldOffset, int literalOffset, int literalLength, byte[] area, byte[] literals, int pad, int fieldLength)
		{
			// Returns the difference at the first unequal byte, so its sign gives the order; a
			// 64-byte field against a 45-byte literal also needs bytes 45..63 to equal pad.
			for (int position = 0; position < fieldLength; position++)
			{
				int literal = position < literalLength ? literals[literalOffset + position] : pad;
				if (area[fieldOffset + position] != literal)
				{
					return area[fieldOffset + position] - literal;
				}
			}
			return 0;
		}

		/// <summary>Class test: 0 when every byte of the field is in the class, else the first position that is not.</summary>
		private int r(int offset, byte[] classTable, int tableOffset, byte[] area, int length)
		{
			// tableOffset 0 tests the letters-and-space half, 256 the digits half; the return is
			// 1-based, so a mismatch on the first byte gives 1.
			for (int position = 0; position < length; position++)
			{
				if (classTable[tableOffset + area[offset + position]] == 0)
				{
					return position + 1;
				}
			}
			return 0;
		}

		private void x(int toOffset, int fromOffset, byte[] to, byte[] from, int length)
		{
			// Copies length raw bytes with no padding or conversion.
			Buffer.BlockCopy(from, fromOffset, to, toOffset, length);
		}

		private void s(int toOffset, int fromOffset, byte[] to, byte[] from, int length, int toLast)
		{
			x(toOffset, fromOffset, to, from, length);
		}

		private void z(int toOffset, int fromOffset, byte[] to, byte[] from, int length, int toLast, int fromLast, int last, int first, int count)
		{
			x(toOffset, fromOffset, to, from, length);
		}

		/// <summary>to = left × right, big-endian binary.</summary>
		private void u(long left, long right, byte[] to, int offset, int length)
		{
			// product >> 63 is 0 or -1, giving the high word as a sign extension of the product.
			long product = left * right;
			CONVCOB.ConvU8ToCobol_HL_TF((ulong)product, (ulong)(product >> 63), to, offset, length);
		}

		/// <summary>to = left + right on big-endian two's-complement binary fields.</summary>
		private void v(byte[] left, int leftOffset, int leftLength, byte[] right, int rightOffset, int rightLength, byte[] to, int toOffset, int toLength)
		{
			// Bytes are added from the right ends of all three fields, so a carry from 0x00FF +
			// 0x0001 turns the low byte to 0x00 and the next byte to 0x01; a carry out of the top
			// byte is dropped.
			int carry = 0;
			for (int position = 1; position <= toLength; position++)
			{
				int sum = left[leftOffset + leftLength - position] + right[rightOffset + rightLength - position] + carry;
				to[toOffset + toLength - position] = (byte)sum;
				carry = sum >> 8;
			}
		}

		/// <summary>Moves the low-order toLength bytes of a binary field that ends at fromLast.</summary>
		private void w(int toOffset, int toLength, byte[] to, byte[] from, int fromLast, int fromLength, int fromOffset, int length, int skipped, int start)
		{
			// Copies the toLength bytes that end at fromLast inclusive.
			Buffer.BlockCopy(from, fromLast + 1 - toLength, to, toOffset, toLength);
		}

		/// <summary>Stores the bytes of an immediate, high byte first.</summary>
		private void y(byte[] area, int offset, int length, long value, int valueLength)
		{
			// value 0x1234 with valueLength 2 into length 4 stores 0x12, 0x34, then two spaces.
			for (int position = 0; position < length; position++)
			{
				area[offset + position] = position < valueLength ? (byte)(value >> (8 * (valueLength - 1 - position))) : (byte)' ';
			}
		}

		/// <summary>to = from + value on unsigned zoned-decimal fields; value is a zoned immediate whose
		/// last byte's zone holds its sign (5 minus).</summary>
		private void aa(byte[] to, int toOffset, int toLength, int toDigits, int toKind, long value, int valueLength, int valueDigits, int valueScale,
			byte[] from, int fromOffset, int fromLength, int fromDigits, int fromKind)
		{
			// Each immediate byte contributes its low nibble as a digit, highest byte first, so
			// bytes '1','5' give 15.
			long addend = 0;
			for (int position = valueLength - 1; position >= 0; position--)
			{
				addend = addend * 10 + ((value >> (8 * position)) & 0x0F);
			}
			if (((value >> 4) & 0x0F) == 5)
			{
				addend = -addend;
			}
			long sum = 0;
			for (int position = 0; position < fromLength; position++)
			{
				sum = sum * 10 + (from[fromOffset + position] & 0x0F);
			}
			// The result is stored as a magnitude: 3 plus an immediate of -5 gives 2, and only the
			// low toLength digits remain, so 99 + 1 into a 2-digit field gives 00.
			sum = Math.Abs(sum + addend);
			for (int position = toLength - 1; position >= 0; position--)
			{
				to[toOffset + position] = (byte)('0' + sum % 10);
				sum /= 10;
			}
		}

		#region METHOD (Clear)

		/// <summary>
		/// Resets the parsed name parts and the confidence; the settings and the loaded files are
		/// left unchanged.
		/// </summary>
		public virtual void Clear()
		{
			int plan = 0;
			ILI ili = null;
			try
			{
				ili = AcquireIli(1);
				plan = Management.JMP1PLAN(ili, 0);
				First_388a6fc = "";
				Middle_388a7c8 = "";
				Last_388a894 = "";
				Prefix_388a630 = "";
				Suffix_388a960 = "";
				Nickname_388aa2c = "";
				Gender_Confidence_388a570 = 0;
			}
			finally
			{
				if (plan != 0) Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion

		#region METHOD (Initialize)

		/// <summary>Finds and loads the gender and reference files once, then takes one use of the
		/// licence; false when either fails (the status tells why).</summary>
		public virtual bool Initialize()
		{
			// Same status field as in Init.
			const int StatusField = 12519493;
			int plan = 0;
			ILI ili = null;
			try
			{
				ili = AcquireIli(0);
				plan = Management.JMP1PLAN(ili, 0);
				byte[] work = new byte[1072];
				MemoryCopy.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, StatusField, 3);
				// The settings are copied into their fixed working-storage fields on every call,
				// so changes made between calls reach Init.
				InitWriteField(ili, Reference_File_Path_3837f88, work, 510, 512, 255, 12518888);
				InitWriteField(ili, Gender_File_Path_388a0a8, work, 510, 512, 255, 12519143);
				InitWriteField(ili, Static_Key_Name_388a174, work, 128, 128, 64, 12519398);
				InitWriteField(ili, Static_Key_388a240, work, 38, 38, 19, 12519462);
				// Init is skipped once it has set the byte at 520 to 'Y', so the file search and
				// loading happen only until the first success.
				if (!FieldIs(520, 'Y') && !Init())
				{
					return false;
				}
				ageKgLWKC();
				return !FieldIs(StatusField, 'L');
			}
			finally
			{
				if (plan != 0) Management.JMP1PLAN(ili, plan);
			}
		}
		#endregion
	}
}
