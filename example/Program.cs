/*
 * Copies up to four optional command-line arguments into a NetGender object's settings, null when
 * absent, then prints what Initialize returns.
 */
using System;

// Usage: example [static-key-name static-key [gender-file [reference-file]]]
class Program
{
    static void Main(string[] args)
    {
        var gender = new NetGender.NetGender();
        // Arguments are positional, so giving a later one needs every earlier one.
        gender.Static_Key_Name = args.Length > 0 ? args[0] : null;
        gender.Static_Key = args.Length > 1 ? args[1] : null;
        gender.Gender_File_Path = args.Length > 2 ? args[2] : null;
        gender.Reference_File_Path = args.Length > 3 ? args[3] : null;
        Console.WriteLine("Initialize: " + gender.Initialize());
    }
}
