// Stand-in for the NetCOBOL runtime (namespace Fujitsu.COBOL): the data reference and the
// attributes that the compiled class carries. Written from NetGender's calls alone.
using System;

namespace Fujitsu.COBOL
{
    public sealed class COBOLData
    {
        public readonly byte[] Area;
        public readonly int Offset;
        public readonly int Length;

        public COBOLData(byte[] area, int offset, int length)
        {
            Area = area;
            Offset = offset;
            Length = length;
        }
    }

    public sealed class COBOLInternalNameAttribute : Attribute { public COBOLInternalNameAttribute(string name) { } }
    public sealed class COBOLDebugLocalAttribute : Attribute { public COBOLDebugLocalAttribute(string info) { } }
    public sealed class COBOLDebugInfoAttribute : Attribute { public COBOLDebugInfoAttribute(string info) { } }
    public sealed class COBOLDebugClassAttribute : Attribute { public COBOLDebugClassAttribute(string info) { } }
    public sealed class COBOLRuntimeCodingSystemAttribute : Attribute { public COBOLRuntimeCodingSystemAttribute(string codes) { } }
    public sealed class COBOLCompileOptionAttribute : Attribute { public COBOLCompileOptionAttribute(string options) { } }
}

namespace Fujitsu.COBOL.Runtime.ProgramControl
{
    /// <summary>The frame of one entry point (section, method or accessor) of a program.</summary>
    public sealed class ILI
    {
        /// <summary>How deep the entry point is active.</summary>
        public int Depth;

        public ILI(int index, string program)
        {
        }
    }

    public static class Management
    {
        /// <summary>Entry (state 0) makes the frame active one level deeper and answers the state
        /// to hand back at exit; exit with that state restores the level it was entered at.</summary>
        public static int JMP1PLAN(ILI ili, int state)
        {
            if (state == 0)
            {
                return ++ili.Depth;
            }
            ili.Depth = state - 1;
            return 0;
        }
    }
}
