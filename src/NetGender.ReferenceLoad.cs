/*
 * Loads a reference file record by record into prefix/suffix and override tables, sorts them, and
 * reports the outcome in the shared buffer hVKdjdXRe_388c174. Each record is read at offset 5088
 * and split unless a check fails or it is blank. A flag at offset 5080 ends reading, closes the
 * stream and triggers both sorts.
 */
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;
using Fujitsu.COBOL.Runtime.ProgramControl;
using Fujitsu.COBOL.Runtime.OmeLib;
using Fujitsu.COBOL;

namespace NetGender
{
  public partial class NetGender
  {
    
    [COBOLDebugLocal("0{WVKdfNNPdd;8d;;;;17}")]
    [COBOLInternalName("ageKWZLOKcPQ")]
    [return: COBOLDebugInfo("{WVKdfNNPdd;8d;;;;17}")]
    private bool LoadReferenceFile()
    {
      ILI frameInfo = null;
      if (__aILI == null)
      {
        __aILI = new ILI[67];
      }
      if ((frameInfo = __aILI[7]) == null)
      {
        frameInfo = new ILI(7, __LIA);
        __aILI[7] = frameInfo;
      }
      // The nonzero context returned here is handed back in the finally block, so it is restored
      // on every exit path.
      int planContext = Management.JMP1PLAN(frameInfo, 0);
      try
      {
        bool loaded = false;
        // Both counts reset first, so a reload rebuilds the tables from empty.
        prefixSuffixCount = 0;
        overrideCount = 0;
        if (OpenFileStream(ref Reference_File_Path_3837f88))
        {
          for (;;)
          {
            COBOLData record = new COBOLData(hVKdjdXRe_388c174, 5088, 1112);
            if (!ReadFileStream(record, ref referenceRecordLength))
            {
              break;
            }
            // Resetting the flag to "N" keeps a later call from stopping at once.
            if (cbcxi.CBCAcobimm2(hVKdjdXRe_388c174, 5080, 1, 6413125869375586304UL, 1) == 0)
            {
              MemoryCopy.CopyStringToCobol("N", 1, hVKdjdXRe_388c174, 5080, 1);
              if (CloseFileStream())
              {
                SortPrefixSuffixTable();
                SortOverrideAndVariantTables();
                loaded = true;
              }
              break;
            }
            // A failed split stops reading, leaving loaded false and returning the failure code.
            if (cbcxi.CBCAcobimm2(hVKdjdXRe_388c174, 5088, 1, 3026418949592973312UL, 1) != 0 && cbcxi.CBCAcobimm(hVKdjdXRe_388c174, 5088, 1112, " ", 1, 0) != 0 && !SplitReferenceRecord())
            {
              break;
            }
          }
        }
        if (loaded)
        {
          MemoryCopy.CopyStringToCobol("Y", 1, hVKdjdXRe_388c174, 520, 1);
          return true;
        }
        MemoryCopy.CopyStringToCobol("㍒0", 3, hVKdjdXRe_388c174, 12519493, 3);
        return false;
      }
      finally
      {
        if (planContext != 0)
        {
          Management.JMP1PLAN(frameInfo, planContext);
        }
      }
    }
    
  }
  
}
