/*
 * Runs SQRExecTest with the executable and sqr.ini from StandInFolder three ways: with the
 * communication files, with only SQR's start, and against a folder with no executable. The
 * constructor clears ConfigFile so the panel starts from defaults, and Dispose restores LVarFormat
 * and ConfigFile, then deletes the temporary folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SQRDebug.Tests
{
    /// <summary>
    /// The SQR executable test, through the SQR runtime stand-in.
    /// </summary>
    public class SQRRuntimeTests : IDisposable
    {
        private readonly string _dir;
        /// <summary>
        /// Keep runs as a field initialiser, before the constructor clears ConfigFile.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, object> _saved = Forms.Keep("LVarFormat", "ConfigFile");

        public SQRRuntimeTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "sqrdebug-run-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            RegistrySettings.ConfigFile = "";
        }

        public void Dispose()
        {
            Forms.Restore(_saved);
            try { Directory.Delete(_dir, true); } catch { }
        }

        [Fact]
        public void TheSQRExecutableTestSucceedsAndStoresTheLocalVariableFormat()
        {
            // Starting from "2" lets the assertion at 478 show that the successful test stored
            // "1".
            RegistrySettings.LVarFormat = "2";
            using (frmMain f = new frmMain())
            {
                f.txtSQRFolder_Text = Forms.StandInFolder();
                f.txtZIF_Text = Path.Combine(Forms.StandInFolder(), "sqr.ini");
                SQRExecTest test = new SQRExecTest(f);
                test.TestCommunicationFiles = true;
                Label results = new Label(), errors = new Label();
                Assert.True(test.RunTest(results, errors));
                Assert.StartsWith("Success", results.Text);
                Assert.Equal("1", RegistrySettings.LVarFormat);
                // Without the communication files only the start of SQR is tested.
                test.TestCommunicationFiles = false;
                // errors.Text is the failure message, so a failure shows SQR's error output.
                Assert.True(test.RunTest(results, errors), errors.Text);

                // _dir is empty, so the test fails and names both executables it looked for.
                f.txtSQRFolder_Text = _dir;
                Assert.False(test.RunTest(results, errors));
                Assert.Contains("Could not find SQRW.EXE or SQR.EXE", errors.Text);
            }
        }
    }
}
