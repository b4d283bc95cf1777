/*
 * Checks the FileReadAndWrite helpers against a fresh temporary folder and an asset written into
 * the program's Resources/Test folder, which the Resources.Load stub reads from disk. xUnit builds
 * a new instance for each test, so each test gets its own temporary folder and rewrites the asset
 * first. Parallel runs are turned off for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FileReadAndWriteTests
{
    string dir = Directory.CreateTempSubdirectory().FullName;

    public FileReadAndWriteTests()
    {
        string assets = Path.Combine(AppContext.BaseDirectory, "Resources", "Test");
        Directory.CreateDirectory(assets);
        File.WriteAllText(Path.Combine(assets, "list.txt"), "1.5_3\nnone\n2_4\n");
    }

    [Fact]
    public void WriteFileByLineCreatesThenAppends()
    {
        FileReadAndWrite.WriteFileByLine(dir, "log.txt", "a");
        FileReadAndWrite.WriteFileByLine(dir, "log.txt", "b");
        Assert.Equal(new[] { "a", "b" }, File.ReadAllLines(Path.Combine(dir, "log.txt")));
    }

    [Fact]
    public void ReadFileListSkipsLinesWithoutUnderscoreAndGivesNullForAMissingAsset()
    {
        Assert.Equal(new Dictionary<float, int> { { 1.5f, 3 }, { 2, 4 } }, FileReadAndWrite.ReadFileList("Test/", "list"));
        Assert.Null(FileReadAndWrite.ReadFileList("Test/", "missing"));
    }

    [Fact]
    public void ReadFileGivesTheAssetText()
    {
        Assert.Equal("1.5_3\nnone\n2_4\n", FileReadAndWrite.ReadFile("Test/", "list"));
    }

    [Fact]
    public void DeleteFileRemovesTheFileAndSkipsAMissingOne()
    {
        File.WriteAllText(Path.Combine(dir, "old.txt"), "x");
        FileReadAndWrite.DeleteFile(dir, "old.txt");
        Assert.False(File.Exists(Path.Combine(dir, "old.txt")));
        // Deleting the file again, now that it is gone, must not throw.
        FileReadAndWrite.DeleteFile(dir, "old.txt");
    }

    [Fact]
    public void GetDirectoryNumCountsImmediateSubfoldersOnly()
    {
        Directory.CreateDirectory(Path.Combine(dir, "a", "nested"));
        Directory.CreateDirectory(Path.Combine(dir, "b"));
        // nested sits inside a, so only a and b count, which gives 2.
        Assert.Equal(2, FileReadAndWrite.GetDirectoryNum(dir));
    }
}
