/*
 * Tests the three WriteLog types, each writing into the current directory. Every test gets a fresh
 * temporary folder, made current in the constructor and restored and deleted in Dispose. Parallel
 * runs are off for the assembly because the current directory is shared by the whole process.
 */
using System;
using System.IO;
using talvora.Standard.velderel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class VelderelTests : IDisposable
{
    private readonly string _OldFolder = Directory.GetCurrentDirectory();
    private readonly string _Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public VelderelTests()
    {
        Directory.CreateDirectory(_Folder);
        Directory.SetCurrentDirectory(_Folder);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(_OldFolder);
        Directory.Delete(_Folder, true);
    }

    [Theory]
    [InlineData(typeof(ApplicationLog), "Application.log")]
    [InlineData(typeof(ErrorLog), "Error.log")]
    [InlineData(typeof(SqlLog), "SQL.log")]
    public void WriteFile_AppendsTimeAndMessage(Type logType, string fileName)
    {
        var log = (WriteLog)Activator.CreateInstance(logType);
        Assert.True(log.WriteFile("first"));
        Assert.True(log.WriteFile("second"));

        string[] lines = File.ReadAllLines(Path.Combine(_Folder, fileName));
        Assert.Equal(2, lines.Length);
        Assert.EndsWith(" first", lines[0]);
        Assert.EndsWith(" second", lines[1]);
        // The text before ' first' must parse as a DateTime, or Parse throws and fails the test.
        DateTime.Parse(lines[0].Substring(0, lines[0].Length - " first".Length));
    }

    [Fact]
    public void WriteFile_ReturnsFalseWithReason_WhenTheLogCannotBeWritten()
    {
        // A folder with the log file's name makes opening the file fail, which drives the false
        // result and the status message.
        Directory.CreateDirectory(Path.Combine(_Folder, "Application.log"));
        var log = new ApplicationLog();
        Assert.False(log.WriteFile("lost"));
        Assert.False(string.IsNullOrEmpty(log.GetStatusMessage));
    }
}
