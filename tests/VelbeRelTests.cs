/*
 * Tests for clsUtil and SystemSettings in VelbeRel: entity escaping and unescaping, the
 * previous-instance check, and settings saving. Saved values are checked by reading
 * VelbeRel.exe.config next to the SystemSettings assembly. Both settings tests begin with
 * LoadConfig and end by writing that file, so they change what later loads see.
 */
using System.Drawing;
using System.IO;
using System.Xml;
using VelbeRel;
using Xunit;

public class VelbeRelTests
{
    /// <summary>
    /// Returns the value attribute of the appSettings add element with this key; a missing key
    /// makes SelectSingleNode return null and .Value throw NullReferenceException.
    /// </summary>
    private static string SavedSetting(string key)
    {
        var xmlDoc = new XmlDocument();
        xmlDoc.Load(Path.Combine(Path.GetDirectoryName(typeof(SystemSettings).Assembly.Location), "VelbeRel.exe.config"));
        return xmlDoc.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']/@value").Value;
    }

    [Fact]
    public void ReplaceEntity_EscapesAndDecodesBack()
    {
        Assert.Equal("&amp;&lt;&gt;&quot;&#39;", clsUtil.replaceEntityReference("&<>\"'"));
        Assert.Equal("&<>\"'", clsUtil.replaceEntity("&amp;&lt;&gt;&quot;&#39;"));
        // An existing '&#39;' stays as is instead of having its ampersand escaped to '&amp;#39;'.
        Assert.Equal("&#39;", clsUtil.replaceEntityReference("&#39;"));
        Assert.Equal("&lt;&quot;", clsUtil.replaceEntity(clsUtil.replaceEntityReference("&lt;&quot;")));
        Assert.Null(clsUtil.replaceEntityReference(null));
        Assert.Null(clsUtil.replaceEntity(null));
    }

    [Fact]
    public void PrevInstance_IsFalseForASingleCopy()
    {
        Assert.False(clsUtil.PrevInstance());
    }

    [Fact]
    public void SaveConfig_WritesTheWindowSettingsBesideVelbeRelExe()
    {
        SystemSettings.LoadConfig();
        Assert.Equal("False", SystemSettings.TopMost);
        Assert.Equal("1", SystemSettings.Opacity);
        Assert.Equal("False", SystemSettings.TrayON);
        Assert.Equal("False", SystemSettings.StartUp);
        Assert.Equal("Manual", SystemSettings.DefaultPosition);
        Assert.Equal(100, SystemSettings.DefaultTop);
        Assert.Equal(100, SystemSettings.DefaultLeft);
        Assert.Equal("1.0.0.0", SystemSettings.VersionInfo);
        Assert.Equal("", SystemSettings.Support);
        Assert.Equal("", SystemSettings.DownLoadSite);

        SystemSettings.TopMost = "True";
        SystemSettings.Opacity = "0.5";
        SystemSettings.TrayON = "True";
        SystemSettings.StartUp = "True";
        SystemSettings.DefaultPosition = "CenterScreen";
        // A negative top is stored as the text '-20', so a window above the screen edge keeps its
        // position.
        SystemSettings.DefaultTop = -20;
        SystemSettings.DefaultLeft = 30;
        SystemSettings.VersionInfo = "9.9";
        SystemSettings.SaveConfig();

        Assert.Equal("True", SavedSetting("TopMost"));
        Assert.Equal("0.5", SavedSetting("Opacity"));
        Assert.Equal("True", SavedSetting("TrayON"));
        Assert.Equal("True", SavedSetting("StartUp"));
        Assert.Equal("CenterScreen", SavedSetting("DefaultPosition"));
        Assert.Equal("-20", SavedSetting("DefaultTop"));
        Assert.Equal("30", SavedSetting("DefaultLeft"));
        Assert.Equal("1.0.0.0", SavedSetting("VersionInfo"));
    }

    [Fact]
    public void MainWindow_OpensWithTheSettings_AndSavesWhereItWasClosed()
    {
        SystemSettings.LoadConfig();
        SystemSettings.TopMost = "True";
        SystemSettings.Opacity = "0.5";
        // TopMost and Opacity are changed after LoadConfig but before construction, so the form is
        // expected to read the in-memory values, not the file.
        using (var form = new frmMain())
        {
            form.Show();
            Assert.True(form.TopMost);
            Assert.Equal(0.5, form.Opacity);
            Assert.Equal(new Point(100, 100), form.Location);

            form.Location = new Point(140, 120);
            // Close raises OnFormClosed, which copies Top 120 and Left 140 into the settings and
            // saves before the file is read below.
            form.Close();
        }
        Assert.Equal("120", SavedSetting("DefaultTop"));
        Assert.Equal("140", SavedSetting("DefaultLeft"));
    }
}
