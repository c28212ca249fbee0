/*
 * Tests Form1.Merge on workbook files where each line is one sheet, and checks the registration
 * helpers on Program.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using 合并xls_et;

public class Tests
{
    // 工作簿替身：每行一个工作表
    static string Book(params string[] sheets)
    {
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, sheets);
        return path;
    }

    [Fact]
    public void MergeAppendsSheetsInOrder()
    {
        string target = Book("A", "B"), f1 = Book("C"), f2 = Book("D", "E");
        Form1.Merge(target, new[] { f1, f2 });
        Assert.Equal(new[] { "A", "B", "C", "D", "E" }, File.ReadAllLines(target));
        // The sources keep their sheets because Merge closes them without saving.
        Assert.Equal(new[] { "C" }, File.ReadAllLines(f1));
        Assert.Equal(new[] { "D", "E" }, File.ReadAllLines(f2));
    }

    [Fact]
    public void MergeOfMissingFileThrowsAndLeavesTarget()
    {
        string target = Book("A");
        // Opening the missing file throws before the target is saved, so the target keeps its
        // single sheet.
        Assert.ThrowsAny<Exception>(() => Form1.Merge(target, new[] { target + ".none" }));
        Assert.Equal(new[] { "A" }, File.ReadAllLines(target));
    }

    [Fact]
    public void RegistrationCodeFollowsMachineCode()
    {
        string code = Program.GetMac();
        Assert.NotEmpty(Program.mac);
        // The machine code is the character codes of the reversed Program.mac, joined together: a
        // mac of "AB" gives "6665".
        Assert.Equal(string.Concat(Program.mac.Reverse().Select(c => (int)c)), code);
        string reg = Program.diffReg(code);
        Assert.Matches(new Regex("^[0-9a-f]{32}$"), reg);
        // A different machine code must give a different registration code.
        Assert.NotEqual(reg, Program.diffReg(string.Concat(Enumerable.Repeat("48", 12))));
    }
}
