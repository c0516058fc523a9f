/*
 * Tests check that CSettingOper writes UpdateSetting.info as a pipe-separated header, a blank line
 * and one name|version line per file, reads such a file back into a ClientSetting, and gives null
 * when the file is missing or a header field won't parse.
 */
using System.Collections.Generic;
using System.IO;
using ClientSettingOperator;
using Pub;
using Xunit;

// All tests that touch UpdateSetting.info stay in this class, so xunit runs them one after another.
public class CSettingOperTests
{
    [Fact]
    public void WriteCSettingSavesHeaderBlankLineAndFiles()
    {
        ClientSetting cs = new ClientSetting { MainVer = 3, ChildVer = 7, CheckUpdate = true, ServerUrl = "http://server/", ProxyUrl = "", MainAppName = "App.exe", fileVers = new Dictionary<string, string> { { "App.exe", "3.7" }, { "Lib.dll", "1.2" } } };
        Assert.True(CSettingOper.WriteCSetting(cs));
        // The empty ProxyUrl shows as two adjacent pipes, and CheckUpdate is written as True.
        Assert.Equal(new[] { "3|7|True|http://server/||App.exe", "", "App.exe|3.7", "Lib.dll|1.2" }, File.ReadAllLines("UpdateSetting.info"));
    }

    [Fact]
    public void ReadCSettingLoadsHandWrittenFile()
    {
        // The file uses bare \n line endings and ends with a newline.
        File.WriteAllText("UpdateSetting.info", "2|5|False|http://server/|http://proxy:8080/|Main.exe\n\nMain.exe|2.5\nData.dll|1.0\n");
        ClientSetting cs = CSettingOper.ReadCSetting();
        Assert.Equal(2, cs.MainVer);
        Assert.Equal(5, cs.ChildVer);
        Assert.False(cs.CheckUpdate);
        Assert.Equal("http://server/", cs.ServerUrl);
        Assert.Equal("http://proxy:8080/", cs.ProxyUrl);
        Assert.Equal("Main.exe", cs.MainAppName);
        Assert.Equal(new Dictionary<string, string> { { "Main.exe", "2.5" }, { "Data.dll", "1.0" } }, cs.fileVers);
    }

    [Fact]
    public void ReadCSettingGivesNullForMissingFileOrUnparsableVersionOrFlag()
    {
        // File.Delete does not throw when the file is already absent.
        File.Delete("UpdateSetting.info");
        Assert.Null(CSettingOper.ReadCSetting());
        // Each header spoils one field in turn: MainVer, ChildVer, then CheckUpdate.
        foreach (string header in new[] { "x|5|True|s|p|a", "2|x|True|s|p|a", "2|5|yes|s|p|a" })
        {
            File.WriteAllText("UpdateSetting.info", header + "\n\na|1\n");
            Assert.Null(CSettingOper.ReadCSetting());
        }
    }
}
