/*
 * Wraps backing fields of the NetGender class in public virtual properties whose accessors all run
 * the same guarded sequence. Each accessor makes sure the shared __aILI array exists, then fetches
 * or lazily creates the ILI entry at its own fixed slot. It calls Management.JMP1PLAN with that
 * entry and 0, reads or writes the field, and from a finally block calls Management.JMP1PLAN again
 * with the same entry if the first call returned a non-zero state. The array and its cached
 * entries are shared by every accessor of one instance, and the getter and setter of one property
 * use different slots.
 */
namespace NetGender
{
	using Fujitsu.COBOL;
	using Fujitsu.COBOL.Runtime;
	using Fujitsu.COBOL.Runtime.ProgramControl;
	using Microsoft.Win32;
	using System.Management;
	using System.Windows.Forms;

	public partial class NetGender
	{
		/// <summary>
		/// Only a getter is declared, so Gender_Confidence_388a570 is returned as a short and
		/// cannot be assigned through this property; because the property is virtual, an override
		/// that does not call the base getter also skips both JMP1PLAN calls.
		/// </summary>
		[COBOLDebugInfo("{Gender_Confidence;3;;2;8:5:0;20;100}")]
		public virtual short Gender_Confidence
		{
			[COBOLInternalName("get_Gender_Confidence")]
			[COBOLDebugLocal("0{Gender_Confidence;3;;2;8:5:0;20}")]
			[return: COBOLDebugInfo("{Gender_Confidence;3;;2;8:5:0;20}")]
			get
			{
				// state stays 0 unless the first JMP1PLAN call returns, so if that call throws,
				// the finally block sees 0 and makes no second call.
				int state = 0;
				// Declared outside the try so the finally block can hand the same instance back to
				// JMP1PLAN.
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					// Whichever accessor runs first allocates the array, and every accessor
					// repeats this check, so no accessor relies on another having run before it.
					if (__aILI == null)
					{
						// 67 slots give indices 0 to 66, and the highest slot used in this file is
						// 66 (the Static_Key_Name setter); each accessor allocates with this same
						// literal, so an accessor given index 67 or above would throw
						// IndexOutOfRangeException unless every copy of the size is raised.
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					// Slot 37 belongs to this getter alone; the same index must appear in the
					// lookup, the constructor call and the store back, or the cache would hold an
					// entry under the wrong slot.
					entry = __aILI[37];
					if (entry == null)
					{
						// Built once per instance and slot from the slot number and __LIA, then
						// cached so later reads reuse it instead of constructing a new entry.
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(37, __LIA);
						__aILI[37] = entry;
					}
					// This call happens before the field is touched, and its return value decides
					// whether the finally block makes the paired call.
					state = Management.JMP1PLAN(entry, 0);
					// The field is read inside the try, so the finally block runs after the value
					// is taken but before the caller receives it.
					return Gender_Confidence_388a570;
				}
				finally
				{
					// Zero means there is nothing to pair; a non-zero state goes back to JMP1PLAN
					// with the same entry on every exit path, including an exception raised after
					// the first call.
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Get-only on slot 36; First_388a6fc is returned as stored, with no trimming or null
		/// handling here, so a null field reaches the caller as null.
		/// </summary>
		[COBOLDebugInfo("{First;8d;;;;17;100}")]
		public virtual string First
		{
			[COBOLInternalName("get_First")]
			[return: COBOLDebugInfo("{First;8d;;;;17}")]
			[COBOLDebugLocal("0{First;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[36];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(36, __LIA);
						__aILI[36] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return First_388a6fc;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Read-write with separate slots: the setter uses 59 and the getter 39. For example, on a
		/// fresh instance, setting the path allocates __aILI and caches entry 59; the first read
		/// then caches entry 39, and a second read finds entry 39 present and constructs nothing.
		/// </summary>
		[COBOLDebugInfo("{Gender_File_Path;8d;;;;17;100}")]
		public virtual string Gender_File_Path
		{
			[COBOLInternalName("set_Gender_File_Path")]
			[param: COBOLDebugInfo("{Gender_File_Path;8d;;;;17}")]
			set
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[59];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(59, __LIA);
						__aILI[59] = entry;
					}
					// In setters the JMP1PLAN call comes before the assignment, so if it throws,
					// Gender_File_Path_388a0a8 keeps its previous value.
					state = Management.JMP1PLAN(entry, 0);
					// Stored unchanged; null and empty strings are accepted without any check.
					Gender_File_Path_388a0a8 = value;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
			[COBOLInternalName("get_Gender_File_Path")]
			[return: COBOLDebugInfo("{Gender_File_Path;8d;;;;17}")]
			[COBOLDebugLocal("0{Gender_File_Path;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[39];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(39, __LIA);
						__aILI[39] = entry;
					}
					// The getter has its own entry, so reading before any set still creates slot
					// 39 and returns whatever the field currently holds.
					state = Management.JMP1PLAN(entry, 0);
					return Gender_File_Path_388a0a8;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Boolean flag held in Company_Check_388a30c, read through slot 38 and written through
		/// slot 58.
		/// </summary>
		[COBOLDebugInfo("{Company_Check;8d;;;;17;100}")]
		public virtual bool Company_Check
		{
			[COBOLInternalName("get_Company_Check")]
			[COBOLDebugLocal("0{Company_Check;8d;;;;17}")]
			[return: COBOLDebugInfo("{Company_Check;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[38];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(38, __LIA);
						__aILI[38] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return Company_Check_388a30c;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
			// Follows the same order as the other setters: the flag changes only after the first
			// JMP1PLAN call has returned.
			[COBOLInternalName("set_Company_Check")]
			[param: COBOLDebugInfo("{Company_Check;8d;;;;17}")]
			set
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[58];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(58, __LIA);
						__aILI[58] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					Company_Check_388a30c = value;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// String held in Static_Key_388a240, read through slot 53 and written through slot 65;
		/// like the other string setters, it stores any value, null included, as given.
		/// </summary>
		[COBOLDebugInfo("{Static_Key;8d;;;;17;100}")]
		public virtual string Static_Key
		{
			[COBOLInternalName("get_Static_Key")]
			[COBOLDebugLocal("0{Static_Key;8d;;;;17}")]
			[return: COBOLDebugInfo("{Static_Key;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[53];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(53, __LIA);
						__aILI[53] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return Static_Key_388a240;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
			[COBOLInternalName("set_Static_Key")]
			[param: COBOLDebugInfo("{Static_Key;8d;;;;17}")]
			set
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[65];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(65, __LIA);
						__aILI[65] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					// If the first call returned non-zero, the paired call in finally runs after
					// the new key is already stored.
					Static_Key_388a240 = value;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Reads go through slot 54 and writes through slot 66, the last index the 67-element array
		/// can hold.
		/// </summary>
		[COBOLDebugInfo("{Static_Key_Name;8d;;;;17;100}")]
		public virtual string Static_Key_Name
		{
			[COBOLInternalName("get_Static_Key_Name")]
			[COBOLDebugLocal("0{Static_Key_Name;8d;;;;17}")]
			[return: COBOLDebugInfo("{Static_Key_Name;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[54];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(54, __LIA);
						__aILI[54] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return Static_Key_Name_388a174;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
			[COBOLInternalName("set_Static_Key_Name")]
			[param: COBOLDebugInfo("{Static_Key_Name;8d;;;;17}")]
			set
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[66];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(66, __LIA);
						__aILI[66] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					Static_Key_Name_388a174 = value;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// The setter on slot 64 and the getter on slot 51 share Reference_File_Path_3837f88; both
		/// create __aILI when it is missing, so either may be called first.
		/// </summary>
		[COBOLDebugInfo("{Reference_File_Path;8d;;;;17;100}")]
		public virtual string Reference_File_Path
		{
			[COBOLInternalName("set_Reference_File_Path")]
			[param: COBOLDebugInfo("{Reference_File_Path;8d;;;;17}")]
			set
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[64];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(64, __LIA);
						__aILI[64] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					Reference_File_Path_3837f88 = value;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
			[COBOLInternalName("get_Reference_File_Path")]
			[return: COBOLDebugInfo("{Reference_File_Path;8d;;;;17}")]
			[COBOLDebugLocal("0{Reference_File_Path;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[51];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(51, __LIA);
						__aILI[51] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return Reference_File_Path_3837f88;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Boolean held in Name_Variant_Check_388a3d8; here the setter is declared first and uses
		/// slot 62, while the getter uses slot 44.
		/// </summary>
		[COBOLDebugInfo("{Name_Variant_Check;8d;;;;17;100}")]
		public virtual bool Name_Variant_Check
		{
			[COBOLInternalName("set_Name_Variant_Check")]
			[param: COBOLDebugInfo("{Name_Variant_Check;8d;;;;17}")]
			set
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[62];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(62, __LIA);
						__aILI[62] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					Name_Variant_Check_388a3d8 = value;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
			[COBOLDebugLocal("0{Name_Variant_Check;8d;;;;17}")]
			[COBOLInternalName("get_Name_Variant_Check")]
			[return: COBOLDebugInfo("{Name_Variant_Check;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[44];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(44, __LIA);
						__aILI[44] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return Name_Variant_Check_388a3d8;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Boolean held in Parse_Nicknames_388a4a4, read through slot 48 and written through slot
		/// 63.
		/// </summary>
		[COBOLDebugInfo("{Parse_Nicknames;8d;;;;17;100}")]
		public virtual bool Parse_Nicknames
		{
			[COBOLInternalName("get_Parse_Nicknames")]
			[return: COBOLDebugInfo("{Parse_Nicknames;8d;;;;17}")]
			[COBOLDebugLocal("0{Parse_Nicknames;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[48];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(48, __LIA);
						__aILI[48] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return Parse_Nicknames_388a4a4;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
			[COBOLInternalName("set_Parse_Nicknames")]
			[param: COBOLDebugInfo("{Parse_Nicknames;8d;;;;17}")]
			set
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[63];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(63, __LIA);
						__aILI[63] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					Parse_Nicknames_388a4a4 = value;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Get-only on slot 49: returns Prefix_388a630, and since no setter exists, callers cannot
		/// change it through this property.
		/// </summary>
		[COBOLDebugInfo("{Prefix;8d;;;;17;100}")]
		public virtual string Prefix
		{
			[COBOLInternalName("get_Prefix")]
			[COBOLDebugLocal("0{Prefix;8d;;;;17}")]
			[return: COBOLDebugInfo("{Prefix;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[49];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(49, __LIA);
						__aILI[49] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return Prefix_388a630;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Get-only on slot 46, returning Nickname_388aa2c as stored.
		/// </summary>
		[COBOLDebugInfo("{Nickname;8d;;;;17;100}")]
		public virtual string Nickname
		{
			[COBOLDebugLocal("0{Nickname;8d;;;;17}")]
			[COBOLInternalName("get_Nickname")]
			[return: COBOLDebugInfo("{Nickname;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[46];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(46, __LIA);
						__aILI[46] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return Nickname_388aa2c;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Get-only on slot 55, returning Suffix_388a960 as stored.
		/// </summary>
		[COBOLDebugInfo("{Suffix;8d;;;;17;100}")]
		public virtual string Suffix
		{
			[COBOLInternalName("get_Suffix")]
			[return: COBOLDebugInfo("{Suffix;8d;;;;17}")]
			[COBOLDebugLocal("0{Suffix;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[55];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(55, __LIA);
						__aILI[55] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return Suffix_388a960;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Get-only on slot 35, returning Middle_388a7c8 as stored.
		/// </summary>
		[COBOLDebugInfo("{Middle;8d;;;;17;100}")]
		public virtual string Middle
		{
			[COBOLDebugLocal("0{Middle;8d;;;;17}")]
			[COBOLInternalName("get_Middle")]
			[return: COBOLDebugInfo("{Middle;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[35];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(35, __LIA);
						__aILI[35] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					return Middle_388a7c8;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}

		/// <summary>
		/// Get-only on slot 34, the lowest slot any accessor here uses, returning Last_388a894 as
		/// stored.
		/// </summary>
		[COBOLDebugInfo("{Last;8d;;;;17;100}")]
		public virtual string Last
		{
			[COBOLDebugLocal("0{Last;8d;;;;17}")]
			[COBOLInternalName("get_Last")]
			[return: COBOLDebugInfo("{Last;8d;;;;17}")]
			get
			{
				int state = 0;
				global::Fujitsu.COBOL.Runtime.ProgramControl.ILI entry = null;
				try
				{
					if (__aILI == null)
					{
						__aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
					}
					entry = __aILI[34];
					if (entry == null)
					{
						entry = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(34, __LIA);
						__aILI[34] = entry;
					}
					state = Management.JMP1PLAN(entry, 0);
					// As in every getter, the return value is captured before the finally block
					// may make the paired JMP1PLAN call.
					return Last_388a894;
				}
				finally
				{
					if (state != 0)
					{
						Management.JMP1PLAN(entry, state);
					}
				}
			}
		}
	}
}
