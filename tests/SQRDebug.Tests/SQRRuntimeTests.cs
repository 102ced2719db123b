using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SQRDebug.Tests
{
    /// <summary>
    /// The SQR executable test and a run without debugging, through the SQR runtime stand-in.
    /// </summary>
    public class SQRRuntimeTests : IDisposable
    {
        private readonly string _dir;
        private readonly string _oldLVarFormat = RegistrySettings.LVarFormat;
        private readonly string _oldCDOption = RegistrySettings.CDOption;
        private readonly string _oldCDValue = RegistrySettings.CDValue;
        private readonly string _oldConfigFile = RegistrySettings.ConfigFile;
        private readonly int _oldWizardStatus = RegistrySettings.WizardStatus;
        private readonly string _oldCwd = Directory.GetCurrentDirectory();

        public SQRRuntimeTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "sqrdebug-run-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            RegistrySettings.ConfigFile = "";
            RegistrySettings.WizardStatus = 1 << 29;
        }

        public void Dispose()
        {
            RegistrySettings.LVarFormat = _oldLVarFormat;
            RegistrySettings.CDOption = _oldCDOption;
            RegistrySettings.CDValue = _oldCDValue;
            RegistrySettings.ConfigFile = _oldConfigFile;
            RegistrySettings.WizardStatus = _oldWizardStatus;
            Directory.SetCurrentDirectory(_oldCwd);
            try { Directory.Delete(_dir, true); } catch { }
        }

        private frmMain Panel()
        {
            frmMain f = new frmMain();
            f.txtSQRFolder_Text = Forms.StandInFolder();
            f.txtZIF_Text = Path.Combine(Forms.StandInFolder(), "sqr.ini");
            return f;
        }

        [Fact]
        public void TheSQRExecutableTestSucceedsAndStoresTheLocalVariableFormat()
        {
            RegistrySettings.LVarFormat = "2";
            using (frmMain f = Panel())
            {
                SQRExecTest test = new SQRExecTest(f);
                test.TestCommunicationFiles = true;
                Label results = new Label(), errors = new Label();
                Assert.True(test.RunTest(results, errors));
                Assert.StartsWith("Success", results.Text);
                Assert.Equal("1", RegistrySettings.LVarFormat);

                f.txtSQRFolder_Text = _dir;
                Assert.False(test.RunTest(results, errors));
                Assert.Contains("Could not find SQRW.EXE or SQR.EXE", errors.Text);
            }
        }

        [Fact]
        public void AReportProgramRunsWithoutDebuggingAndAnErrorIsWritten()
        {
            string inc = Path.Combine(_dir, "inc");
            Directory.CreateDirectory(inc);
            File.WriteAllText(Path.Combine(inc, "total.sqh"),
                "begin-procedure add_up($label, #n, :#sum) local\n" +
                "  let #i = 0\n" +
                "  while #i < #n\n" +
                "    add 1 to #i\n" +
                "    put #i into squares(#i) value\n" +
                "    get #v from squares(#i) value\n" +
                "    let #sum = #sum + #v * #v\n" +
                "  end-while\n" +
                "  display $label noline\n" +
                "  display #sum 999\n" +
                "end-procedure\n");
            string program = Path.Combine(_dir, "squares.sqr");
            File.WriteAllText(program,
                "#include 'total.sqh'\n" +
                "begin-setup\n  create-array name=squares size=10 field=value:number\nend-setup\n" +
                "begin-program\n  do add_up('sum=', 3, #total)\n  display 'total ' noline\n  display #total 999\nend-program\n");
            string log = Path.Combine(_dir, "squares.log");

            RegistrySettings.CDOption = "P";
            using (frmMain f = Panel())
            {
                Controls(f, "txtProgram").Text = program;
                f.txtInclude1_Text = inc;
                f.txtLisFolder_Text = _dir;
                f.txtLogFile_Text = log;
                f.SetDatabaseType("No Database Login");
                f.radRunNoDebug.Checked = true;

                Assert.True(f.Run());
                Assert.True(((System.Diagnostics.Process)Forms.Field(f, "_noDebugProcess")).WaitForExit(60000));
                Assert.Equal(0, ((System.Diagnostics.Process)Forms.Field(f, "_noDebugProcess")).ExitCode);
                string text = File.ReadAllText(log);
                Assert.Contains("sum= 14", text);
                Assert.Contains("total  14", text);

                File.WriteAllText(program, "begin-program\n  display 'before'\n  let #x = 1 / 0\nend-program\n");
                Assert.True(f.Run());
                Assert.True(((System.Diagnostics.Process)Forms.Field(f, "_noDebugProcess")).WaitForExit(60000));
                Assert.NotEqual(0, ((System.Diagnostics.Process)Forms.Field(f, "_noDebugProcess")).ExitCode);
                text = File.ReadAllText(log);
                Assert.Contains("before", text);
                Assert.Contains("Error on line 3:", text);
            }
        }

        private static Control Controls(Form f, string name)
        {
            return f.Controls.Find(name, true).Single();
        }
    }
}
