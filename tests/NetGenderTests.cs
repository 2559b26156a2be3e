using System;
using System.Reflection;
using System.Text;
using Xunit;

public class NetGenderTests
{
    const int GenderPathField = 12519143;
    readonly NetGender.NetGender gender = new NetGender.NetGender();

    object Call(string name, params object[] args) =>
        typeof(NetGender.NetGender).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gender, args);

    object Get(string field) =>
        typeof(NetGender.NetGender).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(gender);

    string Storage(int offset, int length) => Encoding.ASCII.GetString((byte[])Get("hVKdjdXRe_388c174"), offset, length);

    string Status => Storage(12519493, 3);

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
    }

    [Fact]
    public void WithdrawnKeyNameDropsTheKey()
    {
        gender.Static_Key_Name = Encoding.ASCII.GetString((byte[])Get("__LiteralArea"), 558, 47);
        gender.Static_Key = "ABCD-EFGH-IJKL-MNOP";
        Assert.False(gender.Initialize());
        Assert.Equal("L50", Status);
        Assert.Equal(new string(' ', 83), Storage(12519398, 83));
    }

    [Fact]
    public void UseWithoutLicenceRecordIsRefusedAndClearsResults()
    {
        typeof(NetGender.NetGender).GetField("First_388a6fc", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(gender, "JOHN");
        typeof(NetGender.NetGender).GetField("Gender_Confidence_388a570", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(gender, (short)90);
        Call("ageKgLWKC");
        Assert.Equal("L50", Status);
        Assert.Equal("", gender.First);
        Assert.Equal(0, gender.Gender_Confidence);
    }
}
