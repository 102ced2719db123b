/*
 * Opens each debugger tool window from a live debug session and checks what it shows: Find, the
 * array viewer, code alerts, the structure chart, detached panes and the wizard's tutorial; the
 * last two tests parse the program through Forms.Build without starting a session. DebugPanel
 * supplies a frmMain set up for a given program; StartSession runs it and waits until the status
 * reads "SQR paused", and EndSession closes the debug window while answering any prompt. Private
 * handlers and fields are reached by reflection through Call and Field, so the tests fire the same
 * handlers the controls would. The constructor and Dispose set and restore the settings and the
 * current directory around each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SQRDebug.Tests.Forms;

namespace SQRDebug.Tests
{
    /// <summary>
    /// The debugger's tool windows, opened from frmDebug (and the tutorial from the wizard) in
    /// debug sessions that frmMain starts through the SQR stand-in: one test a job, then the rules
    /// they rest on.
    /// </summary>
    public class ToolWindowTests : IDisposable
    {
        /// <summary>
        /// Every line serves a test: emp has five elements with two-occurrence fields for the array
        /// viewer, and unused is never filled. There are two display statements for Find; sub takes
        /// a parameter, sets #once a single time, compares with 'Y' and 'y', and holds a #define
        /// inside an IF for code alerts. Its print makes the heading a callee in the chart.
        /// </summary>
        private const string PROGRAM = @"begin-setup
  create-array name=emp size=5 field=ename:char:2 field=sal:number:2
  create-array name=unused size=3 field=code:char
end-setup
begin-program
  let $name = 'World'
  let emp.ename(0) = 'Ann'
  let emp.ename(2, 1) = 'Cid'
  let emp.sal(2, 1) = 250
  do sub($name)
  display $name
end-program
begin-procedure sub($p)
  let $p = 'changed'
  let #once = 1
  if $p = 'Y' or $p = 'y'
    display 'yes'
  end-if
  if $p = 'x'
#define LIMIT 10
  end-if
  print 'x' (1,1)
end-procedure
begin-heading 2
  print 'Head' (1,1)
end-heading
";

        private readonly string _dir;
        /// <summary>
        /// Captured by the initialiser before the constructor changes these settings, and handed
        /// back to Restore in Dispose.
        /// </summary>
        private readonly Dictionary<string, object> _saved = Keep("ConfigFile", "CheckVersion", "CDOption", "StartupCode",
            "CodeAlertsMain", "CodeAlertsIncl", "WizardStatus");
        private readonly string _oldCwd;

        public ToolWindowTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "sqrdebug-tools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _oldCwd = Directory.GetCurrentDirectory();
            RegistrySettings.ConfigFile = "";
            RegistrySettings.CheckVersion = "N";
            // Alerts are built for the main program only (Y and N), which the alert test expects;
            // the include test switches both options itself.
            RegistrySettings.CDOption = "P";
            RegistrySettings.StartupCode = "";
            RegistrySettings.CodeAlertsMain = "Y";
            RegistrySettings.CodeAlertsIncl = "N";
            // Finished, so that the wizard does not open with the panel.
            RegistrySettings.WizardStatus = 1 << 29;
        }

        public void Dispose()
        {
            Restore(_saved);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Pump(100);
            Directory.SetCurrentDirectory(_oldCwd);
            try { Directory.Delete(_dir, true); } catch { }
        }

        /// <summary>Calls an event handler as its control does.</summary>
        private static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Run is wrapped in Answer so any message it shows is closed and becomes the assertion
        /// message if no session starts. The wait is wrapped as well, so prompts during start-up do
        /// not block the 20-second wait for the first pause.
        /// </summary>
        private static frmDebug StartSession(frmMain main)
        {
            bool started = false;
            List<string> shown = MessageBoxes.Answer(() => started = main.Run());
            Assert.True(started, string.Join("\n", shown));
            frmDebug dbg = Application.OpenForms.OfType<frmDebug>().Single();
            MessageBoxes.Answer(() => Assert.True(WaitFor(() => Status(dbg) == "SQR paused", 20000)));
            return dbg;
        }

        private static string Status(frmDebug dbg)
        {
            return ((Label)Field(dbg, "lblStatus")).Text;
        }

        /// <summary>
        /// Any dialog raised while the debug window closes is answered with OK, and Pump lets the
        /// closing finish before the next step.
        /// </summary>
        private static void EndSession(frmDebug dbg)
        {
            MessageBoxes.Answer(() => { dbg.Close(); Pump(200); });
        }

        // Find (Ctrl+F) selects each hit in the code box, starts again at the top after the
        // last one, says so when the text is not there, and its history outlives the session.
        [Fact]
        public void FindSelectsEachHitInTurnAndKeepsItsHistory()
        {
            using (frmMain main = DebugPanel(WriteFile(_dir, "prog.sqr", PROGRAM), _dir, _dir))
            {
                frmDebug dbg = StartSession(main);
                Click(dbg, "findToolStripMenuItem_Click");
                frmSearch search = Application.OpenForms.OfType<frmSearch>().Single();
                Assert.True(search.Visible);
                ComboBox text = (ComboBox)Field(search, "cboSearch");
                RichTextBox code = (RichTextBox)Field(dbg.ctlCode, "rtbCode");

                // The literal's line breaks are normalised to \n before splitting, so index i
                // matches line i of the code box; the two hits are the two display statements.
                string[] lines = PROGRAM.Replace("\r\n", "\n").Split('\n');
                List<int> hits = Enumerable.Range(0, lines.Length).Where(i => lines[i].Contains("display")).ToList();
                Assert.Equal(2, hits.Count);
                // The search ignores case: "DISPLAY" finds and selects the lower-case "display".
                text.Text = "DISPLAY";
                // The sequence hits[0], hits[1], hits[0] checks that the search wraps to the top
                // after the last hit.
                foreach (int line in new[] { hits[0], hits[1], hits[0] })
                {
                    Click(search, "btnFindNext_Click");
                    Assert.Equal(line, code.GetLineFromCharIndex(code.SelectionStart));
                    Assert.Equal("display", code.SelectedText);
                }

                text.Text = "no such text";
                // A failed search shows a message and leaves the selection on the last hit.
                List<string> shown = MessageBoxes.Answer(() => Click(search, "btnFindNext_Click"));
                Assert.Contains(shown, t => t.Contains("\"no such text\" was not found"));
                Assert.Equal(hits[0], code.GetLineFromCharIndex(code.SelectionStart));

                // Closing only hides the search window; it is not disposed.
                search.Close();
                Assert.False(search.Visible);
                Assert.False(search.IsDisposed);
                EndSession(dbg);

                // A new search form starts with the history, most recent first: "no such text",
                // then "DISPLAY".
                using (frmSearch next = new frmSearch(null))
                {
                    ComboBox.ObjectCollection history = ((ComboBox)Field(next, "cboSearch")).Items;
                    Assert.Equal(new object[] { "no such text", "DISPLAY" }, history.Cast<object>().Take(2));
                }
            }
        }

        // An array clicked in the variables list shows the values SQR sends back for each
        // field and occurrence; an array without values stays empty.
        [Fact]
        public void TheArrayViewerShowsTheValuesSQRSendsBack()
        {
            using (frmMain main = DebugPanel(WriteFile(_dir, "prog.sqr", PROGRAM), _dir, _dir))
            {
                frmDebug dbg = StartSession(main);
                RichTextBox next = (RichTextBox)Field(dbg, "rtbNext");
                // Steps at most ten times until the next statement is the DO, so all the LETs that
                // fill emp have run. Each step waits for the pause and for the next-statement
                // text.
                for (int i = 0; i < 10 && !next.Text.StartsWith("DO"); i++)
                {
                    Click(dbg, "btnStep_Click");
                    WaitFor(() => Status(dbg) == "SQR paused", 5000);
                    WaitFor(() => next.Text.Length > 0, 2000);
                }
                Assert.StartsWith("DO", next.Text);

                ListView variables = (ListView)Field(dbg, "lvwVariables");
                ListViewItem emp = variables.Items.Cast<ListViewItem>().Single(item => item.Text == "emp");
                emp.Selected = true;
                Click(dbg, "lvwVariables_Click");
                frmArray viewer = Application.OpenForms.OfType<frmArray>().Single();
                DataGridView grid = (DataGridView)Field(viewer, "dgvArray");
                Assert.True(viewer.Visible);
                // Each field gets one column per occurrence, with its name in upper case; column 0
                // is the element number.
                Assert.Equal(new[] { "Element", "ENAME(0)", "ENAME(1)", "SAL(0)", "SAL(1)" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // The wait ends once the last cell of row 2, SAL(1), has arrived from SQR; the
                // test expects three rows.
                Assert.True(WaitFor(() => grid.Rows.Count == 3 && grid.Rows[2].Cells[4].Value != null, 5000));
                // emp.ename(0) with no occurrence index writes occurrence 0, so 'Ann' is in row 0,
                // ENAME(0). emp.ename(2, 1) puts 'Cid' in row 2, ENAME(1).
                Assert.Equal("Ann", grid.Rows[0].Cells[1].Value);
                Assert.Equal("Cid", grid.Rows[2].Cells[2].Value);
                // The number 250 comes back with six decimal places.
                Assert.Equal("250.000000", grid.Rows[2].Cells[4].Value);
                // Element 1 was never assigned, so its cell holds no value.
                Assert.Null(grid.Rows[1].Cells[1].Value);

                variables.SelectedItems.Cast<ListViewItem>().ToList().ForEach(item => item.Selected = false);
                variables.Items.Cast<ListViewItem>().Single(item => item.Text == "unused").Selected = true;
                Click(dbg, "lvwVariables_Click");
                // SQR answers the dump before the step, so its cells are in once the step is.
                Click(dbg, "btnStep_Click");
                Assert.True(WaitFor(() => Status(dbg) == "SQR paused" && !next.Text.StartsWith("DO"), 5000));
                // A field with one occurrence gets a plain column with no index, and an array
                // never assigned gives no rows.
                Assert.Equal(new[] { "Element", "CODE" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(0, grid.Rows.Count);

                // The viewer only hides on close, like the search window.
                viewer.Close();
                Assert.False(viewer.Visible);
                Assert.False(viewer.IsDisposed);
                EndSession(dbg);
            }
        }

        // The code alerts of the parsed program; the toolbar button is enabled because
        // there are some, and the window hides on close.
        [Fact]
        public void CodeAlertsListWhatTheParserFound()
        {
            using (frmMain main = DebugPanel(WriteFile(_dir, "prog.sqr", PROGRAM), _dir, _dir))
            {
                frmDebug dbg = StartSession(main);
                // The button is enabled only because the parsed program has alerts.
                Assert.True(((ToolStripButton)Field(dbg, "btnCodeAlerts")).Enabled);
                Click(dbg, "btnCodeAlerts_Click");
                frmCodeAlerts alerts = Application.OpenForms.OfType<frmCodeAlerts>().Single();
                Assert.True(alerts.Visible);
                string text = ((RichTextBox)Field(alerts, "rtbAlerts")).Text;
                // Variables local to a procedure are listed with the procedure's name.
                Assert.Contains("#once  (procedure sub)", text);
                Assert.Contains("$p  (procedure sub)", text);
                int defineLine = PROGRAM.Replace("\r\n", "\n").Split('\n').ToList().FindIndex(l => l.StartsWith("#define"));
                Assert.Contains("{LIMIT}  (line " + (defineLine + 1) + ", sub)", text);
                Assert.Contains("'Y' and 'y'", text);
                // $name is assigned, passed and displayed, so it gets no alert.
                Assert.DoesNotContain("$name  (", text);

                // Closing hides the window, and the toolbar button shows the same instance again.
                alerts.Close();
                Assert.False(alerts.Visible);
                Click(dbg, "btnCodeAlerts_Click");
                Assert.True(alerts.Visible);
                EndSession(dbg);
            }
        }

        // The structure chart from BEGIN-PROGRAM; dragging a box moves it and colours its
        // caller and callee (a heading is called by a procedure that prints).
        [Fact]
        public void TheStructureChartColoursTheCallersAndCalleesOfADraggedBox()
        {
            using (frmMain main = DebugPanel(WriteFile(_dir, "prog.sqr", PROGRAM), _dir, _dir))
            {
                frmDebug dbg = StartSession(main);
                Click(dbg, "btnChart_Click");
                frmStructureChart chart = Application.OpenForms.OfType<frmStructureChart>().Single();
                Pump(200);
                // Nodes are keyed by their upper-cased text, so the lookups below do not depend on
                // the case used in the source.
                Dictionary<string, ChartNode> nodes = chart.Controls.OfType<ChartNode>().ToDictionary(n => n.Text.ToUpper());
                Assert.Equal(new[] { "BEGIN-HEADING", "BEGIN-PROGRAM", "SUB" }, nodes.Keys.OrderBy(k => k));
                // Levels follow the calls: BEGIN-PROGRAM is 0, SUB is 1 and the heading is 2. SUB
                // is drawn below its caller.
                Assert.Equal(0, nodes["BEGIN-PROGRAM"].Level);
                Assert.Equal(1, nodes["SUB"].Level);
                Assert.Equal(2, nodes["BEGIN-HEADING"].Level);
                Assert.True(nodes["SUB"].Top > nodes["BEGIN-PROGRAM"].Bottom);

                ChartNode sub = nodes["SUB"];
                int left = sub.Left;
                // Pressing at (5,5) and moving to (45,5) drags the node 40 pixels right, so Left
                // grows by 40.
                Call(sub, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Call(sub, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 45, 5, 0));
                // While a box is dragged, it and its caller and callee turn yellow; here that
                // means all three nodes.
                Assert.True(WaitFor(() => nodes.Values.All(n => n.BackColor == System.Drawing.Color.Yellow), 2000));
                Assert.Equal(left + 40, sub.Left);
                Call(sub, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 45, 5, 0));
                // After the button is released, all three nodes show LightYellow.
                Assert.True(WaitFor(() => nodes.Values.All(n => n.BackColor == System.Drawing.Color.LightYellow), 2000));
                EndSession(dbg);
            }
        }

        // A pane's detach icon moves it into its own window; closing that window, or
        // unchecking the pane in the View menu, puts it back.
        [Fact]
        public void ADetachedPaneGoesBackWhenItsWindowCloses()
        {
            using (frmMain main = DebugPanel(WriteFile(_dir, "prog.sqr", PROGRAM), _dir, _dir))
            {
                frmDebug dbg = StartSession(main);
                GroupBox log = (GroupBox)Field(dbg, "groupLog");
                Control detach = (Control)Field(dbg, "picDetachLog");
                // The pane's original parent, which it must return to after being detached.
                Control home = log.Parent;

                // Detaching moves the GroupBox itself into a frmDetachedPane titled with the
                // pane's caption and hides the detach icon.
                Click(dbg, "picDetachLog_Click");
                frmDetachedPane window = Application.OpenForms.OfType<frmDetachedPane>().Single();
                Assert.Same(window, log.Parent);
                Assert.Equal("SQR Log", window.Text);
                Assert.False(detach.Visible);

                // Closing the window puts the pane back under its original parent with its
                // caption, shows the icon again and leaves no detached window open.
                window.Close();
                Pump(100);
                Assert.Same(home, log.Parent);
                Assert.Equal("SQR Log", log.Text);
                Assert.True(detach.Visible);
                Assert.Empty(Application.OpenForms.OfType<frmDetachedPane>());

                // The pane is detached again; unchecking its View menu item also returns it and
                // closes the window.
                Click(dbg, "picDetachLog_Click");
                ((ToolStripMenuItem)Field(dbg, "sQRLogToolStripMenuItem")).Checked = false;
                Pump(100);
                Assert.Same(home, log.Parent);
                Assert.Empty(Application.OpenForms.OfType<frmDetachedPane>());
                ((ToolStripMenuItem)Field(dbg, "sQRLogToolStripMenuItem")).Checked = true;
                EndSession(dbg);
            }
        }

        // The wizard's "Run Tutorial" sets the panel up to debug tutorial.sqr, which runs
        // through to its end.
        [Fact]
        public void TheTutorialFromTheWizardDebugsTutorialSqr()
        {
            using (frmMain main = DebugPanel("", _dir, _dir))
            {
                // Starts without debugging so the test can show that the tutorial switches the
                // panel to debug.
                main.radRunNoDebug.Checked = true;
                frmWizard wizard = new frmWizard(main);
                wizard.Show();
                Click(wizard, "btnTutorial_Click");
                frmTutorial tutorial = Application.OpenForms.OfType<frmTutorial>().Single();
                Assert.True(tutorial.Visible);
                // The tutorial program is taken from the application folder.
                Assert.Equal(Global.AppPath + "\\tutorial.sqr", main.txtProgram_Text);
                Assert.True(main.radRunDebug.Checked);
                tutorial.Close();

                frmDebug dbg = StartSession(main);
                RichTextBox log = (RichTextBox)Field(dbg, "rtbLog");
                // The whole run is inside Answer so any prompt is closed. It waits up to 10
                // seconds for both the end status and the tutorial's closing log line.
                MessageBoxes.Answer(() =>
                {
                    Click(dbg, "btnRun_Click");
                    Assert.True(WaitFor(() => Status(dbg) == "SQR has ended" && log.Text.Contains("The tutorial program has ended."), 10000));
                });
                Assert.Contains("Counter is 5", log.Text);
                EndSession(dbg);
            }
        }

        // Code alerts follow the Options: variables and #DEFINEs count for the main program or for
        // the #INCLUDE file they are in; with neither option there is no alert.
        [Fact]
        public void CodeAlertsHonourTheMainAndIncludeOptions()
        {
            // The include file holds $inconce, assigned once, and a #define inside an IF; the main
            // file holds $mainonce, so each option has something of its own to report.
            WriteFile(_dir, "inc.sqc", @"begin-procedure incproc
  let $inconce = 'b'
  if #count = 1
#define INCDEF 1
  end-if
end-procedure
");
            string program = WriteFile(_dir, "main.sqr", @"begin-program
  let $mainonce = 'a'
  let #count = 1
  do incproc
end-program
#include 'inc.sqc'
");
            using (frmMain main = DebugPanel(program, _dir, _dir))
            using (frmCodeAlerts alerts = new frmCodeAlerts())
            {
                // Parses the program without a debug session, giving the variables, procedures and
                // calls the alert builder needs.
                TargetProgram target = Forms.Build(main, _dir);
                // Each call sets both options, then rebuilds the alerts in the same form; the
                // returned flag must agree with whether the text is empty.
                Func<string, string, string> build = (mainOption, includeOption) =>
                {
                    RegistrySettings.CodeAlertsMain = mainOption;
                    RegistrySettings.CodeAlertsIncl = includeOption;
                    bool any = alerts.BuildCodeAlerts(target.Variables, target.Procedures, target.OneCharConstantsFound, target.SubVars, "Courier New");
                    string text = ((RichTextBox)Field(alerts, "rtbAlerts")).Text;
                    Assert.Equal(text.Length > 0, any);
                    return text;
                };

                string mainOnly = build("Y", "N");
                Assert.Contains("$mainonce", mainOnly);
                Assert.DoesNotContain("$inconce", mainOnly);
                Assert.DoesNotContain("INCDEF", mainOnly);

                string includeOnly = build("N", "Y");
                Assert.DoesNotContain("$mainonce", includeOnly);
                Assert.Contains("$inconce", includeOnly);
                Assert.Contains("{INCDEF}", includeOnly);

                // With both options off there is no text, and BuildCodeAlerts returns false.
                Assert.Equal("", build("N", "N"));
            }
        }

        // A program without BEGIN-PROGRAM or BEGIN-REPORT gets the chart's message instead of boxes.
        [Fact]
        public void AChartWithoutBeginProgramShowsTheCodesMessage()
        {
            // Only a procedure, with no BEGIN-PROGRAM or BEGIN-REPORT for the chart to start from.
            string program = WriteFile(_dir, "noprog.sqr", @"begin-procedure lonely
  display 'x'
end-procedure
");
            using (frmMain main = DebugPanel(program, _dir, _dir))
            {
                TargetProgram target = Forms.Build(main, _dir);
                using (frmStructureChart chart = new frmStructureChart(program, target.Procedures, target.ProcedureCalls))
                {
                    chart.Show();
                    // The chart shows a single node that holds the message, and the node has a
                    // real size.
                    ChartNode node = chart.Controls.OfType<ChartNode>().Single();
                    Assert.StartsWith("Did not find BEGIN-PROGRAM or BEGIN-REPORT", node.Text);
                    Assert.True(node.Width > 0 && node.Height > 0);
                }
            }
        }
    }
}
