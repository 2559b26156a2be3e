/*
 * xUnit tests drive a NetGender instance through reflection. Call invokes private instance
 * methods, Get reads private fields, and Storage reads slices of the working-storage array
 * hVKdjdXRe_388c174 as ASCII. The tests check the three-byte status field and table contents after
 * licence initialisation, gender and reference file loads, and path searches. Each test builds its
 * own instance, but the static work and numbers buffers are shared by all of them. The reference
 * test loads the gender file first because sorting the variant table uses the variant count that
 * the gender load sets.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

public class NetGenderTests
{
    /// <summary>
    /// Offset of the 255-byte path field that the search methods fill; the checks at 666 and 685
    /// read it back.
    /// </summary>
    const int GenderPathField = 12519143;
    /// <summary>
    /// The base directory with exactly one trailing separator, so a file name can be appended
    /// directly; the shipped files must sit beside the test assembly.
    /// </summary>
    static readonly string Shipped = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
    readonly NetGender.NetGender gender = new NetGender.NetGender();

    /// <summary>
    /// Reflection passes arguments through the object array, so ref and out results come back in
    /// that same array.
    /// </summary>
    object Call(string name, params object[] args) =>
        typeof(NetGender.NetGender).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gender, args);

    object Get(string field) =>
        typeof(NetGender.NetGender).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(gender);

    /// <summary>
    /// Because the bytes are read as ASCII, binary counts show up as control characters, as at 614.
    /// </summary>
    string Storage(int offset, int length) => Encoding.ASCII.GetString((byte[])Get("hVKdjdXRe_388c174"), offset, length);

    /// <summary>
    /// Three spaces mean success (see 610); otherwise a letter and two digits name the failure.
    /// </summary>
    string Status => Storage(12519493, 3);

    static string TempFile(params string[] lines)
    {
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, lines);
        return path;
    }

    [Fact]
    public void WithoutKeyTheMachineLicenceIsRefused()
    {
        Assert.False(gender.Initialize());
        Assert.Equal("L50", Status);
    }

    [Fact]
    public void WrongStaticKeyIsRefused()
    {
        gender.Static_Key_Name = "Example Company";
        gender.Static_Key = "ABCD-EFGH-IJKL-MNOP";
        Assert.False(gender.Initialize());
        Assert.Equal("L01", Status);
        Assert.Equal("Example Company".PadRight(64) + "ABCD-EFGH-IJKL-MNOP", Storage(12519398, 83));
    }

    [Fact]
    public void WithdrawnKeyNameDropsTheKey()
    {
        gender.Static_Key_Name = Encoding.ASCII.GetString((byte[])Get("__LiteralArea"), 558, 47);
        gender.Static_Key = "ABCD-EFGH-IJKL-MNOP";
        Assert.False(gender.Initialize());
        Assert.Equal("L50", Status);
        // The 83-byte key area holds the name padded to 64 bytes followed by the key, as 581
        // shows; here it is blanked.
        Assert.Equal(new string(' ', 83), Storage(12519398, 83));
    }

    [Fact]
    public void UseWithoutLicenceRecordIsRefusedAndClearsResults()
    {
        typeof(NetGender.NetGender).GetField("First_388a6fc", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(gender, "JOHN");
        typeof(NetGender.NetGender).GetField("Gender_Confidence_388a570", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(gender, (short)90);
        // With no successful Initialize, this call sets L50 and clears the two results that were
        // set just before it.
        Call("ageKgLWKC");
        Assert.Equal("L50", Status);
        Assert.Equal("", gender.First);
        Assert.Equal(0, gender.Gender_Confidence);
    }

    [Fact]
    public void LoadsTheShippedGenderFile()
    {
        gender.Gender_File_Path = Shipped + "NETGENDER.GEN";
        Assert.True((bool)Call("LoadGenderFile"));
        Assert.Equal("   ", Status);
        Assert.Equal(new object[] { 4, 2, 2 }, new[] { Get("genderCount"), Get("companyCount"), Get("variantCount") });
        // Gender entries are 24 bytes long, and entry n sits at 82752 + 24n counting from 1.
        Assert.Equal("MARY            F0020000", Storage(82752 + 24, 24));
        Assert.Equal("SMITH           U0000123", Storage(82752 + 3 * 24, 24));
        Assert.Equal("\u0004\0\0\0ACME            C", Storage(4189731 + 21, 21));
        Assert.Equal("MRS             T", Storage(4189735 + 2 * 21, 17));
        // Variant entries are 1105 bytes: a 16-byte name, a one-byte count (3 here), then 17-byte
        // slots. NULs are stripped before comparing.
        Assert.Equal("JOHN            \u0003JACK            JOHNNY          JON             ", Storage(4350351 + 2 * 1105, 16 + 1 + 3 * 17).Replace("\0", ""));
    }

    [Fact]
    public void GenderFileErrors()
    {
        gender.Gender_File_Path = TempFile("OTHER HEADER", "JOHN            MU0010000");
        Assert.True((bool)Call("LoadGenderFile"));
        // A wrong header still returns true, but it sets G00 and loads no entries.
        Assert.Equal("G00", Status);
        Assert.Equal(0, Get("genderCount"));

        gender.Gender_File_Path = Shipped + "MISSING.GEN";
        Assert.False((bool)Call("LoadGenderFile"));
        Assert.Equal("G30", Status);
    }

    [Fact]
    public void LoadsAndSortsTheShippedReferenceFile()
    {
        gender.Gender_File_Path = Shipped + "NETGENDER.GEN";
        Call("LoadGenderFile");
        gender.Reference_File_Path = Shipped + "NETGENDER.REF";
        Assert.True((bool)Call("LoadReferenceFile"));
        Assert.Equal(new object[] { 4, 2 }, new[] { Get("prefixSuffixCount"), Get("overrideCount") });
        // Sorting by word gives DR, III, JR, MRS; entry 1 is at 7295 + 17 = 7312.
        Assert.Equal("DR              PIII             SJR              SMRS             P", Storage(7312, 4 * 17));
        Assert.Equal("CHAS            CHARLES         WM              WILLIAM         ", Storage(41312, 2 * 32));
        // The gender load left JOHN in entry 2 (see 616); the sort moves it to entry 1, ahead of
        // MARY.
        Assert.Equal("JOHN", Storage(4350351 + 1105, 4));
        Assert.Equal("MARY", Storage(4350351 + 2 * 1105, 4));
    }

    [Fact]
    public void UnknownReferenceKindFailsTheLoad()
    {
        gender.Reference_File_Path = TempFile("MRS             P", "XX              Q");
        Assert.False((bool)Call("LoadReferenceFile"));
        // Kind Q is neither P, S nor V, so SplitReferenceRecord returns false and the load stops
        // with R30.
        Assert.Equal("R30", Status);
    }

    static readonly byte[] work = new byte[1072], numbers = new byte[48];

    [Fact]
    public void SearchesTheConfiguredLocation()
    {
        object ili = Call("AcquireIli", 5);
        string existing = Shipped + "NETGENDER.GEN", missing = Path.Combine(Path.GetTempPath(), "missing", "NETGENDER.GEN");
        foreach (string path in new[] { existing, missing })
        {
            Call("InitWriteField", ili, path, work, 510, 512, 255, GenderPathField);
            var args = new object[] { ili, path, GenderPathField, 490, work, numbers, 0, null };
            // Only the existing path is found, yet the field ends up holding the padded path in
            // both cases.
            Assert.Equal(path == existing, (bool)Call("InitSearchConfiguredLocation", args));
            Assert.Equal(path.PadRight(255), Storage(GenderPathField, 255));
        }
    }

    [Fact]
    public void DefaultSearchFindsTheFileBesideTheProgram()
    {
        // A program's base directory ends with its separator; the test host's does not.
        AppDomain program = AppDomain.CreateDomain("program", null, new AppDomainSetup { ApplicationBase = Shipped });
        program.DoCallBack(SearchDefaultLocations);
        Assert.Equal((Shipped + "NETGENDER.GEN").PadRight(255), program.GetData("found"));
        AppDomain.Unload(program);
    }

    static void SearchDefaultLocations()
    {
        var test = new NetGenderTests();
        if ((bool)test.Call("InitSearchDefaultLocations", test.Call("AcquireIli", 5), GenderPathField, 490, work, numbers, 32, 40))
        {
            // SetData carries the result across the domain boundary to the calling test.
            AppDomain.CurrentDomain.SetData("found", test.Storage(GenderPathField, 255));
        }
    }
}
