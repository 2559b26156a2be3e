/*
 * Locates, checks and loads the two data files for the class and records where they were found,
 * using fixed-offset fields in the shared working-storage array as the place where paths, the disk
 * serial, the activation value and the status code meet. Init runs first when no static key is
 * set: it reads the Windows drive's volume serial through WMI and an activation value from the
 * current user's registry, and it fails with a status code if any lookup fails. It then finds the
 * gender file and the reference file, loading each one as it is found. The Init* helpers move
 * strings in and out of fields through code page 1252 and append the fixed file names to candidate
 * folders. Each helper rewrites the path field it is given, so the next read of that field returns
 * the path it last built or restored.
 */
namespace NetGender {
    using System;
    using System.IO;
    using System.Management;
    using System.Windows.Forms;
    using Fujitsu.COBOL.Runtime;
    using Fujitsu.COBOL.Runtime.ProgramControl;
    using Fujitsu.COBOL.Runtime.Intrinsics;
    using Fujitsu.COBOL.Runtime.OmeLib;
#pragma warning disable 108
    
    
    public partial class NetGender {
        
        /// <summary>
        /// Returns true only after both files are loaded, and then sets the byte at 520 to 'Y',
        /// which Initialize checks to skip this method on later calls; every false return leaves
        /// its reason in the 3-byte status field.
        /// </summary>
        [global::Fujitsu.COBOL.COBOLInternalNameAttribute("ageKTYTe")]
        [global::Fujitsu.COBOL.COBOLDebugLocalAttribute("0{WVKdfNNPdd;8d;;;;17}")]
        [return: global::Fujitsu.COBOL.COBOLDebugInfoAttribute("{WVKdfNNPdd;8d;;;;17}")]
        private bool Init() {
            // These are working-storage offsets: two 255-byte path fields and the 3-byte status
            // field at the end of the array.
            const int GenderPathField = 12519143;
            const int ReferencePathField = 12518888;
            const int StatusField = 12519493;
            int planState = 0;
            global::Fujitsu.COBOL.Runtime.ProgramControl.ILI ili = null;
            try {
                // The ILI array is shared with the other methods and is created once with 67
                // slots; this method keeps its own entry in slot 5.
                if (__aILI == null) {
                    __aILI = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI[67];
                }
                ili = __aILI[5];
                if (ili == null) {
                    ili = new global::Fujitsu.COBOL.Runtime.ProgramControl.ILI(5, __LIA);
                    __aILI[5] = ili;
                }
                // A nonzero plan returned here is handed back to JMP1PLAN in the finally block,
                // even on an early return.
                planState = Fujitsu.COBOL.Runtime.ProgramControl.Management.JMP1PLAN(ili, 0);
                // work holds strings both before and after code-page conversion, using up to 1024
                // bytes; numbers holds 4-byte binary lengths in slots 0 to 40 and is also used to
                // convert the serial.
                byte[] work = new byte[1072];
                byte[] numbers = new byte[48];
                // A static key name that matches either stored key literal, with the rest of its
                // 64 bytes blank, is blanked together with the 19-byte key, so it counts as no key
                // at all.
                if (f(12519398, 608, 45, hVKdjdXRe_388c174, __LiteralArea, 32, 64) == 0 || f(12519398, 558, 47, hVKdjdXRe_388c174, __LiteralArea, 32, 64) == 0) {
                    Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, 12519398, 64);
                    Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, 12519462, 19);
                }
                // The disk and registry checks run only when both the key name and the key are
                // entirely spaces.
                if (Fujitsu.COBOL.Runtime.OmeLib.cbcxi.CBCAcobimm(hVKdjdXRe_388c174, 12519398, 64, " ", 1, 0) == 0 && Fujitsu.COBOL.Runtime.OmeLib.cbcxi.CBCAcobimm(hVKdjdXRe_388c174, 12519462, 19, " ", 1, 0) == 0) {
                    ZMUKdaPNTLWKQZWOPc_388be00 = System.Environment.SpecialFolder.Windows;
                    string windowsFolder = System.Environment.GetFolderPath(ZMUKdaPNTLWKQZWOPc_388be00);
                    InitWriteField(ili, windowsFolder, work, 512, 512, 256, 264);
                    // The field at 264 keeps the first two characters of the Windows folder; a
                    // non-alphabetic first byte or a second byte other than the immediate replaces
                    // them with a fixed 2-byte literal and blanks the rest of the field up to 519.
                    if (r(264, __ClsTestTable, 0, hVKdjdXRe_388c174, 1) != 0 || Fujitsu.COBOL.Runtime.OmeLib.cbcxi.CBCAcobimm2(hVKdjdXRe_388c174, 265, 1, 4179340454199820288ul, 1) != 0) {
                        Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.CopyStringToCobol("㩃", 2, hVKdjdXRe_388c174, 264, 2);
                        Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, 266, 254);
                    }
                    // Builds the WMI object path at offset 0: the 28-byte prefix literal, the two
                    // drive bytes, then a closing quote at 30.
                    System.Buffer.BlockCopy((System.Array)(__LiteralArea), 16, (System.Array)(hVKdjdXRe_388c174), 0, 28);
                    System.Buffer.BlockCopy((System.Array)(hVKdjdXRe_388c174), 264, (System.Array)(hVKdjdXRe_388c174), 28, 2);
                    Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.CopyStringToCobol("\"", 1, hVKdjdXRe_388c174, 30, 1);
                    string managementPath = InitReadField(ili, 0, 256, work);
                    ZMUKdjdKXRe_388becc = new System.Management.ManagementObject(managementPath);
                    try {
                        // 36 bytes of UCS-2 are the 18-character property name at literal offset
                        // 520.
                        string propertyName = a(36, __LiteralArea, 520);
                        ZMUKgZWdPc_388bf98 = ZMUKdjdKXRe_388becc.GetPropertyValue(propertyName);
                    } catch (System.Exception) {
                        Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, StatusField, 3);
                        return false;
                    }
                    if (ZMUKgZWdPc_388bf98 == null) {
                        Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, StatusField, 3);
                        return false;
                    }
                    // Only the first 8 converted bytes of the serial's text go into the field at
                    // 256, padded with spaces.
                    InitWriteField(ili, ZMUKgZWdPc_388bf98.ToString(), numbers, 16, 16, 8, 256);
                    // Both the key path (90 bytes, 45 characters) and the value name (20 bytes)
                    // are UCS-2 literals decoded through a.
                    string keyPath = a(90, __LiteralArea, 236);
                    ZMUKcPRVPj_388bb9c = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath);
                    if (ZMUKcPRVPj_388bb9c == null) {
                        Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, StatusField, 3);
                        return false;
                    }
                    string valueName = a(20, __LiteralArea, 214);
                    ZMUKcPRVPjKgLWfP_388bc68 = ZMUKcPRVPj_388bb9c.GetValue(valueName);
                    if (ZMUKcPRVPjKgLWfP_388bc68 == null) {
                        Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.CopyStringToCobol("㕌0", 3, hVKdjdXRe_388c174, StatusField, 3);
                        return false;
                    }
                    // The activation value is cut or padded to the 64-byte field at 560.
                    InitWriteField(ili, ZMUKcPRVPjKgLWfP_388bc68.ToString(), work, 128, 128, 64, 560);
                }
                // Before ageKgLWKB runs, status is blanked, the 14-byte salt literal goes to 624
                // and the 18 bytes after it are blanked.
                Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, StatusField, 3);
                System.Buffer.BlockCopy((System.Array)(__LiteralArea), 504, (System.Array)(hVKdjdXRe_388c174), 624, 14);
                Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, 638, 18);
                ageKgLWKB();
                // If the status does not equal the 3-byte immediate after that call, the loop
                // counts down a billion times before returning false.
                if (Fujitsu.COBOL.Runtime.OmeLib.cbcxi.CBCAcobimm2(hVKdjdXRe_388c174, StatusField, 3, 2314885392840523776ul, 3) != 0) {
                    int delay = 1000000000;
                    while (delay > 0) {
                        delay--;
                    }
                    return false;
                }
                bool genderFound;
                // An empty configured path searches the program folder and then the registry
                // folder for the 13-byte name at literal 490, which skips the backslash at 489.
                if (string.IsNullOrEmpty(Gender_File_Path_388a0a8)) {
                    genderFound = InitSearchDefaultLocations(ili, GenderPathField, 490, work, numbers, 32, 40);
                } else {
                    bool genderNameAppended;
                    genderFound = InitSearchConfiguredLocation(ili, Gender_File_Path_388a0a8, GenderPathField, 490, work, numbers, 0, out genderNameAppended);
                }
                // The property receives whatever the field holds after the failed search, which
                // can be blank or the restored configured path.
                if (!genderFound) {
                    Gender_File_Path_388a0a8 = InitReadField(ili, GenderPathField, 255, work);
                    Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.CopyStringToCobol("㍇5", 3, hVKdjdXRe_388c174, StatusField, 3);
                    return false;
                }
                // The gender property is refreshed from the field on each pass so that
                // LoadGenderFile sees the path that was found.
                while (true) {
                    Gender_File_Path_388a0a8 = InitReadField(ili, GenderPathField, 255, work);
                    if (!LoadGenderFile()) {
                        return false;
                    }
                    bool referenceFound;
                    if (string.IsNullOrEmpty(Reference_File_Path_3837f88)) {
                        referenceFound = InitSearchDefaultLocations(ili, ReferencePathField, 450, work, numbers, 8, 16);
                    } else {
                        bool referenceNameAppended;
                        referenceFound = InitSearchConfiguredLocation(ili, Reference_File_Path_3837f88, ReferencePathField, 450, work, numbers, 24, out referenceNameAppended);
                        // When the file name had to be appended to a configured reference path,
                        // the loop runs again, reloading the gender file and searching once more
                        // with the field that now holds the extended path.
                        if (referenceFound && referenceNameAppended) {
                            continue;
                        }
                    }
                    if (!referenceFound) {
                        Reference_File_Path_3837f88 = InitReadField(ili, ReferencePathField, 255, work);
                        Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.CopyStringToCobol("㍒5", 3, hVKdjdXRe_388c174, StatusField, 3);
                        return false;
                    }
                    break;
                }
                // Only a path that was confirmed to exist reaches here, and it is copied back into
                // the property before loading.
                Reference_File_Path_3837f88 = InitReadField(ili, ReferencePathField, 255, work);
                if (!LoadReferenceFile()) {
                    return false;
                }
                // This 'Y' marks completed initialization for Initialize.
                Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.CopyStringToCobol("Y", 1, hVKdjdXRe_388c174, 520, 1);
                return true;
            }
            finally {
                // Gives the saved plan state back to the runtime on every exit path, including
                // exceptions.
                if ((planState != 0)) Fujitsu.COBOL.Runtime.ProgramControl.Management.JMP1PLAN(ili, planState);
            }
        }
        
        /// <summary>
        /// Reads the stored length of a working-storage field, converts that many bytes from code
        /// page 1252 into UCS-2 in work, and decodes the converted bytes; length must keep length*2
        /// within work.
        /// </summary>
        private string InitReadField(global::Fujitsu.COBOL.Runtime.ProgramControl.ILI ili, int offset, int length, byte[] work) {
            int storedLength = 0;
            Fujitsu.COBOL.Runtime.Intrinsics.StoredCharLength.JMP8STCL(ili, new global::Fujitsu.COBOL.COBOLData(hVKdjdXRe_388c174, offset, length), length, 0u, ref storedLength);
            int convertedLength;
            Fujitsu.COBOL.Runtime.Intrinsics.Unicode.JMP8CUNI(ili, new global::Fujitsu.COBOL.COBOLData(hVKdjdXRe_388c174, offset, storedLength), storedLength, 192u, new global::Fujitsu.COBOL.COBOLData(__LiteralArea, 44, 4), 0, new global::Fujitsu.COBOL.COBOLData(work, 0, length * 2), length * 2, out convertedLength);
            return d(convertedLength, work, 0);
        }
        
        /// <summary>
        /// Encodes value into buffer[0, bufferLength), converts it from there to code page 1252 at
        /// workOffset, then moves the result into the field, cut to fieldLength or padded with
        /// spaces; workOffset plus bufferLength must fit in buffer.
        /// </summary>
        private void InitWriteField(global::Fujitsu.COBOL.Runtime.ProgramControl.ILI ili, string value, byte[] buffer, int bufferLength, int workOffset, int fieldLength, int offset) {
            Fujitsu.COBOL.Runtime.OmeLib.Setc.ConvStringTOCobol(value, buffer, 0, bufferLength, false);
            int convertedLength;
            Fujitsu.COBOL.Runtime.Intrinsics.Unicode.JMP8CACP(ili, new global::Fujitsu.COBOL.COBOLData(buffer, 0, bufferLength), bufferLength, 192u, new global::Fujitsu.COBOL.COBOLData(__LiteralArea, 44, 4), 0, new global::Fujitsu.COBOL.COBOLData(buffer, workOffset, bufferLength), bufferLength, out convertedLength);
            c(fieldLength, convertedLength, buffer, workOffset, hVKdjdXRe_388c174, offset, 32, 32);
        }
        
        /// <summary>
        /// The runtime writes the field's stored length as 4 big-endian bytes into numbers at slot,
        /// which is read back as a signed integer; callers give separate slots.
        /// </summary>
        private int InitStoredLength(global::Fujitsu.COBOL.Runtime.ProgramControl.ILI ili, int offset, byte[] numbers, int slot) {
            Fujitsu.COBOL.Runtime.Intrinsics.StoredCharLength.JMP8STCL(ili, new global::Fujitsu.COBOL.COBOLData(hVKdjdXRe_388c174, offset, 255), 255, 0u, new global::Fujitsu.COBOL.COBOLData(numbers, slot, 4));
            return ((int)(Fujitsu.COBOL.Runtime.OmeLib.CONVCOB.ConvCobolToI8_HL(numbers, slot, 4, true)));
        }
        
        /// <summary>
        /// Writes the 13-byte file name straight after the stored text and pads the rest of the 255
        /// bytes, so a folder stored as "C:\App\" (length 7) becomes a 20-character path that is
        /// then tested on disk.
        /// </summary>
        private bool InitAppendFileNameAndCheck(global::Fujitsu.COBOL.Runtime.ProgramControl.ILI ili, int offset, int fileNameOffset, byte[] work, byte[] numbers, int slot) {
            int length = InitStoredLength(ili, offset, numbers, slot);
            t((255 - length), 13, __LiteralArea, fileNameOffset, hVKdjdXRe_388c174, (offset + length), 32, 32);
            return System.IO.File.Exists(InitReadField(ili, offset, 255, work));
        }
        
        /// <summary>
        /// Tries the application base folder, then the folder in the registry's DataFolder value;
        /// on failure the field is left blank for Init to copy into the property.
        /// </summary>
        private bool InitSearchDefaultLocations(global::Fujitsu.COBOL.Runtime.ProgramControl.ILI ili, int offset, int fileNameOffset, byte[] work, byte[] numbers, int firstSlot, int secondSlot) {
            Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, offset, 255);
            InitWriteField(ili, System.AppDomain.CurrentDomain.BaseDirectory, work, 510, 512, 255, offset);
            if (InitAppendFileNameAndCheck(ili, offset, fileNameOffset, work, numbers, firstSlot)) {
                return true;
            }
            // Blanking first keeps the end of the longer first candidate from surviving past the
            // registry folder.
            Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, offset, 255);
            string keyPath = a(90, __LiteralArea, 236);
            ZMUKcPRVPj_388bb9c = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath);
            // A missing key or value returns false with the field still blank.
            if (ZMUKcPRVPj_388bb9c == null) {
                return false;
            }
            string valueName = a(20, __LiteralArea, 466);
            ZMUKcPRVPjKgLWfP_388bc68 = ZMUKcPRVPj_388bb9c.GetValue(valueName);
            if (ZMUKcPRVPjKgLWfP_388bc68 == null) {
                return false;
            }
            InitWriteField(ili, ZMUKcPRVPjKgLWfP_388bc68.ToString(), work, 510, 512, 255, offset);
            if (InitAppendFileNameAndCheck(ili, offset, fileNameOffset, work, numbers, secondSlot)) {
                return true;
            }
            Fujitsu.COBOL.Runtime.OmeLib.MemoryCopy.MoveAllCharacter(" ", 1, hVKdjdXRe_388c174, offset, 255);
            return false;
        }
        
        /// <summary>
        /// Tests the configured path as it stands, then with the file name appended; nameAppended
        /// reports that the second test succeeded.
        /// </summary>
        private bool InitSearchConfiguredLocation(global::Fujitsu.COBOL.Runtime.ProgramControl.ILI ili, string configuredPath, int offset, int fileNameOffset, byte[] work, byte[] numbers, int slot, out bool nameAppended) {
            nameAppended = false;
            iB_388cbc0 = InitStoredLength(ili, offset, numbers, slot);
            // 242 is 255 minus the 13-byte name, so any accepted length leaves room to append the
            // name inside the field; an empty field is rejected.
            if (((iB_388cbc0 < 1) 
                        || (242 < iB_388cbc0))) {
                return false;
            }
            if (System.IO.File.Exists(InitReadField(ili, offset, 255, work))) {
                return true;
            }
            int position = iB_388cbc0;
            // If the last stored byte equals the one-byte immediate, the name is appended
            // directly; otherwise the 14 bytes from one position earlier are appended, bringing
            // the literal's leading backslash with them.
            if ((Fujitsu.COBOL.Runtime.OmeLib.cbcxi.CBCAcobimm2(hVKdjdXRe_388c174, (offset - 1 + position), 1, 6629298651489370112ul, 1) == 0)) {
                t((255 - position), 13, __LiteralArea, fileNameOffset, hVKdjdXRe_388c174, (offset + position), 32, 32);
            } else {
                t((255 - position), 14, __LiteralArea, (fileNameOffset - 1), hVKdjdXRe_388c174, (offset + position), 32, 32);
            }
            if (System.IO.File.Exists(InitReadField(ili, offset, 255, work))) {
                nameAppended = true;
                return true;
            }
            // Rewrites the configured path into the field so that the appended name does not
            // remain there after a failure.
            InitWriteField(ili, configuredPath, work, 510, 512, 255, offset);
            return false;
        }
    }
}
