/*
 * End-to-end xUnit tests of the debugger's UI. Each test writes an SQR program into a temporary
 * folder, fills the Configuration Panel through Forms.DebugPanel and runs it. It then drives the
 * frmDebug window by its buttons, menu items and event handlers. Results are read back from the
 * status label, the next-statement line field, the panes and the last command written to the
 * runtime's communication file. Session answers every dialog and records its text. The constructor
 * fixes the registry settings a run depends on, and Dispose closes the SQR processes and forms and
 * puts the settings back. The closing tests check the row and column layout that Forms.Build gives
 * variables, and the refusal of breakpoints in a DEBUG-OFF section.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SQRDebug.Tests.Forms;

namespace SQRDebug.Tests
{
    /// <summary>
    /// Debug sessions as a user runs them: the Configuration Panel starts the debug run, the
    /// debugger window drives the SQR stand-in (stubs/sqr/bin) through its buttons and menus.
    /// </summary>
    public class DebugSessionTests : IDisposable
    {

        // The view line of each statement the tests use; inc.sqc adds lines 21 and 22.
        private const string Program =
            "! A small program for the debugger\n" +               // 0
            "#define MAXN 3\n" +                                    // 1
            "begin-setup\n" +                                       // 2
            "  create-array name=emp size=5 field=ename:char field=sal:number\n" +
            "end-setup\n" +                                         // 4
            "begin-program\n" +                                     // 5
            "  let $name = 'World'\n" +                             // 6
            "  let #total = 0\n" +                                  // 7
            "  display 'Hello ' noline\n" +                         // 8
            "  display $name\n" +                                   // 9
            "  let #i = 1\n" +                                      // 10
            "  while #i <= {MAXN}\n" +                              // 11
            "    put 'E' #i into emp(#i)\n" +                       // 12
            "    do add-up(#i, #total)\n" +                         // 13
            "    add 1 to #i\n" +                                   // 14
            "  end-while\n" +                                       // 15
            "  display #total\n" +                                  // 16
            "  !DEBUG-BREAK\n" +                                    // 17
            "  display 'after break'\n" +                           // 18
            "  do show-it\n" +                                      // 19
            "#include 'inc.sqc'\n" +                                // 20
            "  let #return-status = 3\n" +                          // 23
            "end-program\n" +                                       // 24
            "begin-procedure add-up(#n, :#sum)\n" +                 // 25
            "  let #sum = #sum + #n * 10\n" +                       // 26
            "end-procedure\n" +                                     // 27
            "begin-procedure show-it\n" +                           // 28
            "  do add-up(1, #total)\n" +                            // 29
            "end-procedure\n";                                      // 30

        /// <summary>
        /// A fresh folder per test instance under the temp path, so programs, run.log and the
        /// include folder of one test never meet another's; Dispose deletes it.
        /// </summary>
        private readonly string _dir;
        /// <summary>
        /// Kept so Dispose can return to it, since the test process shares one current directory
        /// across tests.
        /// </summary>
        private readonly string _oldCwd;
        /// <summary>
        /// The registry values this class overwrites, captured by Keep before the constructor
        /// changes them and handed back to Restore in Dispose; a setting changed in a test but
        /// missing from this list would leak into later tests.
        /// </summary>
        private readonly Dictionary<string, object> _saved = Keep("ConfigFile", "CheckVersion", "WizardStatus", "CDOption",
            "WarningGo", "WarningRun", "WarningCommit", "StartupCode", "SQLErrorTrap", "FontName", "FontSize",
            "AutoStepSpeed");
        /// <summary>
        /// The panel and the debug window of the running test; _dbg is reassigned when a rerun
        /// opens a second window.
        /// </summary>
        private frmMain _main;
        private frmDebug _dbg;
        /// <summary>
        /// Every dialog Session saw, as "title: text"; assertions use it to explain a failed start
        /// and to count the "End:" boxes.
        /// </summary>
        private readonly List<string> _dialogs = new List<string>();

        public DebugSessionTests()
        {
            // The "N" format gives 32 hex digits with no dashes, so the folder name is one plain
            // path segment.
            _dir = Path.Combine(Path.GetTempPath(), "sqrdebug-dbg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _oldCwd = Directory.GetCurrentDirectory();
            // Each setting is pinned to a known value so runs behave the same whatever the
            // machine's registry held. WarningGo "N" keeps Go from asking first, WarningCommit "Y"
            // makes Commit ask, and SQLErrorTrap "Y" lets the SQL-error test pause. AutoStepSpeed
            // 5 is what the auto-step test expects to find still set after choosing Very Fast.
            RegistrySettings.ConfigFile = "";
            RegistrySettings.CheckVersion = "N";
            RegistrySettings.WizardStatus = 1 << 29;
            RegistrySettings.CDOption = "P";
            RegistrySettings.WarningGo = "N";
            RegistrySettings.WarningRun = "N";
            RegistrySettings.WarningCommit = "Y";
            RegistrySettings.StartupCode = "";
            RegistrySettings.SQLErrorTrap = "Y";
            RegistrySettings.FontName = "Courier New";
            RegistrySettings.FontSize = 9;
            RegistrySettings.AutoStepSpeed = 5;
            Directory.CreateDirectory(Path.Combine(_dir, "inc"));
            File.WriteAllText(Path.Combine(_dir, "inc", "inc.sqc"), "  ! from the include file\n  let $done = 'yes'\n");
        }

        public void Dispose()
        {
            // Closing a debug window can raise message boxes, so the closing happens inside
            // MessageBoxes.Answer to keep them from blocking the test thread.
            MessageBoxes.Answer(() =>
            {
                foreach (frmDebug f in Application.OpenForms.OfType<frmDebug>().ToList())
                {
                    // The process is fetched before Close, because the window is not used again
                    // once it has closed.
                    Process sqr = (Process)Field(f, "_SQRProcess");
                    f.Close();
                    // WaitFor ensures the process has gone before the folder is deleted.
                    // InvalidOperationException is raised by Process when no process is associated
                    // with the object, and is ignored here.
                    try { sqr.WaitForExit(5000); } catch (InvalidOperationException) { }
                }
                // Pumps the message loop so closing events queued by Close are handled before the
                // forms are disposed.
                Pump(100);
            });
            if (_main != null)
                _main.Dispose();
            // Disposes any window the test opened and did not close (array viewer, variable
            // windows, errors window), as well as the panel.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Pump(100);
            Restore(_saved);
            Directory.SetCurrentDirectory(_oldCwd);
            // Deletion can fail while a file is still held, for example by a process that has not
            // let go; that is ignored so cleanup never fails a test.
            try { Directory.Delete(_dir, true); } catch { }
        }

        // ---------- helpers ----------

        internal static Control Control(object form, string name)
        {
            // Fetches a designer member of a form or user control by its name, so the tests reach
            // private controls without changing the forms.
            return (Control)Field(form, name);
        }

        /// <summary>
        /// PerformClick raises the item's Click as if the user had clicked it, running its handler
        /// on this thread.
        /// </summary>
        private static void Click(object form, string item)
        {
            ((ToolStripItem)Field(form, item)).PerformClick();
        }

        /// <summary>
        /// The status line frmDebug shows, such as "SQR paused", "SQR running..." or "SQR has
        /// ended"; most waits poll it.
        /// </summary>
        private string Status { get { return Control(_dbg, "lblStatus").Text; } }
        /// <summary>
        /// The view line of the statement SQR will run next, as frmDebug recorded it from SQR's
        /// last message.
        /// </summary>
        private int Next { get { return (int)Field(_dbg, "_nextStatementLineNo"); } }
        private SQRRuntimeEnvironment Runtime { get { return (SQRRuntimeEnvironment)Field(_dbg, "_runtime"); } }
        private RichTextBox Code { get { return (RichTextBox)Control(_dbg.ctlCode, "rtbCode"); } }
        /// <summary>
        /// The zero-based view line holding the caret, which the click tests compare with the line
        /// a pane entry should lead to.
        /// </summary>
        private int CaretLine { get { return Code.GetLineFromCharIndex(Code.SelectionStart); } }

        /// <summary>
        /// Runs a session, closing every message box and dialog as it appears with the answer;
        /// returns their texts.
        /// </summary>
        private List<string> Session(Action action, DialogResult answer = DialogResult.OK)
        {
            // Every form that appears is first recorded. The callback returns false, so the window
            // is then closed with the given answer (OK unless a test asks for Yes or Cancel). The
            // returned list is the texts that were shown.
            return MessageBoxes.Answer(action, answer, f =>
            {
                _dialogs.Add(f.Text + ": " + MessageBoxes.AllText(f));
                return false;
            });
        }

        /// <summary>Waits until SQR has paused at the line.</summary>
        private void PausedAt(int line)
        {
            // Both conditions must hold together: "SQR paused" alone could still belong to the
            // previous stop until the new next line arrives. The message names the line and status
            // seen, so a wrong stop is plain in the test output.
            Assert.True(WaitFor(() => Status == "SQR paused" && Next == line), "expected a pause at " + line + ", have " + Status + " at " + Next);
        }

        /// <summary>
        /// Fills the Configuration Panel for a debug run of the program through the stand-in and
        /// runs it; the session is open once SQR has paused at its first statement.
        /// </summary>
        private void StartSession(string program, int firstLine)
        {
            // Run performs the whole panel start: build, starting SQR and opening frmDebug. A
            // false result means it refused or was cancelled, and the dialogs seen explain why.
            FillPanel(program);
            Assert.True(_main.Run(), "the run did not start: " + string.Join(" | ", _dialogs));
            // Single fails if no debug window opened or if one from an earlier start was left
            // open.
            _dbg = Application.OpenForms.OfType<frmDebug>().Single();
            PausedAt(firstLine);
        }

        private void FillPanel(string program)
        {
            // The include folder is always the inc subfolder written by the constructor.
            _main = DebugPanel(program, _dir, Path.Combine(_dir, "inc"));
        }

        /// <summary>Clicks the code at a line and column, as a user clicks a word.</summary>
        private void ClickCode(int line, int column)
        {
            // The caret goes to the character at the line and column first, because the click
            // point is derived from the caret's character position.
            _dbg.ctlCode.SelectText(line, column, 0);
            System.Drawing.Point p = Code.GetPositionFromCharIndex(Code.SelectionStart);
            // The +2/+3 pixel offset lands inside the character cell rather than on its top-left
            // edge, so the point maps back to the same word.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X + 2, p.Y + 3, 0);
            // The handlers are called directly with the same arguments, down then up, as a real
            // click would raise them; the popup opens from these handlers.
            Call(_dbg.ctlCode, "rtbCode_MouseDown", Code, e);
            Call(_dbg.ctlCode, "rtbCode_MouseUp", Code, e);
        }

        private bool PopupShows(string name, string value)
        {
            // The popup is in front once SQR's answer is in; Enter on a new value sends it back.
            Control popup = Control(_dbg, "pnlVarPopup");
            // GetChildIndex 0 means the popup is the topmost sibling. Requiring the label "name ="
            // and the value as well means the answer for this very variable is in, not one left
            // over from an earlier popup. The wait gives up after 5000 ms.
            return WaitFor(() => popup.Parent.Controls.GetChildIndex(popup) == 0 &&
                Control(_dbg, "pnlVarLblName").Text == name + " =" && Control(_dbg, "pnlVarTxtValue").Text == value, 5000);
        }

        private string LastCommand()
        {
            // FileShare.ReadWrite is needed because the file is still open for writing by the
            // running session. The last non-empty line, without its carriage return, is the latest
            // command, such as "S", "R", "BL/18/" or "WC".
            using (FileStream fs = new FileStream(Runtime.CommFileD2S, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader r = new StreamReader(fs))
                return r.ReadToEnd().TrimEnd().Split('\n').Last().TrimEnd('\r');
        }

        // ---------- the jobs ----------

        // The session opens with the map, the variables and the coloured code, and SQR
        // pauses at the first statement after the handshake.
        [Fact]
        public void ADebugRunOpensTheSessionAndSQRPausesAfterTheHandshake()
        {
            // No Session here: messages are answered but not recorded, since this test checks only
            // the window contents.
            MessageBoxes.Answer(() =>
            {
                string program = WriteFile(_dir, "prog.sqr", Program);
                // The caret shows the paused line, and the map's root node carries the program
                // path as its text.
                StartSession(program, 5);

                Assert.False(_main.Visible);
                Assert.Equal(5, CaretLine);
                TreeView map = (TreeView)Control(_dbg, "tvwMap");
                Assert.Equal(program, map.Nodes[0].Text);
                Assert.Contains("add-up", string.Join(" ", map.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)));
                ListView variables = (ListView)Control(_dbg, "lvwVariables");
                Assert.Contains(variables.Items.Cast<ListViewItem>(), i => i.Text == "$name" && i.SubItems[1].Text == "[global]");
                Assert.Contains(variables.Items.Cast<ListViewItem>(), i => i.Text == "emp" && i.SubItems[1].Text == "[array]");
                // A click on a column sorts by it, a second click on it reverses the order.
                Call(_dbg, "lvwVariables_ColumnClick", variables, new ColumnClickEventArgs(1));
                // Column 1 is the type column ("[global]", "[array]" and so on). The first click
                // must leave the rows in ascending current-culture order, the second in descending
                // order.
                List<string> types = variables.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
                Assert.Equal(types.OrderBy(t => t, StringComparer.CurrentCulture), types);
                Call(_dbg, "lvwVariables_ColumnClick", variables, new ColumnClickEventArgs(1));
                types = variables.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
                Assert.Equal(types.OrderByDescending(t => t, StringComparer.CurrentCulture), types);
                // Makes sure at least two types differ, so the descending check is not passed by a
                // list where every row is the same.
                Assert.NotEqual(types.First(), types.Last());

                Assert.Equal("  let $name = 'World'", Code.Lines[6]);
                Assert.Equal("  let $done = 'yes'", Code.Lines[22]);
                // The first three characters of "begin-program" must carry the keyword colour.
                Code.Select(Code.GetFirstCharIndexFromLine(5), 3);
                Assert.Equal(RegistrySettings.ColorKeyword.ToArgb(), Code.SelectionColor.ToArgb());
                // Column 6 of "  let $name = 'World'" is the "$" of $name, so "$na" must carry the
                // variable colour.
                Code.Select(Code.GetFirstCharIndexFromLine(6) + 6, 3);
                Assert.Equal(RegistrySettings.ColorVariable.ToArgb(), Code.SelectionColor.ToArgb());
            });
        }

        // Step Over (a plain step, but over a DO), Go to a breakpoint, Auto-step until the
        // breakpoint, and Run to the end with the program's return code, after all that SQR wrote.
        [Fact]
        public void RunControlStepsGoesAutoStepsAndRunsToTheEnd()
        {
            List<string> shown = Session(() =>
            {
                StartSession(WriteFile(_dir, "prog.sqr", Program), 5);
                // On a line that is not a DO, Step Over sends the plain step command "S".
                Click(_dbg, "btnStepOver");
                Assert.Equal("S", LastCommand());
                PausedAt(6);

                _dbg.ctlCode.SelectText(13, 4, 0);
                Click(_dbg, "toggleBreakpointToolStripMenuItem");
                Click(_dbg, "btnGo");
                PausedAt(13);

                Click(_dbg, "btnStepOver");
                Assert.Equal("BT5/24", LastCommand());
                PausedAt(14);

                // The speed was already 5 in the constructor, so the check shows choosing Very
                // Fast stores that value.
                Click(_dbg, "btnAutoStepSpeedVeryFast");
                Assert.Equal(5, RegistrySettings.AutoStepSpeed);
                ((ToolStripSplitButton)Field(_dbg, "btnAutoStep")).PerformButtonClick();
                // Auto-step runs from 14 around the loop and stops at the breakpoint on 13 on the
                // next pass, which turns auto-stepping off.
                PausedAt(13);
                Assert.False(_dbg.AutoStepping);
                Assert.True(WaitFor(() => Control(_dbg, "rtbHistory").Text.Contains("add 1 to #i")));

                // Run goes to the end without stopping at the breakpoint on 13; "return code 3" in
                // the End box comes from the program's "let #return-status = 3".
                Click(_dbg, "btnRun");
                Assert.True(WaitFor(() => Status == "SQR has ended"), Status);
                // Leaves time for the last messages and the End box to be handled before the
                // replay below starts.
                Pump(300);

                // The reader is behind when SQR ends: the lines it has not read are still shown.
                string late = WriteFile(_dir, "late.s2d", "H 00000006\r\nH 00000009\r\n");
                new MsgWatcherDispatcher(_dbg, late, (Process)Field(_dbg, "_SQRProcess")).Start();
                Assert.True(WaitFor(() => _dialogs.Count(t => t.StartsWith("End:")) == 2));
                Pump(300);
                Assert.Equal("display $name", Control(_dbg, "rtbHistory").Text.Trim().Split('\n').Last().Trim());
            });
            Assert.Contains(shown, t => t.StartsWith("End:") && t.Contains("SQR program has ended with return code 3"));
        }

        // Pause stops a program that Go let run, and End closes the session and brings the
        // Configuration Panel back.
        [Fact]
        public void PauseStopsARunningProgramAndEndClosesTheSession()
        {
            Session(() =>
            {
                StartSession(WriteFile(_dir, "loop.sqr", "begin-program\n  let #k = 0\n  while 1\n    add 1 to #k\n  end-while\nend-program\n"), 0);
                Click(_dbg, "btnGo");
                // Go with nothing to stop at sends "R", and the status stays "SQR running..."
                // until Pause.
                Assert.Equal("R", LastCommand());
                Pump(300);
                Assert.Equal("SQR running...", Status);
                Click(_dbg, "btnPause");
                Assert.True(WaitFor(() => Status == "SQR paused"));
                Assert.InRange(Next, 2, 4);

                // The id is kept because the window and its Process object go away with End; the
                // test then polls the process list for that id.
                int sqr = ((Process)Field(_dbg, "_SQRProcess")).Id;
                Click(_dbg, "btnEnd");
                Assert.True(WaitFor(() => !Process.GetProcesses().Any(p => p.Id == sqr)));
                Assert.True(WaitFor(() => _main.Visible));
                Assert.Empty(Application.OpenForms.OfType<frmDebug>());
            });
        }

        // Rerun starts the program again from the panel and keeps the breakpoints when the
        // user says so.
        [Fact]
        public void RerunStartsAgainAndKeepsTheBreakpointsWhenAsked()
        {
            List<string> shown = Session(() =>
            {
                StartSession(WriteFile(_dir, "prog.sqr", Program), 5);
                _dbg.ctlCode.SelectText(14, 4, 0);
                _dbg.ctlCode.ToggleBreakpointOnCurrentLine();
                frmDebug first = _dbg;
                // Rerun asks whether to keep the breakpoints; Session answers Yes.
                Click(_dbg, "btnRerun");
                Assert.True(WaitFor(() => Application.OpenForms.OfType<frmDebug>().Any(f => f != first)), "no new session; panel visible " + _main.Visible);
                _dbg = Application.OpenForms.OfType<frmDebug>().Single(f => f != first);
                PausedAt(5);
                // Both breakpoints, the one set here and the automatic one, reach the new
                // session's runtime.
                Assert.True(Runtime.Breakpoints.IsSet(14));
                Assert.True(Runtime.Breakpoints.IsSet(18));
                Click(_dbg, "btnGo");
                // Go in the new session stops at 14, so the kept breakpoint is sent to SQR and not
                // only shown.
                PausedAt(14);
            }, DialogResult.Yes);
            Assert.Contains(shown, t => t.Contains("Keep the breakpoints from the previous run?"));
        }

        // F9 sets and clears a breakpoint on the caret's line and is refused on a comment;
        // !DEBUG-BREAK sets one by itself; Clear All Breakpoints removes them all.
        [Fact]
        public void BreakpointsToggleOnTheCaretLineAndClearAll()
        {
            Session(() =>
            {
                StartSession(WriteFile(_dir, "prog.sqr", Program), 5);
                Assert.Equal("BL/18/", LastCommand());

                _dbg.ctlCode.SelectText(0, 3, 0);
                Click(_dbg, "toggleBreakpointToolStripMenuItem");
                Assert.False(Runtime.Breakpoints.IsSet(0));
                _dbg.ctlCode.SelectText(16, 3, 0);
                Click(_dbg, "toggleBreakpointToolStripMenuItem");
                Assert.True(Runtime.Breakpoints.IsSet(16));
                // The list order of the breakpoints is not fixed, so both orders are accepted.
                Assert.Contains(LastCommand(), new[] { "BL/16/18/", "BL/18/16/" });

                Click(_dbg, "btnGo");
                PausedAt(16);
                Click(_dbg, "toggleBreakpointToolStripMenuItem");
                Assert.False(Runtime.Breakpoints.IsSet(16));
                Assert.Equal("BL/18/", LastCommand());
                Click(_dbg, "btnGo");
                PausedAt(18);

                // Clearing all also removes the automatic breakpoint on 18, and the list is sent
                // as a bare "BL".
                Click(_dbg, "clearAllBreakpointsToolStripMenuItem");
                Assert.False(Runtime.Breakpoints.AnySet());
                Assert.Equal("BL", LastCommand());
            });
        }

        // The value popup from the code and from the variables list, a value set in the
        // popup, a watch set in frmVariable that stops Go, and Clear All Variable Watches.
        [Fact]
        public void VariablesShowTheirValuesCanBeSetAndWatched()
        {
            // With WarningGo "Y", Go asks first when nothing can stop the program; this test
            // answers Cancel and checks that the question was shown.
            RegistrySettings.WarningGo = "Y";
            List<string> shown = Session(() =>
            {
                StartSession(WriteFile(_dir, "prog.sqr", Program), 5);
                Click(_dbg, "btnStep");
                Click(_dbg, "btnStep");
                PausedAt(7);

                ClickCode(9, 11);
                Assert.True(PopupShows("$name", "World"));
                // A letter that one byte can't carry goes as "?".
                Control(_dbg, "pnlVarTxtValue").Text = "Łódź";
                Call(_dbg, "pnlVarTxtValue_KeyPress", null, new KeyPressEventArgs('\r'));

                ListView variables = (ListView)Control(_dbg, "lvwVariables");
                variables.Items.Cast<ListViewItem>().Single(i => i.Text == "$name").Selected = true;
                Call(_dbg, "lvwVariables_Click", variables, EventArgs.Empty);
                // The value set through the popup, read back from SQR: "ó" has a single-byte form
                // and is kept, while "Ł" and "ź" do not and became "?".
                Assert.True(PopupShows("$name", "?ód?"));

                ClickCode(11, 18);
                Assert.True(PopupShows("{MAXN}", "3"));

                // An array name opens the array viewer.
                ClickCode(12, 21);
                Assert.True(WaitFor(() => Application.OpenForms.OfType<frmArray>().Any(f => f.Visible && f.Text == "emp")));

                // Column 11 of "  display #total" is inside "#total", still 0 after "let #total =
                // 0" has not yet run.
                ClickCode(16, 11);
                Assert.True(PopupShows("#total", "0"));
                // A window started for a constant, then again for the variable, can set a watch.
                frmVariable watchForm = new frmVariable();
                // The first Start gives no variable, as for a constant. The second gives the
                // Variable behind the popup, taken from the popup manager's private field. The
                // window started this way must allow a watch.
                watchForm.Start(_dbg, Runtime, null, "{MAXN}", 0, 0, false, "3", false);
                watchForm.Start(_dbg, Runtime, (Variable)Field(Field(_dbg, "_variablePopupManager"), "_var"), "#total", 0, 0, false, "0", false);
                Assert.True(((CheckBox)Control(watchForm, "chkSetWatch")).Enabled);
                // OK both sets #total to 5 and sets a watch on change, as the popup below then
                // shows 5.
                watchForm.txtValue.Text = "5";
                ((CheckBox)Control(watchForm, "chkSetWatch")).Checked = true;
                ((RadioButton)Control(watchForm, "radioWhenChange")).Checked = true;
                ((Button)Control(watchForm, "btnOK")).PerformClick();
                Assert.True(Runtime.Watches.AnySet());
                ClickCode(16, 11);
                Assert.True(PopupShows("#total", "5"));

                // F9 takes the automatic breakpoint away: only the watch can stop Go.
                _dbg.ctlCode.SelectText(18, 3, 0);
                Click(_dbg, "toggleBreakpointToolStripMenuItem");
                Assert.False(Runtime.Breakpoints.AnySet());
                // With no breakpoint set, the watch keeps Go from warning, and the variable's
                // window opens when the watch fires.
                Click(_dbg, "btnGo");
                Assert.True(WaitFor(() => Application.OpenForms.OfType<frmVariable>().Any(f => f.Visible && f.Text == "#total")));
                // "let #total = 0" changed it from 5.
                PausedAt(8);
                foreach (frmVariable f in Application.OpenForms.OfType<frmVariable>().ToList())
                    f.Close();

                // Clearing all watches sends "WC".
                Click(_dbg, "clearAllVariableWatchesToolStripMenuItem");
                Assert.Equal("WC", LastCommand());
                Assert.False(Runtime.Watches.AnySet());
                // Now nothing can stop Go, so the warning appears and is cancelled; the pause
                // leaves time for it to be handled.
                Click(_dbg, "btnGo");
                Pump(300);
            }, DialogResult.Cancel);
            Assert.Contains(shown, t => t.Contains("You have not set any breakpoints or variable watches."));
        }

        // A watch on a condition, set from the variables list, stops Go when the value
        // meets it.
        [Fact]
        public void AWatchOnAConditionStopsGoWhenItHolds()
        {
            Session(() =>
            {
                // This test keeps WarningGo "N" from the constructor, so Go does not ask first.
                StartSession(WriteFile(_dir, "prog.sqr", Program), 5);
                ListView variables = (ListView)Control(_dbg, "lvwVariables");
                variables.Items.Cast<ListViewItem>().Single(i => i.Text == "#i").Selected = true;
                Call(_dbg, "lvwVariables_Click", variables, EventArgs.Empty);
                Assert.True(PopupShows("#i", "0"));
                // "More" in the popup opens frmVariable for #i, the only one open at that point.
                Call(_dbg, "pnlVarLblMore_Click", null, EventArgs.Empty);
                frmVariable watchForm = Application.OpenForms.OfType<frmVariable>().Single();
                ((CheckBox)Control(watchForm, "chkSetWatch")).Checked = true;
                ((RadioButton)Control(watchForm, "radioWhenCondition")).Checked = true;
                // The condition starts as "=", so the watch is "= 3".
                Assert.Equal("=", Control(watchForm, "cboCondition").Text);
                Control(watchForm, "txtWatchValue").Text = "3";
                ((Button)Control(watchForm, "btnOK")).PerformClick();
                // The command ends in the operator and value. Text compares ignore trailing
                // blanks, so the operator still matches if its blank was trimmed off the message.
                Assert.EndsWith("= 3", LastCommand());
                // Image 0 is the icon the variables list gives #i once its watch is set.
                Assert.Equal(0, variables.Items.Cast<ListViewItem>().Single(i => i.Text == "#i").ImageIndex);

                // Without the automatic breakpoint only the watch can stop Go: #i is 3 after the
                // second "add 1 to #i", before the third "put".
                Click(_dbg, "clearAllBreakpointsToolStripMenuItem");
                Click(_dbg, "btnGo");
                PausedAt(12);
                Assert.True(WaitFor(() => Application.OpenForms.OfType<frmVariable>().Any(f => f.Visible && f.Text == "#i" && f.txtValue.Text.StartsWith("3"))));
                // Exactly two adds in the history shows the program stopped at the first time the
                // condition held, not later.
                Assert.Equal(2, Control(_dbg, "rtbHistory").Text.Split('\n').Count(l => l.Trim() == "add 1 to #i"));
            });
        }

        // The log, history, previous and next statement panes and the profiler fill as
        // the program runs; their entries and the map lead to the code; the View menu hides and
        // shows a pane; the font choice applies to the code.
        [Fact]
        public void PanesFollowTheRunAndLeadToTheCode()
        {
            // The View menu's log toggle below changes this shared setting, so it is put back in
            // finally even when an assertion fails.
            bool oldViewLog = Global.ViewMenuSQRLog;
            try
            {
                Session(() =>
                {
                    // The CALL SYSTEM takes long enough to lead the profile.
                    StartSession(WriteFile(_dir, "panes.sqr",
                        "begin-program\n" +                                  // 0
                        "  let $name = 'World'\n" +                          // 1
                        "  display 'Hello ' noline\n" +                      // 2
                        "  display $name\n" +                                // 3
                        "  call system using 'sleep 0.2' #status wait\n" +   // 4
                        "  do show-it\n" +                                   // 5
                        "end-program\n" +                                    // 6
                        "begin-procedure show-it\n" +                        // 7
                        "  display 'shown'\n" +                              // 8
                        "end-procedure\n"), 0);                             // 9
                    ((Button)Control(_dbg, "btnStartStop")).PerformClick();
                    Assert.Equal("Profiler [ON]", Control(_dbg, "groupProfiler").Text);
                    for (int line = 1; line <= 4; line++)
                    {
                        Click(_dbg, "btnStep");
                        PausedAt(line);
                    }
                    Assert.True(WaitFor(() => Control(_dbg, "rtbPrev").Text.Contains("$name = World")), "prev: " + Control(_dbg, "rtbPrev").Text);
                    Assert.StartsWith("CALL", Control(_dbg, "rtbNext").Text);
                    Assert.True(WaitFor(() => Control(_dbg, "rtbLog").Text.Contains("Hello World")), "log: " + Control(_dbg, "rtbLog").Text);
                    Assert.Contains("display 'Hello ' noline", Control(_dbg, "rtbHistory").Text);
                    Click(_dbg, "btnStep");
                    PausedAt(5);
                    ListView profiler = (ListView)Control(_dbg, "lvwProfiler");
                    Assert.True(WaitFor(() => profiler.Items.Count > 0), "no profile");
                    Assert.Equal("4", profiler.Items[0].Tag);

                    RichTextBox history = (RichTextBox)Control(_dbg, "rtbHistory");
                    history.SelectionStart = history.GetFirstCharIndexFromLine(1);
                    Call(_dbg, "rtbHistory_Click", history, EventArgs.Empty);
                    Assert.Equal(1, CaretLine);
                    Call(_dbg, "rtbPrev_Click", null, EventArgs.Empty);
                    Assert.Equal(4, CaretLine);
                    Call(_dbg, "rtbNext_Click", null, EventArgs.Empty);
                    Assert.Equal(5, CaretLine);
                    profiler.Items[0].Selected = true;
                    Call(_dbg, "lvwProfiler_Click", profiler, EventArgs.Empty);
                    Assert.Equal(4, CaretLine);
                    TreeView map = (TreeView)Control(_dbg, "tvwMap");
                    // Setting SelectedNode raises the map's selection handler, which moves the
                    // caret to the procedure and selects the whole "begin-procedure show-it" line.
                    map.SelectedNode = map.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "show-it");
                    Assert.Equal(7, CaretLine);
                    Assert.Equal("begin-procedure show-it", Code.SelectedText);

                    ((Button)Control(_dbg, "btnStartStop")).PerformClick();
                    Assert.Equal("Profiler [OFF]", Control(_dbg, "groupProfiler").Text);
                    // Turning the profiler off sends "P0".
                    Assert.Equal("P0", LastCommand());

                    // Two clicks hide and show the log pane again, leaving the window as it was.
                    ToolStripMenuItem viewLog = (ToolStripMenuItem)Field(_dbg, "sQRLogToolStripMenuItem");
                    viewLog.PerformClick();
                    Assert.False(Control(_dbg, "groupLog").Visible);
                    viewLog.PerformClick();
                    Assert.True(Control(_dbg, "groupLog").Visible);

                    ((ToolStripComboBox)Field(_dbg, "cboFontSize")).Text = "12";
                    // Typing 12 into the size box both stores the size and applies it to the code
                    // text, while the text itself stays the same.
                    Assert.Equal(12, RegistrySettings.FontSize);
                    Assert.Equal("  display $name", Code.Lines[3]);
                    Code.Select(Code.GetFirstCharIndexFromLine(3) + 2, 3);
                    Assert.Equal(12f, Code.SelectionFont.Size);
                });
            }
            finally
            {
                Global.ViewMenuSQRLog = oldViewLog;
            }
        }

        // Copy and Save Code As take the expanded source; Commit (its button is off, its
        // menu item asks first) has nothing to do without a database.
        [Fact]
        public void CopyAndSaveCodeAsTakeTheExpandedSourceAndCommitDoesNothing()
        {
            List<string> shown = Session(() =>
            {
                StartSession(WriteFile(_dir, "prog.sqr", Program), 5);
                Assert.False(((ToolStripItem)Field(_dbg, "btnCommit")).Enabled);
                // The Commit menu item asks first; Session answers OK, and "C" is sent even though
                // no database is there.
                Click(_dbg, "commitToolStripMenuItem");
                Assert.Equal("C", LastCommand());
                Click(_dbg, "btnStep");
                PausedAt(6);

                _dbg.ctlCode.SelectText(6, 2, 19);
                Click(_dbg, "copyToolStripMenuItem");
                Assert.Equal("let $name = 'World'", Clipboard.GetText());

                string saved = Path.Combine(_dir, "expanded.sqr");
                _dbg.ctlCode.SaveCodeAsFile(saved);
                string[] lines = File.ReadAllLines(saved);
                // The saved file holds the expanded source: Program's 29 lines plus the 2 from
                // inc.sqc, 31 in all, with the include's line at index 22 and {MAXN} left
                // unsubstituted.
                Assert.Equal(31, lines.Length);
                Assert.Equal("  let $done = 'yes'", lines[22]);
                Assert.Equal("  while #i <= {MAXN}", lines[11]);
            });
            Assert.Contains(shown, t => t.StartsWith("COMMIT:"));
        }

        // The stand-in refuses SQL; without ON-ERROR the debugger's trap pauses the
        // program and says so.
        [Fact]
        public void AnUnhandledSQLErrorIsTrapped()
        {
            List<string> shown = Session(() =>
            {
                StartSession(WriteFile(_dir, "sql.sqr",
                    "begin-program\n" +
                    "  display 'before'\n" +
                    "  do read-it\n" +
                    "  display 'after'\n" +
                    "end-program\n" +
                    "begin-procedure read-it\n" +
                    "begin-select\n" +
                    "name\n" +
                    "from people\n" +
                    "end-select\n" +
                    "end-procedure\n"), 0);
                // Run does not stop on the way; the SELECT in read-it fails, and with no ON-ERROR
                // and SQLErrorTrap "Y" the debugger's trap pauses the program.
                Click(_dbg, "btnRun");
                Assert.True(WaitFor(() => Status == "SQR paused"));
                Assert.True(WaitFor(() => Control(_dbg, "rtbLog").Text.Contains("UNHANDLED SQL ERROR")));
            });
            // Besides pausing and writing to the log, the trap shows a box titled "Unhandled SQL
            // Error".
            Assert.Contains(shown, t => t.StartsWith("Unhandled SQL Error:"));
        }

        // An error SQR reports opens the SQR Errors window; its "Approximate location"
        // link leads to the line.
        [Fact]
        public void SQRErrorsShowAndTheirLocationLeadsToTheLine()
        {
            Session(() =>
            {
                StartSession(WriteFile(_dir, "err.sqr",
                    "begin-program\n" +
                    "  display 'one'\n" +
                    "  let #x = 1\n" +
                    "  let #y = #x / 0\n" +
                    "  display 'two'\n" +
                    "end-program\n"), 0);
                Click(_dbg, "btnRun");
                frmErrors errors = null;
                // The window is captured inside the wait so the lines below use the one that
                // became visible.
                Assert.True(WaitFor(() => (errors = Application.OpenForms.OfType<frmErrors>().FirstOrDefault(f => f.Visible)) != null));
                RichTextBox text = (RichTextBox)Control(errors, "rtbErrors");
                Assert.True(WaitFor(() => text.Text.Contains("Approximate location of error")));
                // The caret goes three characters into the "Approximate location of error" text,
                // so the click lands on that line.
                text.SelectionStart = text.Text.IndexOf("Approximate location of error") + 3;
                Call(errors, "rtbErrors_Click", text, EventArgs.Empty);
                Assert.Equal(3, CaretLine);
            });
        }

        // An ASK that no input parameter answers opens frmAsk; Cancel ends the build with
        // "Cancelled." and no session; a value typed there is the substitution variable's.
        [Fact]
        public void AnAskWithoutAParameterAsksAndCancelEndsTheBuild()
        {
            // Counts the frmAsk windows: the first is cancelled and the second answered "Bob", so
            // exactly two must appear.
            int asked = 0;
            List<string> shown = MessageBoxes.Answer(() =>
            {
                string program = WriteFile(_dir, "ask.sqr",
                    "begin-setup\n" +
                    "  ask who 'Your name'\n" +
                    "end-setup\n" +
                    "begin-program\n" +
                    "  display 'Hello {who}'\n" +
                    "end-program\n");
                FillPanel(program);
                // The first start is cancelled at the ASK, so Run returns false, no debug window
                // opens and the panel stays visible.
                Assert.False(_main.Run());
                Assert.Empty(Application.OpenForms.OfType<frmDebug>());
                Assert.True(_main.Visible);

                Assert.True(_main.Run());
                _dbg = Application.OpenForms.OfType<frmDebug>().Single();
                PausedAt(3);
                // Column 18 of "  display 'Hello {who}'" is inside "{who}", whose value is what
                // the ASK received.
                ClickCode(4, 18);
                Assert.True(PopupShows("{who}", "Bob"));
            }, DialogResult.OK, f =>
            {
                // Only frmAsk is handled here, by setting its result and returning true; every
                // other window returns false and gets the OK answer.
                frmAsk ask = f as frmAsk;
                if (ask == null)
                    return false;
                // The prompt names the substitution variable in capitals and braces.
                Assert.Equal("Enter value for {WHO}", ask.lblPrompt1.Text);
                if (asked++ == 0)
                {
                    ask.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    ask.txtValue.Text = "Bob";
                    ask.DialogResult = DialogResult.OK;
                }
                return true;
            });
            Assert.Equal(2, asked);
            Assert.Contains(shown, t => t.Contains("Cancelled."));
        }

        // SQR runs the #debug lines that Flags -DEBUGA turns on, a procedure steps from after its
        // declare block, and an INPUT takes its value from the Input parameters.
        [Fact]
        public void DebugLinesADeclareBlockAndAnInputRunInADebugRun()
        {
            List<string> shown = Session(() =>
            {
                FillPanel(WriteFile(_dir, "flags.sqr",
                    "begin-program\n" +                     // 0
                    "#debug display 'plain'\n" +            // 1
                    "#debugA display 'A line'\n" +          // 2
                    "#debugB display 'B line'\n" +          // 3
                    "  do count-it\n" +                     // 4
                    "  input $name 'Your name'\n" +         // 5
                    "  display $name\n" +                   // 6
                    "end-program\n" +                       // 7
                    "begin-procedure count-it\n" +          // 8
                    "  declare-variable\n" +                // 9
                    "    integer #n\n" +                    // 10
                    "  end-declare\n" +                     // 11
                    "  let #n = 2\n" +                      // 12
                    "end-procedure\n"));                    // 13
                // With -DEBUGA, the plain "#debug" line and the "#debugA" line run, but "#debugB"
                // does not; stepping goes 1, 2, then 4, skipping 3.
                _main.txtFlags_Text = "-DEBUGA";
                _main.txtParms_Text = "Pat";
                Assert.True(_main.Run(), string.Join(" | ", _dialogs));
                _dbg = Application.OpenForms.OfType<frmDebug>().Single();
                PausedAt(0);
                Click(_dbg, "btnStep");
                PausedAt(1);
                Click(_dbg, "btnStep");
                PausedAt(2);
                Click(_dbg, "btnStep");
                PausedAt(4);
                Click(_dbg, "btnStep");
                PausedAt(8);
                Click(_dbg, "btnStep");
                PausedAt(12);
                Click(_dbg, "btnRun");
                Assert.True(WaitFor(() => Status == "SQR has ended"), Status);
                Pump(300);
            });
            // No return status is set, so the End box shows that the program ended without a
            // return code; the title and text are joined by Session.
            Assert.Contains("End: End SQR program has ended  OK", shown);
            // run.log holds each display, the INPUT's prompt with the value it took, and that
            // value displayed, in the order run.
            Assert.Equal("plain\nA line\nYour name: Pat\nPat\n", File.ReadAllText(Path.Combine(_dir, "run.log")));
        }

        // ---------- the rules the jobs rest on ----------

        private TargetProgram Build(string program)
        {
            // Builds the target the panel would debug without starting SQR, so its variable layout
            // can be inspected directly.
            FillPanel(program);
            return Forms.Build(_main, _dir);
        }

        [Fact]
        public void EveryVariableAndArrayFieldGetsItsOwnRowAndColumn()
        {
            // More character variables than one row holds, so they spread over rows.
            string lets = "";
            // 60 character variables, $v0 to $v59, are more than one row's columns, so they must
            // spread over further rows.
            for (int i = 0; i < 60; i++)
                lets += "  let $v" + i + " = 'x'\n";
            TargetProgram target = Build(WriteFile(_dir, "pos.sqr",
                "begin-setup\n  create-array name=emp size=5 field=ename:char field=sal:number field=dept:char\nend-setup\n" +
                "begin-program\n" + lets + "  let #i = 1\n  do sub($v1, #i)\nend-program\n" +
                "begin-procedure sub($p, :#q)\n  let $local = $p\n  let #q = #q + 1\nend-procedure\n"));

            int charCols = (int)Field(target, "_charCols");
            int numCols = (int)Field(target, "_numCols");
            string[] rows = (string[])Field(target, "_variableRows");
            // Character and numeric columns together must not pass 99 per row.
            Assert.True(charCols + numCols <= 99);
            Dictionary<string, Variable> seen = new Dictionary<string, Variable>();
            // Row 0 of the variable rows is not read; every later row is checked column by column,
            // and empty positions are skipped.
            for (int row = 1; row < rows.Length; row++)
            {
                string[] names = rows[row].Split(' ');
                for (int col = 1; col <= charCols + numCols; col++)
                {
                    Variable v = target.GetVariableByPosition(row, col);
                    if (v == null)
                        continue;
                    Assert.Equal(row, v.ArrayRow);
                    Assert.Equal(col, v.ArrayCol);
                    Assert.False(seen.ContainsKey(v.InternalName), v.InternalName + " twice");
                    seen[v.InternalName] = v;
                    // Character variables and fields are in the character columns, numeric ones
                    // after them; a variable row names each at its column.
                    Assert.Equal(col <= charCols, !v.Name.StartsWith("#") && !v.Name.EndsWith("SAL"));
                    if (v.Type == VariableType.Variable)
                        Assert.Equal(v.InternalName, names[col - 1]);
                }
            }
            // The last of the 60 lets is stored under the internal name "$_V59" and must have
            // spilled past row 1. The internal "$_SQR-PROGRAM" variable also gets a position.
            Assert.True(seen.ContainsKey("$_V59") && seen["$_V59"].ArrayRow > 1);
            Assert.True(seen.ContainsKey("$_SQR-PROGRAM"));
            // A procedure's local is found by name and procedure, and is the very object met at
            // its position.
            Variable local = target.GetVariable("$local", "sub");
            Assert.Same(local, seen[local.InternalName]);

            // Array fields come in rows of their own after all variables, as their
            // SQRArrayField says.
            int lastVariableRow = seen.Values.Where(v => v.Type == VariableType.Variable).Max(v => v.ArrayRow);
            // Array fields must lie on rows after every plain variable, at the row and column
            // their SQRArrayField records.
            SQRArray emp = (SQRArray)target.SQRArrays["EMP"];
            foreach (SQRArrayField field in emp.Fields)
            {
                Variable fv = target.GetVariableByPosition(field.ArrayRow, field.ArrayCol);
                Assert.Equal(VariableType.ArrayField, fv.Type);
                Assert.Equal("EMP." + field.Name.ToUpper(), fv.InternalName);
                Assert.True(field.ArrayRow > lastVariableRow);
            }
            // The field row names the two char fields in the character columns and sal in the
            // numeric column. The "*" between them stands at a character column that has no field.
            Assert.Equal("emp.ENAME emp.DEPT * emp.SAL", rows[((SQRArrayField)emp.Fields[0]).ArrayRow]);
        }

        [Fact]
        public void ABreakpointIsRefusedInADebugOffSection()
        {
            Session(() =>
            {
                StartSession(WriteFile(_dir, "off.sqr",
                    "begin-program\n" +
                    "  display 'a'\n" +
                    "  !DEBUG-OFF\n" +
                    "  display 'd'\n" +
                    "  !DEBUG-ON\n" +
                    "  display 'e'\n" +
                    "end-program\n"), 0);
                BreakpointCollection breakpoints = Runtime.Breakpoints;
                _dbg.ctlCode.SelectText(3, 2, 0);
                _dbg.ctlCode.ToggleBreakpointOnCurrentLine();
                Assert.False(breakpoints.IsSet(3));
                _dbg.ctlCode.SelectText(5, 2, 0);
                _dbg.ctlCode.ToggleBreakpointOnCurrentLine();
                Assert.Equal("BL/5/", LastCommand());
                _dbg.ctlCode.ToggleBreakpointOnCurrentLine();
                Assert.False(breakpoints.AnySet());
                Assert.Equal("BL", LastCommand());
            });
        }
    }
}
