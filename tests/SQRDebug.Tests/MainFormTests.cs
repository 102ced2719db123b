/*
 * Drives the configuration panel, frmMain, directly through its exposed control properties, menu
 * items and methods, with one scenario per test. The constructor puts the registry-backed settings
 * into a known state: no configuration file, the version check setting off, the wizard marked
 * finished, and the licence validated. Dispose hands the values taken by Keep back to Restore,
 * disposes every open form, pumps leftover messages, and then removes the per-test folder. Dialogs
 * raised during a test are closed by MessageBoxes.Answer, whose optional callback lets a test act
 * inside a particular form, such as frmOptions, before it closes. Runs use the executable and
 * sqr.ini in StandInFolder, and asynchronous results are awaited with WaitFor and Pump.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SQRDebug.Tests.Forms;

namespace SQRDebug.Tests
{
    /// <summary>
    /// The Configuration Panel, created directly (the licence check belongs to the start): one
    /// short test a job.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A unique folder for each test instance (a GUID in its name), so tests never see one
        /// another's files; Dispose deletes it.
        /// </summary>
        private readonly string _dir;
        /// <summary>
        /// Captured before any test runs, so Dispose can put the process's current directory back
        /// if a run changed it.
        /// </summary>
        private readonly string _oldCwd = Directory.GetCurrentDirectory();
        /// <summary>
        /// Field initialisers run before the constructor body, so these values are captured before
        /// the constructor overwrites ConfigFile, CheckVersion and WizardStatus.
        /// </summary>
        private readonly Dictionary<string, object> _saved = Keep("ConfigFile", "CheckVersion", "CDOption", "CDValue",
            "TempFolder", "StartupCode", "BackgroundColor", "WizardStatus");

        public MainFormTests()
        {
            // The "N" format gives 32 hex digits with no hyphens, which keeps the folder name
            // plain.
            _dir = Path.Combine(Path.GetTempPath(), "sqrdebug-main-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            // With no configuration file recorded, a new panel starts from its defaults instead of
            // loading the last saved file; the first test's default database type assertion relies
            // on this.
            RegistrySettings.ConfigFile = "";
            // The version check setting is off; the version test starts its checks itself through
            // StartVersionCheck.
            RegistrySettings.CheckVersion = "N";
            // Finished, so that the wizard does not open when a test shows the panel.
            RegistrySettings.WizardStatus = 1 << 29;
            // The start checks the licence before the panel exists; About shows its texts.
            License.ValidateLicense();
        }

        public void Dispose()
        {
            // Settings are restored first, so that the next test starts from the stored values
            // whatever the disposing forms do.
            Restore(_saved);
            // ToList takes a copy, because disposing a form removes it from Application.OpenForms
            // while the loop is running.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            // Events left by closed windows must not reach the next test's dialogs.
            Pump(100);
            // The current directory is moved out of _dir before the delete, because a folder that
            // is the current directory cannot be removed on Windows.
            Directory.SetCurrentDirectory(_oldCwd);
            // Cleanup failures are swallowed, so a file that is still held open cannot turn a
            // finished test into a failure.
            try { Directory.Delete(_dir, true); } catch { }
        }

        /// <summary>
        /// Controls.Find with searchAllChildren set to true also looks inside nested containers;
        /// Single throws when the name is missing or duplicated, so the test fails instead of
        /// acting on the wrong control.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Finds the top-level menu by Name, then indexes its drop-down by item name. A missing
        /// item gives null, and the caller's PerformClick then throws.
        /// </summary>
        private static ToolStripItem MenuItem(Form f, string menu, string item)
        {
            return Find<MenuStrip>(f, "mnuMain").Items.Cast<ToolStripMenuItem>()
                .Single(m => m.Name == menu).DropDownItems[item];
        }

        private string WriteProgram()
        {
            // A minimal program whose only output is 'hello', which the run test later looks for
            // in the log. It returns the path that WriteFile gives.
            return WriteFile(_dir, "report.sqr", "begin-program\n  display 'hello'\nend-program\n");
        }

        // The settings, a configuration file saved, loaded again at start, and unsaved
        // changes asked about.
        [Fact]
        public void SettingsAreWrittenToTheControlsAndAConfigurationFileRoundTrips()
        {
            // An empty SQR.EXE in a bin folder is enough for GetExeName, which evidently looks for
            // the file's presence rather than running it.
            string sqrFolder = Path.Combine(_dir, "bin");
            Directory.CreateDirectory(sqrFolder);
            File.WriteAllText(Path.Combine(sqrFolder, "SQR.EXE"), "");
            string config = Path.Combine(_dir, "test.sqd");

            using (frmMain f = new frmMain())
            {
                // No configuration has been loaded yet, so these are the panel's defaults.
                // GetExeName fails because no SQR folder is set.
                Assert.Equal("MS SQL Server", f.cboDatabaseType_SelectedItem.ToString());
                Assert.False(f.GetExeName());

                // The folder is entered with surrounding quotes. Unquote is checked on a separate
                // TextBox, so the panel still holds the quoted text when GetExeName succeeds at
                // 106.
                f.txtSQRFolder_Text = "\"" + sqrFolder + "\"";
                TextBox box = new TextBox { Text = f.txtSQRFolder_Text };
                f.Unquote(box);
                Assert.Equal(sqrFolder, box.Text);
                Assert.True(f.GetExeName());
                Assert.Equal(Path.Combine(sqrFolder, "SQR.EXE"), f.ExeName);

                // Include box 2 stays empty and is skipped in the joined value: "/a", then "",
                // then "/c;/d" gives "/a;/c;/d".
                f.txtInclude1_Text = "/a";
                f.txtInclude3_Text = "/c;/d";
                Assert.Equal("/a;/c;/d", f.txtIncludes_Text);
                f.txtFlags_Text = "-XC";
                // SetDatabaseType trims and ignores case, so " oracle " selects index 2. An
                // unknown name leaves the current selection unchanged, as 116 shows.
                f.SetDatabaseType(" oracle ");
                Assert.Equal(2, f.cboDatabaseType_SelectedIndex);
                f.SetDatabaseType("no such database");
                Assert.Equal("Oracle", f.cboDatabaseType_SelectedItem.ToString());
                // The password is set only to prove that it is never written to the file (125) and
                // comes back empty after loading (141).
                f.txtPassword_Text = "secret";
                // The radio button maps to RunType "N". Every edit sets the private _dirty flag,
                // which Field reads by reflection.
                f.radRunNoDebug.Checked = true;
                Assert.Equal("N", f.RunType);
                Assert.True((bool)Field(f, "_dirty"));

                // Saving clears _dirty and records the path in ConfigFile, which the second
                // frmMain reads at start.
                Assert.True(f.SaveConfigurationAs(config));
                Assert.False((bool)Field(f, "_dirty"));
                Assert.Equal(config, RegistrySettings.ConfigFile);
                Assert.DoesNotContain("secret", File.ReadAllText(config));

                // An edit after saving marks the panel dirty again. Answering Cancel keeps the
                // panel (false), and answering No discards the change (true) without writing it.
                f.txtFlags_Text = "-XC -S";
                Assert.True((bool)Field(f, "_dirty"));
                List<string> asked = MessageBoxes.Answer(() => Assert.False(f.ConfirmLoseChanges()), DialogResult.Cancel);
                Assert.Contains(asked, t => t.Contains("Save the changes"));
                MessageBoxes.Answer(() => Assert.True(f.ConfirmLoseChanges()), DialogResult.No);
            }

            // The last file is loaded at start.
            using (frmMain f = new frmMain())
            {
                // "-XC" rather than "-XC -S", because the later change was discarded, not saved.
                Assert.Equal("-XC", f.txtFlags_Text);
                Assert.Equal("Oracle", f.cboDatabaseType_SelectedItem.ToString());
                Assert.Equal("/a;/c;/d", f.txtIncludes_Text);
                Assert.True(f.radRunNoDebug.Checked);
                Assert.Equal("", f.txtPassword_Text);
                Assert.False((bool)Field(f, "_dirty"));
                // The loaded file's name appears in the window title.
                Assert.Contains("test.sqd", f.Text);
            }
        }

        // Tools > Options; OK applies the background colour to the panel.
        [Fact]
        public void OptionsOkAppliesTheBackgroundColour()
        {
            using (frmMain f = new frmMain())
            {
                f.Show();
                System.Drawing.Color chosen = System.Drawing.Color.FromArgb(255, 200, 210, 220);
                // The colour is written straight to the settings; 156 shows that the panel does
                // not pick it up until Options is confirmed.
                RegistrySettings.BackgroundColor = chosen;
                Assert.NotEqual(chosen.ToArgb(), f.BackColor.ToArgb());

                bool opened = false;
                // The callback handles only frmOptions. It clicks OK so the dialog's own OK
                // handler runs, sets DialogResult so the modal dialog closes, and returns true so
                // the form's text is not recorded. Any other modal form gets the OK answer.
                MessageBoxes.Answer(() => MenuItem(f, "mnuTools", "mnuToolsOptions").PerformClick(),
                    DialogResult.OK,
                    form =>
                    {
                        if (!(form is frmOptions))
                            return false;
                        opened = true;
                        Find<Button>(form, "btnOK").PerformClick();
                        form.DialogResult = DialogResult.OK;
                        return true;
                    });
                // Proves that the callback really saw frmOptions, so the colour check cannot pass
                // without the dialog having run.
                Assert.True(opened);
                Assert.Equal(chosen.ToArgb(), f.BackColor.ToArgb());
            }
        }

        // On the first start the wizard opens by itself and its steps write into the panel.
        [Fact]
        public void TheWizardOpensOnTheFirstStartAndWritesIntoThePanel()
        {
            // Overrides the constructor's "finished" value so the wizard opens when the panel is
            // shown.
            RegistrySettings.WizardStatus = 0;
            using (frmMain f = new frmMain())
            {
                f.Show();
                // Pumping messages lets the wizard come up after Show, before the test looks for
                // it.
                Pump(200);
                frmWizard wizard = Application.OpenForms.OfType<frmWizard>().Single();
                Assert.True(wizard.IsRunning);
                Assert.True(f.radRunDebug.Checked);

                // Typing into the wizard's boxes updates the panel at once, without any OK step.
                Find<TextBox>(wizard, "txtSQRFolder").Text = _dir;
                Find<TextBox>(wizard, "txtFlags").Text = "-S";
                Assert.Equal(_dir, f.txtSQRFolder_Text);
                Assert.Equal("-S", f.txtFlags_Text);

                // Closing the wizard leaves the panel visible and keeps the values the wizard
                // wrote.
                wizard.Close();
                Pump(100);
                Assert.True(f.Visible);
                Assert.Equal(_dir, f.txtSQRFolder_Text);
            }
        }

        // The command line is shown with the password masked.
        [Fact]
        public void TheCommandLineShowsAMaskedPassword()
        {
            using (frmMain f = new frmMain())
            {
                f.txtProgram_Text = WriteProgram();
                f.txtDatabaseName_Text = "db";
                f.txtUserID_Text = "me";
                f.txtPassword_Text = "secret";
                f.Show();
                // View Command Line raises exactly one message, which Answer captures and closes.
                List<string> shown = MessageBoxes.Answer(() => MenuItem(f, "mnuRun", "mnuRunViewCommandLine").PerformClick());
                string text = Assert.Single(shown);
                Assert.Contains("report.sqr", text);
                // Database, user and password are joined with '/', and the password appears only
                // as asterisks.
                Assert.Contains("db/me/******", text);
                Assert.DoesNotContain("secret", text);
            }
        }

        // A run without debugging starts SQR (the stand-in) in the current directory that
        // Options gives; a folder that is not there opens Options on "Environment".
        [Fact]
        public void ARunWithoutDebuggingStartsSQRInTheCurrentDirectory()
        {
            // This folder serves as the listing folder, the current directory and the temporary
            // folder, so every output of the run lands in one known place.
            string work = Path.Combine(_dir, "work");
            Directory.CreateDirectory(work);

            using (frmMain f = new frmMain())
            {
                f.txtProgram_Text = WriteProgram();
                f.txtSQRFolder_Text = StandInFolder();
                f.txtZIF_Text = Path.Combine(StandInFolder(), "sqr.ini");
                f.txtLisFolder_Text = work;
                // A relative log file lands in the current directory.
                f.txtLogFile_Text = "report.log";
                // With no database login, no database name, user or password is needed.
                f.SetDatabaseType("No Database Login");
                f.radRunNoDebug.Checked = true;

                // Option "F" with a folder that does not exist: Run returns false, reports the
                // path as missing, and opens frmOptions, which the callback cancels.
                RegistrySettings.CDOption = "F";
                RegistrySettings.CDValue = Path.Combine(_dir, "missing");
                bool optionsOpened = false;
                // The assertion runs inside the action, so it is checked while the timer answers
                // the dialogs.
                List<string> shown = MessageBoxes.Answer(() => Assert.False(f.Run()), DialogResult.OK, form =>
                {
                    if (!(form is frmOptions))
                        return false;
                    optionsOpened = true;
                    form.DialogResult = DialogResult.Cancel;
                    return true;
                });
                Assert.True(optionsOpened);
                Assert.Contains(shown, t => t.Contains("missing") && t.Contains("does not exist"));

                // With a valid folder Run succeeds. It returns before SQR finishes, so the end is
                // seen by polling lblStatus for up to 60 seconds.
                RegistrySettings.CDValue = work;
                // The startup code is wrapped in a file in the chosen temporary folder.
                RegistrySettings.TempFolder = work;
                RegistrySettings.StartupCode = "  create-array name=seen size=1 field=f:number";
                MessageBoxes.Answer(() => Assert.True(f.Run()));
                Label status = Find<Label>(f, "lblStatus");
                Assert.True(WaitFor(() => status.Text.StartsWith("SQR ended"), 60000));
                Assert.Equal("SQR ended with return code 0.", status.Text);
                // The relative report.log is found in work, which shows that CDValue became the
                // run's current directory.
                Assert.Contains("hello", File.ReadAllText(Path.Combine(work, "report.log")));
            }
        }

        // A harmless mistake: the SQR folder holds no SQR executable.
        [Fact]
        public void AFolderWithoutTheSQRExecutableShowsTheCodesMessage()
        {
            using (frmMain f = new frmMain())
            {
                // _dir holds only report.sqr, so no executable is found, and Run reports this
                // instead of starting anything.
                f.txtProgram_Text = WriteProgram();
                f.txtSQRFolder_Text = _dir;
                f.radRunNoDebug.Checked = true;
                List<string> shown = MessageBoxes.Answer(() => Assert.False(f.Run()));
                Assert.Contains(shown, t => t.Contains("Could not find SQRW.EXE or SQR.EXE in folder"));
            }
        }

        // The version check fails quietly without a network; a newer version is announced;
        // About opens from the menu.
        [Fact]
        public void TheVersionCheckIsQuietWithoutANetworkAndAboutOpens()
        {
            using (frmMain f = new frmMain())
            {
                // Without a reachable site the check thread ends quietly within 60 seconds. Pump
                // then lets any update posted to the panel arrive before the notice is checked.
                f.Show();
                LinkLabel notice = Find<LinkLabel>(f, "lnkNewVersion");
                Assert.True(f.StartVersionCheck().Join(60000));
                Pump(100);
                Assert.False(notice.Visible);

                // A proxy on this machine answers for the web site: 2.0.10 is newer than 2.0.6,
                // on the panel and in Tools > Options.
                IWebProxy oldProxy = WebRequest.DefaultWebProxy;
                // Port 0 lets the system pick a free port, which is read back from LocalEndpoint
                // at 314.
                TcpListener site = new TcpListener(IPAddress.Loopback, 0);
                site.Start();
                // Answers every connection the same way: it reads the request once without parsing
                // it and returns a bare HTTP/1.0 200 response whose body carries the version
                // marker. Stopping the listener makes AcceptTcpClient throw, which ends the loop.
                Thread answers = new Thread(delegate ()
                {
                    try
                    {
                        while (true)
                            using (TcpClient c = site.AcceptTcpClient())
                            {
                                c.GetStream().Read(new byte[4096], 0, 4096);
                                byte[] page = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\n<!--DEBUGGER=VERSION 2.0.10-->");
                                c.GetStream().Write(page, 0, page.Length);
                            }
                    }
                    catch (Exception) { } // the listener has stopped
                });
                // A background thread cannot keep the test process alive if the listener is never
                // stopped.
                answers.IsBackground = true;
                answers.Start();
                try
                {
                    // Sending all default requests through this proxy makes the listener answer
                    // whatever host the check asks for.
                    WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)site.LocalEndpoint).Port);
                    Assert.True(f.StartVersionCheck().Join(60000));
                    // The notice is set after the check thread finishes, so the test waits for it
                    // to appear.
                    Assert.True(WaitFor(() => notice.Visible, 2000));
                    Assert.StartsWith("Version 2.0.10 is now available.", notice.Text);
                    // The options form does its own check. Its label must equal the version
                    // sentence exactly, while the panel's notice only has to start with it.
                    using (frmOptions options = new frmOptions(f, null, "", "", ""))
                    {
                        options.Show();
                        Find<Button>(options, "btnGeneralCheckVersion").PerformClick();
                        Assert.Equal("Version 2.0.10 is now available.", Find<Label>(options, "lblCurrentVersion").Text);
                    }
                }
                finally
                {
                    // The finally restores the proxy and stops the listener even if an assertion
                    // failed; stopping also ends the answering thread.
                    WebRequest.DefaultWebProxy = oldProxy;
                    site.Stop();
                }

                // About opens as a modeless form, so the test finds it among the open forms, and
                // it leaves that list once it is closed.
                MenuItem(f, "mnuHelp", "mnuHelpAbout").PerformClick();
                Pump(100);
                frmAbout about = Application.OpenForms.OfType<frmAbout>().Single();
                Assert.True(about.Visible);
                about.Close();
                Pump(100);
                Assert.Empty(Application.OpenForms.OfType<frmAbout>());
            }
        }

        // Leaving the panel deletes the temporary files.
        [Fact]
        public void ExitDeletesTheTemporaryFiles()
        {
            string temp = Path.Combine(_dir, "left.tmp");
            File.WriteAllText(temp, "");
            // The file is registered with TempFileCleaner. The assertion shows that closing the
            // panel deletes it.
            TempFileCleaner.Add(temp);
            frmMain f = new frmMain();
            f.Show();
            // Close on a shown modeless form also disposes it, which is why no using block is
            // needed here.
            f.Close();
            Assert.False(File.Exists(temp));
        }

        // The debug run: a program that the parser rejects shows the parser's message,
        // and no debug session opens.
        [Fact]
        public void ADebugRunOfAProgramWithAnErrorShowsTheParsersMessage()
        {
            // An #include of a file that does not exist, so the parser rejects the program before
            // any session starts.
            string program = WriteFile(_dir, "broken.sqr", "#include 'missing.sqc'\nbegin-program\n  display 'x'\nend-program\n");
            RegistrySettings.CDOption = "P";
            using (frmMain f = new frmMain())
            {
                f.Show();
                f.txtProgram_Text = program;
                f.txtSQRFolder_Text = StandInFolder();
                f.txtZIF_Text = Path.Combine(StandInFolder(), "sqr.ini");
                f.SetDatabaseType("No Database Login");
                f.radRunDebug.Checked = true;
                // Run returns false, shows the parser's message with the missing name, opens no
                // frmDebug, and leaves the panel visible.
                List<string> shown = MessageBoxes.Answer(() => Assert.False(f.Run()));
                Assert.Contains(shown, t => t.Contains("missing.sqc") && t.Contains("was not found") && t.Contains("Please correct the code and rerun."));
                Assert.Empty(Application.OpenForms.OfType<frmDebug>());
                Assert.True(f.Visible);
            }
        }
    }
}
