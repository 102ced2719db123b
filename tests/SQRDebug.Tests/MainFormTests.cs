using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SQRDebug.Tests
{
    /// <summary>
    /// The Configuration Panel, created directly (the licence check belongs to the start).
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly string _dir;
        private readonly string _oldConfigFile;

        public MainFormTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "sqrdebug-main-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _oldConfigFile = RegistrySettings.ConfigFile;
            RegistrySettings.ConfigFile = "";
        }

        public void Dispose()
        {
            RegistrySettings.ConfigFile = _oldConfigFile;
            try { Directory.Delete(_dir, true); } catch { }
        }

        [Fact]
        public void SettingsAreWrittenToTheControlsAndAConfigurationFileRoundTrips()
        {
            string sqrFolder = Path.Combine(_dir, "bin");
            Directory.CreateDirectory(sqrFolder);
            File.WriteAllText(Path.Combine(sqrFolder, "SQR.EXE"), "");
            string config = Path.Combine(_dir, "test.sqd");

            using (frmMain f = new frmMain())
            {
                Assert.Equal("MS SQL Server", f.cboDatabaseType_SelectedItem.ToString());
                Assert.False(f.GetExeName());

                f.txtSQRFolder_Text = "\"" + sqrFolder + "\"";
                TextBox box = new TextBox { Text = f.txtSQRFolder_Text };
                f.Unquote(box);
                Assert.Equal(sqrFolder, box.Text);
                Assert.True(f.GetExeName());
                Assert.Equal(Path.Combine(sqrFolder, "SQR.EXE"), f.ExeName);

                f.txtInclude1_Text = "/a";
                f.txtInclude3_Text = "/c;/d";
                Assert.Equal("/a;/c;/d", f.txtIncludes_Text);
                f.txtFlags_Text = "-XC";
                f.SetDatabaseType(" oracle ");
                Assert.Equal(2, f.cboDatabaseType_SelectedIndex);
                f.SetDatabaseType("no such database");
                Assert.Equal("Oracle", f.cboDatabaseType_SelectedItem.ToString());
                f.txtPassword_Text = "secret";
                f.radRunNoDebug.Checked = true;
                Assert.Equal("N", f.RunType);
                Assert.True(f.Dirty);

                Assert.True(f.SaveConfigurationAs(config));
                Assert.False(f.Dirty);
                Assert.Equal(config, RegistrySettings.ConfigFile);
                Assert.DoesNotContain("secret", File.ReadAllText(config));
            }

            // The last file is loaded at start.
            using (frmMain f = new frmMain())
            {
                Assert.Equal("-XC", f.txtFlags_Text);
                Assert.Equal("Oracle", f.cboDatabaseType_SelectedItem.ToString());
                Assert.Equal("/a;/c;/d", f.txtIncludes_Text);
                Assert.True(f.radRunNoDebug.Checked);
                Assert.False(f.Dirty);
            }
        }
    }
}
