/*
 * Runs the debugger window for one SQR run. Start writes the program text from GetExecSource, a
 * limits file and an empty debugger-to-SQR command file, launches the SQR process, and creates
 * watchers for its log and error files. It then starts a MsgWatcherDispatcher on the
 * SQR-to-debugger file. Commands go to SQR as short text lines through SendMessageToSQR. What SQR
 * reports is handled by public methods such as HandshakeReceived, PositionAfterStep, ShowHistory,
 * ShowVariable, AccumulateProfilerResults and SQREnded. Stepping controls stay disabled until the
 * handshake. Closing the form stops SQR, stops the watchers, deletes temporary files and shows the
 * main form again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace SQRDebug
{
    /// <summary>
    /// Debugger window for a single target program run. The form owns the SQR child process, the
    /// write side of the command file and the helper forms it creates, and releases them in
    /// frmDebug_FormClosing.
    /// </summary>
    public class frmDebug : System.Windows.Forms.Form
    {
        #region class variables

        /// <summary>
        /// Container for the timers and image lists created with it; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ToolStripMenuItem mnuFile;
        private Panel panelFormBackground;
        private GroupBox groupMap;
        private Panel panelForBorder1;
        private GroupBox groupVariables;
        private Panel panelForBorder2;
        private SplitContainer splitCodeLog;
        private GroupBox groupCode;
        private GroupBox groupLog;
        private GroupBox groupHistory;
        private GroupBox groupPrev;
        private GroupBox groupNext;
        private GroupBox groupProfiler;
        public TreeView tvwMap;
        private ListView lvwVariables;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        /// <summary>
        /// Column last clicked in the variables list, or -1 when none. A second click on the same
        /// column reverses the sort and resets this to -1.
        /// </summary>
        private int _listviewColumnClicked = -1;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton printToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton copyToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnHelp;
        private ToolStripButton btnStepOver;
        private ToolStripButton btnStep;
        private ToolStripButton btnGo;
        private ToolStripButton btnRun;
        private ToolStripButton btnRerun;
        private ToolStripButton btnEnd;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton btnCodeAlerts;
        private ToolStripButton btnChart;
        private ToolStripComboBox cboFontName;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel lblSeparator;
        private ToolStripComboBox cboFontSize;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel lblSeparator2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton btnPause;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem mnuDebug;
        private ToolStripMenuItem mnuHelp;
        public RichTextBox rtbLog;
        public RichTextBox rtbHistory;
        public RichTextBox rtbPrev;
        public RichTextBox rtbNext;
        /// <summary>
        /// Source lines of the previous and next statements, -1 until SQR first reports them. The
        /// Prev and Next panes' click handlers highlight these lines.
        /// </summary>
        private int _prevStatementLineNo = -1;
        private int _nextStatementLineNo = -1;
        private System.Windows.Forms.Timer timerAutoStep;
        private ToolStripSplitButton btnAutoStep;
        private ToolStripMenuItem btnAutoStepSpeedVerySlow;
        private ToolStripMenuItem btnAutoStepSpeedSlow;
        private ToolStripMenuItem btnAutoStepSpeedMedium;
        private ToolStripMenuItem btnAutoStepSpeedFast;
        private ToolStripMenuItem btnAutoStepSpeedVeryFast;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btnCommit;
        private ToolStripSeparator toolStripSeparator7;
        /// <summary>
        /// Controls of the inline variable popup. In this class the popup is hidden by sending it
        /// behind the panes, not by changing Visible.
        /// </summary>
        public TextBox pnlVarTxtValue;
        public Label pnlVarLblName;
        public MenuStrip menuStrip1;
        public ToolStrip toolStrip1;
        public FlowLayoutPanel pnlVarPopup;
        public Label pnlVarLblMore;
        public Label pnlVarLblSpacer;
        public ImageList imlShadows;
        public System.Windows.Forms.Timer timerPopup;

        // Class variables that represent other processes/windows
        private frmMain _mainForm;
        private frmErrors _frmErrors;
        private frmCodeAlerts _frmCodeAlerts;
        private frmArray _frmArray;
        private frmSearch _frmSearch;
        private frmStructureChart _frmStructureChart;
        /// <summary>
        /// Per-run settings shared with other code: file paths, breakpoints, watches and the Rerun
        /// and RetryParse flags set before the form closes.
        /// </summary>
        private SQRRuntimeEnvironment _runtime;
        private TargetProgram _targetProgram;
        private SQRLogWatcher _logWatcher;
        private SQRErrorWatcher _errorWatcher;
        private MsgWatcherDispatcher _msgDispatcher;

        // Class variables that have to do with the SQR program
        private Process _SQRProcess;
        /// <summary>
        /// Write end of the debugger-to-SQR command file. Start opens it with FileShare.ReadWrite,
        /// so SQR can open the same file while it stays open here. It is null when no target was
        /// built and after closing.
        /// </summary>
        private FileStream _fsCommFileD2S;
        /// <summary>
        /// Set when SQR first answers. Until then SQREnded treats an exit as a start-up failure and
        /// spells out SQR's return code.
        /// </summary>
        private bool _handshakeReceived;
        /// <summary>
        /// False when Start is given an unbuilt target. In that case no process, files or watchers
        /// exist, and closing skips their teardown.
        /// </summary>
        private bool _targetBuilt;
        /// <summary>
        /// True from the handshake until SQREnded. Arrays can be opened from the variables list
        /// only while it holds.
        /// </summary>
        private bool _SQRRunning;
        /// <summary>
        /// Report files to open after the run; empty when the main form's viewer option is off.
        /// </summary>
        private string _PDFPathName = "";
        private string _HTMLPathName = "";

        // Misc class variables
        private ToolStripMenuItem stepToolStripMenuItem;
        private ToolStripMenuItem stepOverToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toggleBreakpointToolStripMenuItem;
        private ToolStripMenuItem clearAllBreakpointsToolStripMenuItem;
        private ToolStripMenuItem clearAllVariableWatchesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem commitToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem autoStepToolStripMenuItem;
        private ToolStripMenuItem goToolStripMenuItem;
        private ToolStripMenuItem runToolStripMenuItem;
        private ToolStripMenuItem pauseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem rerunToolStripMenuItem;
        private ToolStripMenuItem endToolStripMenuItem;
        public ImageList imlVarList;
        private DebugPane _debugPaneMap;
        private DebugPane _debugPaneVariables;
        private DebugPane _debugPaneLog;
        private DebugPane _debugPaneHistory;
        private DebugPane _debugPanePrev;
        private DebugPane _debugPaneNext;
        private DebugPane _debugPaneProfiler;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripMenuItem indexToolStripMenuItem;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem SQRErrorsToolStripMenuItem;
        private ToolStripMenuItem codeAlertsToolStripMenuItem;
        private ListView lvwProfiler;
        private ColumnHeader prfColHeader1;
        private ColumnHeader prfColHeader2;
        private ColumnHeader prfColHeader3;
        private ColumnHeader prfColHeader4;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private Label lblStatus;
        private ToolStripMenuItem copyToolStripMenuItem;
        private SaveFileDialog dlgSaveFile;
        private ToolStripMenuItem saveCodeAsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private PrintDialog dlgPrint;
        private ImageList imageList1;
        public ctlCodeBox ctlCode;
        private Panel panelForBorder3;
        private Button btnStartStop;
        /// <summary>
        /// Scratch state for checkNode during one PositionAfterStep. _currNearestNode remembers the
        /// last selected map node, so the tree is not reselected on every step.
        /// </summary>
        private int _nearestNodeDistance;
        private TreeNode _nearestNode;
        private TreeNode _currNearestNode;
        private ToolStripMenuItem registerToolStripMenuItem;
        private ToolStripButton findToolStripButton;
        private ToolStripMenuItem findToolStripMenuItem;
        private ToolStripMenuItem hiddenStepToolStripMenuItem;
        private ToolStripMenuItem hIDDENStepOverToolStripMenuItem;
        private System.Windows.Forms.Timer timerLogWatcher;
        private ToolStripLabel lblSeparator3;
        private ToolStripSeparator toolStripSeparator13;

        private PictureBox picDetachHistory;
        private PictureBox picDetachPrev;
        private PictureBox picDetachNext;
        private PictureBox picDetachMap;
        private PictureBox picDetachVariables;
        private PictureBox picDetachLog;
        private PictureBox picDetachProfiler;
        public SplitContainer splitLeftRest;
        public SplitContainer splitMapVariables;
        public SplitContainer splitMiddleRight;
        public SplitContainer splitRightColumn;
        public SplitContainer splitHistoryPrev;
        public SplitContainer splitNextProfiler;
        private ToolStripMenuItem debuggerPanelHelpToolStripMenuItem;
        private ToolStripMenuItem structureChartToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem programMapToolStripMenuItem;
        private ToolStripMenuItem variablesToolStripMenuItem;
        private ToolStripMenuItem sQRLogToolStripMenuItem;
        private ToolStripMenuItem last100StatementsToolStripMenuItem;
        private ToolStripMenuItem previousStatementToolStripMenuItem;
        private ToolStripMenuItem nextStatementToolStripMenuItem;
        private ToolStripMenuItem profilerToolStripMenuItem;

        private PictureBox picCloseMap;
        private PictureBox picCloseVariables;
        private PictureBox picCloseLog;
        private PictureBox picCloseHistory;
        private PictureBox picClosePrev;
        private PictureBox picCloseNext;
        private PictureBox picCloseProfiler;
        private ToolStripMenuItem troubleshootingToolStripMenuItem;
        /// <summary>
        /// True while the profiler is on; only btnStartStop_Click changes it.
        /// </summary>
        private bool _profilerOn;
        /// <summary>
        /// Sequence numbers attached to the last Previous and Next value requests. ShowVariable
        /// ignores replies that carry any other number.
        /// </summary>
        private int _prevStatementSequence;
        private int _nextStatementSequence;
        /// <summary>
        /// Last number handed out by GetNextSequenceNumber, which cycles from 1 to 9.
        /// </summary>
        private int _currSequence;
        private VariablePopupManager _variablePopupManager;
        /// <summary>
        /// Time profiler results were last shown, used to limit redisplay to once every two
        /// seconds.
        /// </summary>
        private DateTime _prevDisplayOfProfilerResults = DateTime.Now;

        /// <summary>
        /// Text and line numbers of the last 100 executed statements. The two queues are kept in
        /// step, so row i of the history pane maps to entry i of the line queue.
        /// </summary>
        private Queue<string> _historyQueue;
        private Queue<int> _historyLinesQueue;

        /// <summary>
        /// Code pane font; setFont derives a smaller size for the other panes.
        /// </summary>
        private string _fontName;
        private int _fontSize;

        private bool _autostepping;
        /// <summary>
        /// Auto-step speed from 1 (very slow) to 5 (very fast), read from and saved to the
        /// registry.
        /// </summary>
        private int _autoStepSpeed;

        /// <summary>
        /// Sum of every elapsed time the profiler has reported; the percentages in the profiler
        /// pane are relative to it.
        /// </summary>
        private int _totalElapsedTime;

        /// <summary>
        /// Write times of the report files before SQR starts. A report is opened at the end only if
        /// its time has moved past these.
        /// </summary>
        private DateTime _existingPDFWriteTime;
        private DateTime _existingHTMLWriteTime;

        /// <summary>
        /// Last mouse-down position in this form's client coordinates, where the popup for a 'G'
        /// reply is placed.
        /// </summary>
        private int _mouseX;
        private int _mouseY;

        /// <summary>
        /// Set when the form starts closing, so SQREnded skips its end-of-run message box and
        /// report launch.
        /// </summary>
        private bool _userCancelledForm;

        /// <summary>
        /// True while selectNearestNode changes the map selection, so tvwMap_AfterSelect does not
        /// move the code pane.
        /// </summary>
        private bool _suppressCodeHighlight;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the menus, toolbar, split-container layout and pane controls, and wires their
        /// events. The form starts minimized. Step, Step Over, Auto-Step, Go, Run and the profiler
        /// Start button start disabled until HandshakeReceived enables them; Pause waits for a
        /// running command. Two hidden Debug menu items give F11 and F10 the same handlers as Step
        /// and Step Over.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDebug));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCodeAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.SQRErrorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.codeAlertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.structureChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.programMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.variablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sQRLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.last100StatementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profilerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.stepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepOverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toggleBreakpointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllBreakpointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllVariableWatchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.commitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.autoStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.rerunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hiddenStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hIDDENStepOverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debuggerPanelHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.troubleshootingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.findToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cboFontName = new System.Windows.Forms.ToolStripComboBox();
            this.cboFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lblSeparator = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnStep = new System.Windows.Forms.ToolStripButton();
            this.btnStepOver = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.lblSeparator3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAutoStep = new System.Windows.Forms.ToolStripSplitButton();
            this.btnAutoStepSpeedVerySlow = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAutoStepSpeedSlow = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAutoStepSpeedMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAutoStepSpeedFast = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAutoStepSpeedVeryFast = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGo = new System.Windows.Forms.ToolStripButton();
            this.btnRun = new System.Windows.Forms.ToolStripButton();
            this.btnPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRerun = new System.Windows.Forms.ToolStripButton();
            this.btnEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCommit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.lblSeparator2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCodeAlerts = new System.Windows.Forms.ToolStripButton();
            this.btnChart = new System.Windows.Forms.ToolStripButton();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.panelFormBackground = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlVarPopup = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlVarLblName = new System.Windows.Forms.Label();
            this.pnlVarTxtValue = new System.Windows.Forms.TextBox();
            this.pnlVarLblSpacer = new System.Windows.Forms.Label();
            this.pnlVarLblMore = new System.Windows.Forms.Label();
            this.splitLeftRest = new System.Windows.Forms.SplitContainer();
            this.splitMapVariables = new System.Windows.Forms.SplitContainer();
            this.groupMap = new System.Windows.Forms.GroupBox();
            this.picCloseMap = new System.Windows.Forms.PictureBox();
            this.picDetachMap = new System.Windows.Forms.PictureBox();
            this.panelForBorder1 = new System.Windows.Forms.Panel();
            this.tvwMap = new System.Windows.Forms.TreeView();
            this.groupVariables = new System.Windows.Forms.GroupBox();
            this.picCloseVariables = new System.Windows.Forms.PictureBox();
            this.picDetachVariables = new System.Windows.Forms.PictureBox();
            this.panelForBorder2 = new System.Windows.Forms.Panel();
            this.lvwVariables = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imlVarList = new System.Windows.Forms.ImageList(this.components);
            this.splitMiddleRight = new System.Windows.Forms.SplitContainer();
            this.splitCodeLog = new System.Windows.Forms.SplitContainer();
            this.groupCode = new System.Windows.Forms.GroupBox();
            this.ctlCode = new SQRDebug.ctlCodeBox();
            this.groupLog = new System.Windows.Forms.GroupBox();
            this.picCloseLog = new System.Windows.Forms.PictureBox();
            this.picDetachLog = new System.Windows.Forms.PictureBox();
            this.rtbLog = new System.Windows.Forms.RichTextBox();
            this.splitRightColumn = new System.Windows.Forms.SplitContainer();
            this.splitHistoryPrev = new System.Windows.Forms.SplitContainer();
            this.groupHistory = new System.Windows.Forms.GroupBox();
            this.picCloseHistory = new System.Windows.Forms.PictureBox();
            this.picDetachHistory = new System.Windows.Forms.PictureBox();
            this.rtbHistory = new System.Windows.Forms.RichTextBox();
            this.groupPrev = new System.Windows.Forms.GroupBox();
            this.picClosePrev = new System.Windows.Forms.PictureBox();
            this.picDetachPrev = new System.Windows.Forms.PictureBox();
            this.rtbPrev = new System.Windows.Forms.RichTextBox();
            this.splitNextProfiler = new System.Windows.Forms.SplitContainer();
            this.groupNext = new System.Windows.Forms.GroupBox();
            this.picCloseNext = new System.Windows.Forms.PictureBox();
            this.picDetachNext = new System.Windows.Forms.PictureBox();
            this.rtbNext = new System.Windows.Forms.RichTextBox();
            this.groupProfiler = new System.Windows.Forms.GroupBox();
            this.picCloseProfiler = new System.Windows.Forms.PictureBox();
            this.picDetachProfiler = new System.Windows.Forms.PictureBox();
            this.panelForBorder3 = new System.Windows.Forms.Panel();
            this.btnStartStop = new System.Windows.Forms.Button();
            this.lvwProfiler = new System.Windows.Forms.ListView();
            this.prfColHeader1 = new System.Windows.Forms.ColumnHeader();
            this.prfColHeader2 = new System.Windows.Forms.ColumnHeader();
            this.prfColHeader3 = new System.Windows.Forms.ColumnHeader();
            this.prfColHeader4 = new System.Windows.Forms.ColumnHeader();
            this.timerAutoStep = new System.Windows.Forms.Timer(this.components);
            this.imlShadows = new System.Windows.Forms.ImageList(this.components);
            this.timerPopup = new System.Windows.Forms.Timer(this.components);
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timerLogWatcher = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelFormBackground.SuspendLayout();
            this.pnlVarPopup.SuspendLayout();
            this.splitLeftRest.Panel1.SuspendLayout();
            this.splitLeftRest.Panel2.SuspendLayout();
            this.splitLeftRest.SuspendLayout();
            this.splitMapVariables.Panel1.SuspendLayout();
            this.splitMapVariables.Panel2.SuspendLayout();
            this.splitMapVariables.SuspendLayout();
            this.groupMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachMap)).BeginInit();
            this.panelForBorder1.SuspendLayout();
            this.groupVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachVariables)).BeginInit();
            this.panelForBorder2.SuspendLayout();
            this.splitMiddleRight.Panel1.SuspendLayout();
            this.splitMiddleRight.Panel2.SuspendLayout();
            this.splitMiddleRight.SuspendLayout();
            this.splitCodeLog.Panel1.SuspendLayout();
            this.splitCodeLog.Panel2.SuspendLayout();
            this.splitCodeLog.SuspendLayout();
            this.groupCode.SuspendLayout();
            this.groupLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachLog)).BeginInit();
            this.splitRightColumn.Panel1.SuspendLayout();
            this.splitRightColumn.Panel2.SuspendLayout();
            this.splitRightColumn.SuspendLayout();
            this.splitHistoryPrev.Panel1.SuspendLayout();
            this.splitHistoryPrev.Panel2.SuspendLayout();
            this.splitHistoryPrev.SuspendLayout();
            this.groupHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachHistory)).BeginInit();
            this.groupPrev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClosePrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachPrev)).BeginInit();
            this.splitNextProfiler.Panel1.SuspendLayout();
            this.splitNextProfiler.Panel2.SuspendLayout();
            this.splitNextProfiler.SuspendLayout();
            this.groupNext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachNext)).BeginInit();
            this.groupProfiler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseProfiler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachProfiler)).BeginInit();
            this.panelForBorder3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuEdit,
            this.mnuDebug,
            this.toolsToolStripMenuItem,
            this.mnuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1249, 24);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveCodeAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "&File";
            // 
            // saveCodeAsToolStripMenuItem
            // 
            this.saveCodeAsToolStripMenuItem.Name = "saveCodeAsToolStripMenuItem";
            this.saveCodeAsToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.saveCodeAsToolStripMenuItem.Text = "Save Code &As...";
            this.saveCodeAsToolStripMenuItem.Click += new System.EventHandler(this.saveCodeAsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SQRErrorsToolStripMenuItem,
            this.codeAlertsToolStripMenuItem,
            this.structureChartToolStripMenuItem,
            this.toolStripSeparator14,
            this.programMapToolStripMenuItem,
            this.variablesToolStripMenuItem,
            this.sQRLogToolStripMenuItem,
            this.last100StatementsToolStripMenuItem,
            this.previousStatementToolStripMenuItem,
            this.nextStatementToolStripMenuItem,
            this.profilerToolStripMenuItem});
            this.mnuView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(41, 20);
            this.mnuView.Text = "&View";
            // 
            // SQRErrorsToolStripMenuItem
            // 
            this.SQRErrorsToolStripMenuItem.Enabled = false;
            this.SQRErrorsToolStripMenuItem.Name = "SQRErrorsToolStripMenuItem";
            this.SQRErrorsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.SQRErrorsToolStripMenuItem.Text = "SQR &Errors";
            this.SQRErrorsToolStripMenuItem.Click += new System.EventHandler(this.sQRErrorsToolStripMenuItem_Click);
            // 
            // codeAlertsToolStripMenuItem
            // 
            this.codeAlertsToolStripMenuItem.Enabled = false;
            this.codeAlertsToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_codebug;
            this.codeAlertsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.codeAlertsToolStripMenuItem.Name = "codeAlertsToolStripMenuItem";
            this.codeAlertsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.codeAlertsToolStripMenuItem.Text = "&Code Alerts";
            this.codeAlertsToolStripMenuItem.Click += new System.EventHandler(this.codeAlertsToolStripMenuItem_Click);
            // 
            // structureChartToolStripMenuItem
            // 
            this.structureChartToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_chart;
            this.structureChartToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.structureChartToolStripMenuItem.Name = "structureChartToolStripMenuItem";
            this.structureChartToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.structureChartToolStripMenuItem.Text = "Structure Chart";
            this.structureChartToolStripMenuItem.Click += new System.EventHandler(this.structureChartToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(181, 6);
            // 
            // programMapToolStripMenuItem
            // 
            this.programMapToolStripMenuItem.Checked = true;
            this.programMapToolStripMenuItem.CheckOnClick = true;
            this.programMapToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.programMapToolStripMenuItem.Name = "programMapToolStripMenuItem";
            this.programMapToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.programMapToolStripMenuItem.Text = "Program Map";
            this.programMapToolStripMenuItem.CheckedChanged += new System.EventHandler(this.programMapToolStripMenuItem_CheckedChanged);
            // 
            // variablesToolStripMenuItem
            // 
            this.variablesToolStripMenuItem.Checked = true;
            this.variablesToolStripMenuItem.CheckOnClick = true;
            this.variablesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.variablesToolStripMenuItem.Name = "variablesToolStripMenuItem";
            this.variablesToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.variablesToolStripMenuItem.Text = "Variables";
            this.variablesToolStripMenuItem.CheckedChanged += new System.EventHandler(this.variablesToolStripMenuItem_CheckedChanged);
            // 
            // sQRLogToolStripMenuItem
            // 
            this.sQRLogToolStripMenuItem.Checked = true;
            this.sQRLogToolStripMenuItem.CheckOnClick = true;
            this.sQRLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sQRLogToolStripMenuItem.Name = "sQRLogToolStripMenuItem";
            this.sQRLogToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.sQRLogToolStripMenuItem.Text = "SQR Log";
            this.sQRLogToolStripMenuItem.CheckedChanged += new System.EventHandler(this.sQRLogToolStripMenuItem_CheckedChanged);
            // 
            // last100StatementsToolStripMenuItem
            // 
            this.last100StatementsToolStripMenuItem.Checked = true;
            this.last100StatementsToolStripMenuItem.CheckOnClick = true;
            this.last100StatementsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.last100StatementsToolStripMenuItem.Name = "last100StatementsToolStripMenuItem";
            this.last100StatementsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.last100StatementsToolStripMenuItem.Text = "Last 100 Statements";
            this.last100StatementsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.last100StatementsToolStripMenuItem_CheckedChanged);
            // 
            // previousStatementToolStripMenuItem
            // 
            this.previousStatementToolStripMenuItem.Checked = true;
            this.previousStatementToolStripMenuItem.CheckOnClick = true;
            this.previousStatementToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.previousStatementToolStripMenuItem.Name = "previousStatementToolStripMenuItem";
            this.previousStatementToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.previousStatementToolStripMenuItem.Text = "Previous Statement";
            this.previousStatementToolStripMenuItem.CheckedChanged += new System.EventHandler(this.previousStatementToolStripMenuItem_CheckedChanged);
            // 
            // nextStatementToolStripMenuItem
            // 
            this.nextStatementToolStripMenuItem.Checked = true;
            this.nextStatementToolStripMenuItem.CheckOnClick = true;
            this.nextStatementToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.nextStatementToolStripMenuItem.Name = "nextStatementToolStripMenuItem";
            this.nextStatementToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.nextStatementToolStripMenuItem.Text = "Next Statement";
            this.nextStatementToolStripMenuItem.CheckedChanged += new System.EventHandler(this.nextStatementToolStripMenuItem_CheckedChanged);
            // 
            // profilerToolStripMenuItem
            // 
            this.profilerToolStripMenuItem.Checked = true;
            this.profilerToolStripMenuItem.CheckOnClick = true;
            this.profilerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.profilerToolStripMenuItem.Name = "profilerToolStripMenuItem";
            this.profilerToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.profilerToolStripMenuItem.Text = "Profiler";
            this.profilerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.profilerToolStripMenuItem_CheckedChanged);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.findToolStripMenuItem});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(37, 20);
            this.mnuEdit.Text = "&Edit";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.findToolStripMenuItem.Text = "&Find...";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // mnuDebug
            // 
            this.mnuDebug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stepToolStripMenuItem,
            this.stepOverToolStripMenuItem,
            this.toolStripSeparator8,
            this.toggleBreakpointToolStripMenuItem,
            this.clearAllBreakpointsToolStripMenuItem,
            this.clearAllVariableWatchesToolStripMenuItem,
            this.toolStripSeparator9,
            this.commitToolStripMenuItem,
            this.toolStripSeparator10,
            this.autoStepToolStripMenuItem,
            this.goToolStripMenuItem,
            this.runToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.toolStripSeparator11,
            this.rerunToolStripMenuItem,
            this.endToolStripMenuItem,
            this.hiddenStepToolStripMenuItem,
            this.hIDDENStepOverToolStripMenuItem});
            this.mnuDebug.Name = "mnuDebug";
            this.mnuDebug.Size = new System.Drawing.Size(50, 20);
            this.mnuDebug.Text = "&Debug";
            // 
            // stepToolStripMenuItem
            // 
            this.stepToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_step;
            this.stepToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stepToolStripMenuItem.Name = "stepToolStripMenuItem";
            this.stepToolStripMenuItem.ShortcutKeyDisplayString = "F8, F11";
            this.stepToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.stepToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.stepToolStripMenuItem.Text = "&Step";
            this.stepToolStripMenuItem.Click += new System.EventHandler(this.btnStep_Click);
            // 
            // stepOverToolStripMenuItem
            // 
            this.stepOverToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_stepover;
            this.stepOverToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stepOverToolStripMenuItem.Name = "stepOverToolStripMenuItem";
            this.stepOverToolStripMenuItem.ShortcutKeyDisplayString = "Shift+F8, F10";
            this.stepOverToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F8)));
            this.stepOverToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.stepOverToolStripMenuItem.Text = "Step &Over";
            this.stepOverToolStripMenuItem.Click += new System.EventHandler(this.btnStepOver_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(207, 6);
            // 
            // toggleBreakpointToolStripMenuItem
            // 
            this.toggleBreakpointToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.dot;
            this.toggleBreakpointToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toggleBreakpointToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.toggleBreakpointToolStripMenuItem.Name = "toggleBreakpointToolStripMenuItem";
            this.toggleBreakpointToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.toggleBreakpointToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.toggleBreakpointToolStripMenuItem.Text = "Toggle &Breakpoint";
            this.toggleBreakpointToolStripMenuItem.Click += new System.EventHandler(this.menuToggleBreakpoint_Click);
            // 
            // clearAllBreakpointsToolStripMenuItem
            // 
            this.clearAllBreakpointsToolStripMenuItem.Name = "clearAllBreakpointsToolStripMenuItem";
            this.clearAllBreakpointsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.clearAllBreakpointsToolStripMenuItem.Text = "Clear All Breakpoints";
            this.clearAllBreakpointsToolStripMenuItem.Click += new System.EventHandler(this.menuClearAllBreakpoints_Click);
            // 
            // clearAllVariableWatchesToolStripMenuItem
            // 
            this.clearAllVariableWatchesToolStripMenuItem.Name = "clearAllVariableWatchesToolStripMenuItem";
            this.clearAllVariableWatchesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.clearAllVariableWatchesToolStripMenuItem.Text = "Clear All Variable Watches";
            this.clearAllVariableWatchesToolStripMenuItem.Click += new System.EventHandler(this.menuClearAllVariableWatches_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(207, 6);
            // 
            // commitToolStripMenuItem
            // 
            this.commitToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_commit;
            this.commitToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.commitToolStripMenuItem.Name = "commitToolStripMenuItem";
            this.commitToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.commitToolStripMenuItem.Text = "Commit";
            this.commitToolStripMenuItem.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(207, 6);
            // 
            // autoStepToolStripMenuItem
            // 
            this.autoStepToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_autostep;
            this.autoStepToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.autoStepToolStripMenuItem.Name = "autoStepToolStripMenuItem";
            this.autoStepToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.autoStepToolStripMenuItem.Text = "Auto-Step";
            this.autoStepToolStripMenuItem.Click += new System.EventHandler(this.btnAutoStep_Click);
            // 
            // goToolStripMenuItem
            // 
            this.goToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_go;
            this.goToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.goToolStripMenuItem.Name = "goToolStripMenuItem";
            this.goToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.goToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.goToolStripMenuItem.Text = "&Go";
            this.goToolStripMenuItem.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // runToolStripMenuItem
            // 
            this.runToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_run;
            this.runToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.runToolStripMenuItem.Name = "runToolStripMenuItem";
            this.runToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.runToolStripMenuItem.Text = "&Run";
            this.runToolStripMenuItem.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // pauseToolStripMenuItem
            // 
            this.pauseToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_pause;
            this.pauseToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.pauseToolStripMenuItem.Text = "&Pause";
            this.pauseToolStripMenuItem.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(207, 6);
            // 
            // rerunToolStripMenuItem
            // 
            this.rerunToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_rerun;
            this.rerunToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rerunToolStripMenuItem.Name = "rerunToolStripMenuItem";
            this.rerunToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.rerunToolStripMenuItem.Text = "Rerun";
            this.rerunToolStripMenuItem.Click += new System.EventHandler(this.btnRerun_Click);
            // 
            // endToolStripMenuItem
            // 
            this.endToolStripMenuItem.Image = global::SQRDebug.Properties.Resources.btn_end;
            this.endToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.endToolStripMenuItem.Name = "endToolStripMenuItem";
            this.endToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.endToolStripMenuItem.Text = "End";
            this.endToolStripMenuItem.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // hiddenStepToolStripMenuItem
            // 
            this.hiddenStepToolStripMenuItem.Name = "hiddenStepToolStripMenuItem";
            this.hiddenStepToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.hiddenStepToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.hiddenStepToolStripMenuItem.Text = "HIDDEN:  Step";
            this.hiddenStepToolStripMenuItem.Visible = false;
            this.hiddenStepToolStripMenuItem.Click += new System.EventHandler(this.btnStep_Click);
            // 
            // hIDDENStepOverToolStripMenuItem
            // 
            this.hIDDENStepOverToolStripMenuItem.Name = "hIDDENStepOverToolStripMenuItem";
            this.hIDDENStepOverToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.hIDDENStepOverToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.hIDDENStepOverToolStripMenuItem.Text = "HIDDEN: Step Over";
            this.hIDDENStepOverToolStripMenuItem.Visible = false;
            this.hIDDENStepOverToolStripMenuItem.Click += new System.EventHandler(this.btnStepOver_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.optionsToolStripMenuItem.Text = "&Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.debuggerPanelHelpToolStripMenuItem,
            this.troubleshootingToolStripMenuItem,
            this.toolStripSeparator12,
            this.aboutToolStripMenuItem,
            this.registerToolStripMenuItem});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(40, 20);
            this.mnuHelp.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.contentsToolStripMenuItem.Text = "Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.indexToolStripMenuItem.Text = "Index";
            this.indexToolStripMenuItem.Click += new System.EventHandler(this.indexToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.searchToolStripMenuItem.Text = "Search";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // debuggerPanelHelpToolStripMenuItem
            // 
            this.debuggerPanelHelpToolStripMenuItem.Name = "debuggerPanelHelpToolStripMenuItem";
            this.debuggerPanelHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.debuggerPanelHelpToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.debuggerPanelHelpToolStripMenuItem.Text = "Debugger Panel Help";
            this.debuggerPanelHelpToolStripMenuItem.Click += new System.EventHandler(this.debuggerPanelHelpToolStripMenuItem_Click);
            // 
            // troubleshootingToolStripMenuItem
            // 
            this.troubleshootingToolStripMenuItem.Name = "troubleshootingToolStripMenuItem";
            this.troubleshootingToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.troubleshootingToolStripMenuItem.Text = "&Troubleshooting";
            this.troubleshootingToolStripMenuItem.Click += new System.EventHandler(this.troubleshootingToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(201, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.registerToolStripMenuItem.Text = "Register...";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.findToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.copyToolStripButton,
            this.toolStripSeparator1,
            this.cboFontName,
            this.cboFontSize,
            this.toolStripSeparator3,
            this.lblSeparator,
            this.toolStripSeparator2,
            this.btnStep,
            this.btnStepOver,
            this.toolStripSeparator13,
            this.lblSeparator3,
            this.toolStripSeparator5,
            this.btnAutoStep,
            this.btnGo,
            this.btnRun,
            this.btnPause,
            this.toolStripSeparator6,
            this.btnRerun,
            this.btnEnd,
            this.toolStripSeparator15,
            this.btnCommit,
            this.toolStripSeparator7,
            this.lblSeparator2,
            this.toolStripSeparator4,
            this.btnCodeAlerts,
            this.btnChart,
            this.btnHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1249, 25);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "&Save Code";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // findToolStripButton
            // 
            this.findToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.findToolStripButton.Image = global::SQRDebug.Properties.Resources.btn_find;
            this.findToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findToolStripButton.Name = "findToolStripButton";
            this.findToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.findToolStripButton.Text = "toolStripButton2";
            this.findToolStripButton.ToolTipText = "Find in Code";
            this.findToolStripButton.Click += new System.EventHandler(this.findToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "&Print";
            this.printToolStripButton.Visible = false;
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator.Visible = false;
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.copyToolStripButton.Text = "&Copy";
            this.copyToolStripButton.Visible = false;
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cboFontName
            // 
            this.cboFontName.Name = "cboFontName";
            this.cboFontName.Size = new System.Drawing.Size(147, 25);
            this.cboFontName.Sorted = true;
            this.cboFontName.TextChanged += new System.EventHandler(this.cboFontName_TextChanged);
            // 
            // cboFontSize
            // 
            this.cboFontSize.AutoSize = false;
            this.cboFontSize.DropDownHeight = 125;
            this.cboFontSize.DropDownWidth = 75;
            this.cboFontSize.IntegralHeight = false;
            this.cboFontSize.Items.AddRange(new object[] {
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "14"});
            this.cboFontSize.Name = "cboFontSize";
            this.cboFontSize.Size = new System.Drawing.Size(35, 21);
            this.cboFontSize.ToolTipText = "Font Size";
            this.cboFontSize.TextChanged += new System.EventHandler(this.cboFontSize_TextChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // lblSeparator
            // 
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(37, 22);
            this.lblSeparator.Text = "          ";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnStep
            // 
            this.btnStep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStep.Enabled = false;
            this.btnStep.Image = ((System.Drawing.Image)(resources.GetObject("btnStep.Image")));
            this.btnStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStep.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.btnStep.Name = "btnStep";
            this.btnStep.Size = new System.Drawing.Size(23, 22);
            this.btnStep.Text = "Step";
            this.btnStep.ToolTipText = "Step";
            this.btnStep.Click += new System.EventHandler(this.btnStep_Click);
            // 
            // btnStepOver
            // 
            this.btnStepOver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStepOver.Enabled = false;
            this.btnStepOver.Image = ((System.Drawing.Image)(resources.GetObject("btnStepOver.Image")));
            this.btnStepOver.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStepOver.Name = "btnStepOver";
            this.btnStepOver.Size = new System.Drawing.Size(23, 22);
            this.btnStepOver.Text = "Step Over";
            this.btnStepOver.ToolTipText = "Step Over";
            this.btnStepOver.Click += new System.EventHandler(this.btnStepOver_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // lblSeparator3
            // 
            this.lblSeparator3.Name = "lblSeparator3";
            this.lblSeparator3.Size = new System.Drawing.Size(10, 22);
            this.lblSeparator3.Text = " ";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAutoStep
            // 
            this.btnAutoStep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAutoStep.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAutoStepSpeedVerySlow,
            this.btnAutoStepSpeedSlow,
            this.btnAutoStepSpeedMedium,
            this.btnAutoStepSpeedFast,
            this.btnAutoStepSpeedVeryFast});
            this.btnAutoStep.Enabled = false;
            this.btnAutoStep.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoStep.Image")));
            this.btnAutoStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAutoStep.Name = "btnAutoStep";
            this.btnAutoStep.Size = new System.Drawing.Size(32, 22);
            this.btnAutoStep.Text = "Auto-Step";
            this.btnAutoStep.ButtonClick += new System.EventHandler(this.btnAutoStep_Click);
            // 
            // btnAutoStepSpeedVerySlow
            // 
            this.btnAutoStepSpeedVerySlow.Name = "btnAutoStepSpeedVerySlow";
            this.btnAutoStepSpeedVerySlow.Size = new System.Drawing.Size(132, 22);
            this.btnAutoStepSpeedVerySlow.Text = "Very Slow";
            this.btnAutoStepSpeedVerySlow.Click += new System.EventHandler(this.btnAutoStepSpeed_Click);
            // 
            // btnAutoStepSpeedSlow
            // 
            this.btnAutoStepSpeedSlow.Name = "btnAutoStepSpeedSlow";
            this.btnAutoStepSpeedSlow.Size = new System.Drawing.Size(132, 22);
            this.btnAutoStepSpeedSlow.Text = "Slow";
            this.btnAutoStepSpeedSlow.Click += new System.EventHandler(this.btnAutoStepSpeed_Click);
            // 
            // btnAutoStepSpeedMedium
            // 
            this.btnAutoStepSpeedMedium.Name = "btnAutoStepSpeedMedium";
            this.btnAutoStepSpeedMedium.Size = new System.Drawing.Size(132, 22);
            this.btnAutoStepSpeedMedium.Text = "Medium";
            this.btnAutoStepSpeedMedium.Click += new System.EventHandler(this.btnAutoStepSpeed_Click);
            // 
            // btnAutoStepSpeedFast
            // 
            this.btnAutoStepSpeedFast.Name = "btnAutoStepSpeedFast";
            this.btnAutoStepSpeedFast.Size = new System.Drawing.Size(132, 22);
            this.btnAutoStepSpeedFast.Text = "Fast";
            this.btnAutoStepSpeedFast.Click += new System.EventHandler(this.btnAutoStepSpeed_Click);
            // 
            // btnAutoStepSpeedVeryFast
            // 
            this.btnAutoStepSpeedVeryFast.Name = "btnAutoStepSpeedVeryFast";
            this.btnAutoStepSpeedVeryFast.Size = new System.Drawing.Size(132, 22);
            this.btnAutoStepSpeedVeryFast.Text = "Very Fast";
            this.btnAutoStepSpeedVeryFast.Click += new System.EventHandler(this.btnAutoStepSpeed_Click);
            // 
            // btnGo
            // 
            this.btnGo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGo.Enabled = false;
            this.btnGo.Image = ((System.Drawing.Image)(resources.GetObject("btnGo.Image")));
            this.btnGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(23, 22);
            this.btnGo.Text = "Go";
            this.btnGo.ToolTipText = "Go";
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnRun
            // 
            this.btnRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRun.Enabled = false;
            this.btnRun.Image = ((System.Drawing.Image)(resources.GetObject("btnRun.Image")));
            this.btnRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRun.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(23, 22);
            this.btnRun.Text = "Run to End";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnPause
            // 
            this.btnPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPause.Enabled = false;
            this.btnPause.Image = ((System.Drawing.Image)(resources.GetObject("btnPause.Image")));
            this.btnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(23, 22);
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRerun
            // 
            this.btnRerun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRerun.Image = ((System.Drawing.Image)(resources.GetObject("btnRerun.Image")));
            this.btnRerun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRerun.Name = "btnRerun";
            this.btnRerun.Size = new System.Drawing.Size(23, 22);
            this.btnRerun.Text = "Rerun";
            this.btnRerun.Click += new System.EventHandler(this.btnRerun_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEnd.Image = ((System.Drawing.Image)(resources.GetObject("btnEnd.Image")));
            this.btnEnd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(23, 22);
            this.btnEnd.Text = "End";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCommit
            // 
            this.btnCommit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCommit.Image = ((System.Drawing.Image)(resources.GetObject("btnCommit.Image")));
            this.btnCommit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCommit.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(23, 22);
            this.btnCommit.Text = "Commit";
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // lblSeparator2
            // 
            this.lblSeparator2.Name = "lblSeparator2";
            this.lblSeparator2.Size = new System.Drawing.Size(10, 22);
            this.lblSeparator2.Text = " ";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCodeAlerts
            // 
            this.btnCodeAlerts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCodeAlerts.Enabled = false;
            this.btnCodeAlerts.Image = ((System.Drawing.Image)(resources.GetObject("btnCodeAlerts.Image")));
            this.btnCodeAlerts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCodeAlerts.Name = "btnCodeAlerts";
            this.btnCodeAlerts.Size = new System.Drawing.Size(23, 22);
            this.btnCodeAlerts.Text = "Code Alerts";
            this.btnCodeAlerts.Click += new System.EventHandler(this.btnCodeAlerts_Click);
            // 
            // btnChart
            // 
            this.btnChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnChart.Image = ((System.Drawing.Image)(resources.GetObject("btnChart.Image")));
            this.btnChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChart.Name = "btnChart";
            this.btnChart.Size = new System.Drawing.Size(23, 22);
            this.btnChart.Text = "Structure Chart";
            this.btnChart.Click += new System.EventHandler(this.btnChart_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 22);
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panelFormBackground
            // 
            this.panelFormBackground.Controls.Add(this.lblStatus);
            this.panelFormBackground.Controls.Add(this.pnlVarPopup);
            this.panelFormBackground.Controls.Add(this.splitLeftRest);
            this.panelFormBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFormBackground.Location = new System.Drawing.Point(0, 49);
            this.panelFormBackground.Name = "panelFormBackground";
            this.panelFormBackground.Padding = new System.Windows.Forms.Padding(5, 0, 5, 16);
            this.panelFormBackground.Size = new System.Drawing.Size(1249, 704);
            this.panelFormBackground.TabIndex = 17;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(4, 689);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(95, 13);
            this.lblStatus.TabIndex = 28;
            this.lblStatus.Text = "Loading program...";
            // 
            // pnlVarPopup
            // 
            this.pnlVarPopup.AutoSize = true;
            this.pnlVarPopup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlVarPopup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlVarPopup.Controls.Add(this.pnlVarLblName);
            this.pnlVarPopup.Controls.Add(this.pnlVarTxtValue);
            this.pnlVarPopup.Controls.Add(this.pnlVarLblSpacer);
            this.pnlVarPopup.Controls.Add(this.pnlVarLblMore);
            this.pnlVarPopup.Location = new System.Drawing.Point(93, 51);
            this.pnlVarPopup.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVarPopup.Name = "pnlVarPopup";
            this.pnlVarPopup.Padding = new System.Windows.Forms.Padding(4, 3, 7, 7);
            this.pnlVarPopup.Size = new System.Drawing.Size(66, 26);
            this.pnlVarPopup.TabIndex = 27;
            this.pnlVarPopup.WrapContents = false;
            this.pnlVarPopup.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlVarPopup_Paint);
            this.pnlVarPopup.Click += new System.EventHandler(this.pnlVarLblMore_Click);
            // 
            // pnlVarLblName
            // 
            this.pnlVarLblName.AutoSize = true;
            this.pnlVarLblName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.pnlVarLblName.Location = new System.Drawing.Point(4, 3);
            this.pnlVarLblName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVarLblName.Name = "pnlVarLblName";
            this.pnlVarLblName.Size = new System.Drawing.Size(21, 13);
            this.pnlVarLblName.TabIndex = 0;
            this.pnlVarLblName.Text = "nm";
            this.pnlVarLblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlVarLblName.UseMnemonic = false;
            this.pnlVarLblName.Click += new System.EventHandler(this.pnlVarLblMore_Click);
            // 
            // pnlVarTxtValue
            // 
            this.pnlVarTxtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pnlVarTxtValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlVarTxtValue.Location = new System.Drawing.Point(25, 3);
            this.pnlVarTxtValue.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVarTxtValue.Name = "pnlVarTxtValue";
            this.pnlVarTxtValue.Size = new System.Drawing.Size(8, 13);
            this.pnlVarTxtValue.TabIndex = 1;
            this.pnlVarTxtValue.Text = "v";
            this.pnlVarTxtValue.WordWrap = false;
            this.pnlVarTxtValue.TextChanged += new System.EventHandler(this.pnlVarTxtValue_TextChanged);
            this.pnlVarTxtValue.Click += new System.EventHandler(this.pnlVarTxtValue_Click);
            this.pnlVarTxtValue.Leave += new System.EventHandler(this.pnlVarTxtValue_Leave);
            this.pnlVarTxtValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlVarTxtValue_MouseDown);
            this.pnlVarTxtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pnlVarTxtValue_KeyPress);
            // 
            // pnlVarLblSpacer
            // 
            this.pnlVarLblSpacer.AutoSize = true;
            this.pnlVarLblSpacer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlVarLblSpacer.Location = new System.Drawing.Point(33, 3);
            this.pnlVarLblSpacer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVarLblSpacer.Name = "pnlVarLblSpacer";
            this.pnlVarLblSpacer.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.pnlVarLblSpacer.Size = new System.Drawing.Size(6, 16);
            this.pnlVarLblSpacer.TabIndex = 4;
            this.pnlVarLblSpacer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlVarLblMore
            // 
            this.pnlVarLblMore.AutoSize = true;
            this.pnlVarLblMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlVarLblMore.Image = global::SQRDebug.Properties.Resources.btn_varform;
            this.pnlVarLblMore.Location = new System.Drawing.Point(39, 3);
            this.pnlVarLblMore.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVarLblMore.Name = "pnlVarLblMore";
            this.pnlVarLblMore.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlVarLblMore.Size = new System.Drawing.Size(20, 16);
            this.pnlVarLblMore.TabIndex = 3;
            this.pnlVarLblMore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlVarLblMore.Click += new System.EventHandler(this.pnlVarLblMore_Click);
            // 
            // splitLeftRest
            // 
            this.splitLeftRest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitLeftRest.Location = new System.Drawing.Point(5, 0);
            this.splitLeftRest.Name = "splitLeftRest";
            this.splitLeftRest.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitLeftRest.Panel1.Controls.Add(this.splitMapVariables);
            this.splitLeftRest.Panel2.Controls.Add(this.splitMiddleRight);
            this.splitLeftRest.Size = new System.Drawing.Size(1239, 688);
            this.splitLeftRest.SplitterDistance = 287;
            this.splitLeftRest.SplitterWidth = 7;
            this.splitLeftRest.TabIndex = 16;
            // 
            // splitMapVariables
            // 
            this.splitMapVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMapVariables.Location = new System.Drawing.Point(0, 0);
            this.splitMapVariables.Name = "splitMapVariables";
            this.splitMapVariables.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitMapVariables.Panel1.Controls.Add(this.groupMap);
            this.splitMapVariables.Panel2.Controls.Add(this.groupVariables);
            this.splitMapVariables.Size = new System.Drawing.Size(287, 688);
            this.splitMapVariables.SplitterDistance = 247;
            this.splitMapVariables.TabIndex = 0;
            // 
            // groupMap
            // 
            this.groupMap.Controls.Add(this.picCloseMap);
            this.groupMap.Controls.Add(this.picDetachMap);
            this.groupMap.Controls.Add(this.panelForBorder1);
            this.groupMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupMap.Location = new System.Drawing.Point(0, 0);
            this.groupMap.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.groupMap.Name = "groupMap";
            this.groupMap.Padding = new System.Windows.Forms.Padding(0);
            this.groupMap.Size = new System.Drawing.Size(287, 247);
            this.groupMap.TabIndex = 0;
            this.groupMap.TabStop = false;
            this.groupMap.Text = "Program Map";
            // 
            // picCloseMap
            // 
            this.picCloseMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCloseMap.BackColor = System.Drawing.Color.Transparent;
            this.picCloseMap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseMap.Image = global::SQRDebug.Properties.Resources.close_window;
            this.picCloseMap.Location = new System.Drawing.Point(269, 2);
            this.picCloseMap.Name = "picCloseMap";
            this.picCloseMap.Size = new System.Drawing.Size(10, 9);
            this.picCloseMap.TabIndex = 24;
            this.picCloseMap.TabStop = false;
            this.picCloseMap.Click += new System.EventHandler(this.picCloseMap_Click);
            // 
            // picDetachMap
            // 
            this.picDetachMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDetachMap.BackColor = System.Drawing.Color.Transparent;
            this.picDetachMap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDetachMap.Image = global::SQRDebug.Properties.Resources.window3;
            this.picDetachMap.Location = new System.Drawing.Point(256, 2);
            this.picDetachMap.Name = "picDetachMap";
            this.picDetachMap.Size = new System.Drawing.Size(10, 9);
            this.picDetachMap.TabIndex = 23;
            this.picDetachMap.TabStop = false;
            this.picDetachMap.Click += new System.EventHandler(this.picDetachMap_Click);
            // 
            // panelForBorder1
            // 
            this.panelForBorder1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelForBorder1.Controls.Add(this.tvwMap);
            this.panelForBorder1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForBorder1.Location = new System.Drawing.Point(0, 13);
            this.panelForBorder1.Name = "panelForBorder1";
            this.panelForBorder1.Size = new System.Drawing.Size(287, 234);
            this.panelForBorder1.TabIndex = 0;
            // 
            // tvwMap
            // 
            this.tvwMap.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvwMap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMap.FullRowSelect = true;
            this.tvwMap.HideSelection = false;
            this.tvwMap.Location = new System.Drawing.Point(0, 0);
            this.tvwMap.Margin = new System.Windows.Forms.Padding(5);
            this.tvwMap.Name = "tvwMap";
            this.tvwMap.Size = new System.Drawing.Size(283, 230);
            this.tvwMap.TabIndex = 3;
            this.tvwMap.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwMap_AfterSelect);
            this.tvwMap.MouseEnter += new System.EventHandler(this.tvwMap_MouseEnter);
            // 
            // groupVariables
            // 
            this.groupVariables.Controls.Add(this.picCloseVariables);
            this.groupVariables.Controls.Add(this.picDetachVariables);
            this.groupVariables.Controls.Add(this.panelForBorder2);
            this.groupVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupVariables.Location = new System.Drawing.Point(0, 0);
            this.groupVariables.Margin = new System.Windows.Forms.Padding(0);
            this.groupVariables.Name = "groupVariables";
            this.groupVariables.Padding = new System.Windows.Forms.Padding(0);
            this.groupVariables.Size = new System.Drawing.Size(287, 437);
            this.groupVariables.TabIndex = 0;
            this.groupVariables.TabStop = false;
            this.groupVariables.Text = "Variables";
            // 
            // picCloseVariables
            // 
            this.picCloseVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCloseVariables.BackColor = System.Drawing.Color.Transparent;
            this.picCloseVariables.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseVariables.Image = global::SQRDebug.Properties.Resources.close_window;
            this.picCloseVariables.Location = new System.Drawing.Point(269, 2);
            this.picCloseVariables.Name = "picCloseVariables";
            this.picCloseVariables.Size = new System.Drawing.Size(10, 9);
            this.picCloseVariables.TabIndex = 25;
            this.picCloseVariables.TabStop = false;
            this.picCloseVariables.Click += new System.EventHandler(this.picCloseVariables_Click);
            // 
            // picDetachVariables
            // 
            this.picDetachVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDetachVariables.BackColor = System.Drawing.Color.Transparent;
            this.picDetachVariables.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDetachVariables.Image = global::SQRDebug.Properties.Resources.window3;
            this.picDetachVariables.Location = new System.Drawing.Point(256, 2);
            this.picDetachVariables.Name = "picDetachVariables";
            this.picDetachVariables.Size = new System.Drawing.Size(10, 9);
            this.picDetachVariables.TabIndex = 23;
            this.picDetachVariables.TabStop = false;
            this.picDetachVariables.Click += new System.EventHandler(this.picDetachVariables_Click);
            // 
            // panelForBorder2
            // 
            this.panelForBorder2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelForBorder2.Controls.Add(this.lvwVariables);
            this.panelForBorder2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForBorder2.Location = new System.Drawing.Point(0, 13);
            this.panelForBorder2.Name = "panelForBorder2";
            this.panelForBorder2.Size = new System.Drawing.Size(287, 424);
            this.panelForBorder2.TabIndex = 0;
            // 
            // lvwVariables
            // 
            this.lvwVariables.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvwVariables.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwVariables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvwVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwVariables.FullRowSelect = true;
            this.lvwVariables.Location = new System.Drawing.Point(0, 0);
            this.lvwVariables.MultiSelect = false;
            this.lvwVariables.Name = "lvwVariables";
            this.lvwVariables.Size = new System.Drawing.Size(283, 420);
            this.lvwVariables.SmallImageList = this.imlVarList;
            this.lvwVariables.TabIndex = 0;
            this.lvwVariables.TabStop = false;
            this.lvwVariables.UseCompatibleStateImageBehavior = false;
            this.lvwVariables.View = System.Windows.Forms.View.Details;
            this.lvwVariables.Resize += new System.EventHandler(this.lvwVariables_Resize);
            this.lvwVariables.MouseEnter += new System.EventHandler(this.lvwVariables_MouseEnter);
            this.lvwVariables.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwVariables_ColumnClick);
            this.lvwVariables.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvwVariables_MouseDown);
            this.lvwVariables.Click += new System.EventHandler(this.lvwVariables_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Variable";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Procedure/Global Type";
            // 
            // imlVarList
            // 
            this.imlVarList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlVarList.ImageStream")));
            this.imlVarList.TransparentColor = System.Drawing.Color.White;
            this.imlVarList.Images.SetKeyName(0, "watch_dot.bmp");
            // 
            // splitMiddleRight
            // 
            this.splitMiddleRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMiddleRight.Location = new System.Drawing.Point(0, 0);
            this.splitMiddleRight.Name = "splitMiddleRight";
            this.splitMiddleRight.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitMiddleRight.Panel1.Controls.Add(this.splitCodeLog);
            this.splitMiddleRight.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitMiddleRight.Panel2.Controls.Add(this.splitRightColumn);
            this.splitMiddleRight.Size = new System.Drawing.Size(945, 688);
            this.splitMiddleRight.SplitterDistance = 573;
            this.splitMiddleRight.SplitterWidth = 7;
            this.splitMiddleRight.TabIndex = 0;
            // 
            // splitCodeLog
            // 
            this.splitCodeLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCodeLog.Location = new System.Drawing.Point(0, 0);
            this.splitCodeLog.Name = "splitCodeLog";
            this.splitCodeLog.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitCodeLog.Panel1.Controls.Add(this.groupCode);
            this.splitCodeLog.Panel2.Controls.Add(this.groupLog);
            this.splitCodeLog.Size = new System.Drawing.Size(573, 688);
            this.splitCodeLog.SplitterDistance = 459;
            this.splitCodeLog.TabIndex = 18;
            // 
            // groupCode
            // 
            this.groupCode.Controls.Add(this.ctlCode);
            this.groupCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCode.Location = new System.Drawing.Point(0, 0);
            this.groupCode.Margin = new System.Windows.Forms.Padding(0);
            this.groupCode.Name = "groupCode";
            this.groupCode.Padding = new System.Windows.Forms.Padding(0);
            this.groupCode.Size = new System.Drawing.Size(573, 459);
            this.groupCode.TabIndex = 22;
            this.groupCode.TabStop = false;
            this.groupCode.Text = "Code";
            // 
            // ctlCode
            // 
            this.ctlCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlCode.Location = new System.Drawing.Point(0, 13);
            this.ctlCode.Name = "ctlCode";
            this.ctlCode.Size = new System.Drawing.Size(573, 446);
            this.ctlCode.TabIndex = 26;
            // 
            // groupLog
            // 
            this.groupLog.Controls.Add(this.picCloseLog);
            this.groupLog.Controls.Add(this.picDetachLog);
            this.groupLog.Controls.Add(this.rtbLog);
            this.groupLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupLog.Location = new System.Drawing.Point(0, 0);
            this.groupLog.Margin = new System.Windows.Forms.Padding(0);
            this.groupLog.Name = "groupLog";
            this.groupLog.Padding = new System.Windows.Forms.Padding(0);
            this.groupLog.Size = new System.Drawing.Size(573, 225);
            this.groupLog.TabIndex = 21;
            this.groupLog.TabStop = false;
            this.groupLog.Text = "SQR Log";
            // 
            // picCloseLog
            // 
            this.picCloseLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCloseLog.BackColor = System.Drawing.Color.Transparent;
            this.picCloseLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseLog.Image = global::SQRDebug.Properties.Resources.close_window;
            this.picCloseLog.Location = new System.Drawing.Point(554, 2);
            this.picCloseLog.Name = "picCloseLog";
            this.picCloseLog.Size = new System.Drawing.Size(10, 9);
            this.picCloseLog.TabIndex = 26;
            this.picCloseLog.TabStop = false;
            this.picCloseLog.Click += new System.EventHandler(this.picCloseLog_Click);
            // 
            // picDetachLog
            // 
            this.picDetachLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDetachLog.BackColor = System.Drawing.Color.Transparent;
            this.picDetachLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDetachLog.Image = global::SQRDebug.Properties.Resources.window3;
            this.picDetachLog.Location = new System.Drawing.Point(541, 2);
            this.picDetachLog.Name = "picDetachLog";
            this.picDetachLog.Size = new System.Drawing.Size(10, 9);
            this.picDetachLog.TabIndex = 23;
            this.picDetachLog.TabStop = false;
            this.picDetachLog.Click += new System.EventHandler(this.picDetachLog_Click);
            // 
            // rtbLog
            // 
            this.rtbLog.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rtbLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbLog.DetectUrls = false;
            this.rtbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbLog.Location = new System.Drawing.Point(0, 13);
            this.rtbLog.Margin = new System.Windows.Forms.Padding(0);
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.ReadOnly = true;
            this.rtbLog.Size = new System.Drawing.Size(573, 212);
            this.rtbLog.TabIndex = 20;
            this.rtbLog.Text = "";
            this.rtbLog.MouseEnter += new System.EventHandler(this.rtbLog_MouseEnter);
            this.rtbLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtbLog_MouseDown);
            // 
            // splitRightColumn
            // 
            this.splitRightColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitRightColumn.Location = new System.Drawing.Point(0, 0);
            this.splitRightColumn.Name = "splitRightColumn";
            this.splitRightColumn.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitRightColumn.Panel1.Controls.Add(this.splitHistoryPrev);
            this.splitRightColumn.Panel2.Controls.Add(this.splitNextProfiler);
            this.splitRightColumn.Size = new System.Drawing.Size(365, 688);
            this.splitRightColumn.SplitterDistance = 362;
            this.splitRightColumn.TabIndex = 0;
            // 
            // splitHistoryPrev
            // 
            this.splitHistoryPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitHistoryPrev.Location = new System.Drawing.Point(0, 0);
            this.splitHistoryPrev.Name = "splitHistoryPrev";
            this.splitHistoryPrev.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitHistoryPrev.Panel1.Controls.Add(this.groupHistory);
            this.splitHistoryPrev.Panel2.Controls.Add(this.groupPrev);
            this.splitHistoryPrev.Size = new System.Drawing.Size(365, 362);
            this.splitHistoryPrev.SplitterDistance = 109;
            this.splitHistoryPrev.TabIndex = 0;
            // 
            // groupHistory
            // 
            this.groupHistory.Controls.Add(this.picCloseHistory);
            this.groupHistory.Controls.Add(this.picDetachHistory);
            this.groupHistory.Controls.Add(this.rtbHistory);
            this.groupHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupHistory.Location = new System.Drawing.Point(0, 0);
            this.groupHistory.Margin = new System.Windows.Forms.Padding(0);
            this.groupHistory.Name = "groupHistory";
            this.groupHistory.Padding = new System.Windows.Forms.Padding(0);
            this.groupHistory.Size = new System.Drawing.Size(365, 109);
            this.groupHistory.TabIndex = 0;
            this.groupHistory.TabStop = false;
            this.groupHistory.Text = "Last 100 Statements";
            // 
            // picCloseHistory
            // 
            this.picCloseHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCloseHistory.BackColor = System.Drawing.Color.Transparent;
            this.picCloseHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseHistory.Image = global::SQRDebug.Properties.Resources.close_window;
            this.picCloseHistory.Location = new System.Drawing.Point(346, 2);
            this.picCloseHistory.Name = "picCloseHistory";
            this.picCloseHistory.Size = new System.Drawing.Size(10, 9);
            this.picCloseHistory.TabIndex = 27;
            this.picCloseHistory.TabStop = false;
            this.picCloseHistory.Click += new System.EventHandler(this.picCloseHistory_Click);
            // 
            // picDetachHistory
            // 
            this.picDetachHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDetachHistory.BackColor = System.Drawing.Color.Transparent;
            this.picDetachHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDetachHistory.Image = global::SQRDebug.Properties.Resources.window3;
            this.picDetachHistory.Location = new System.Drawing.Point(333, 2);
            this.picDetachHistory.Name = "picDetachHistory";
            this.picDetachHistory.Size = new System.Drawing.Size(10, 9);
            this.picDetachHistory.TabIndex = 22;
            this.picDetachHistory.TabStop = false;
            this.picDetachHistory.Click += new System.EventHandler(this.picDetachHistory_Click);
            // 
            // rtbHistory
            // 
            this.rtbHistory.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rtbHistory.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rtbHistory.DetectUrls = false;
            this.rtbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbHistory.Location = new System.Drawing.Point(0, 13);
            this.rtbHistory.Margin = new System.Windows.Forms.Padding(0);
            this.rtbHistory.Name = "rtbHistory";
            this.rtbHistory.ReadOnly = true;
            this.rtbHistory.Size = new System.Drawing.Size(365, 96);
            this.rtbHistory.TabIndex = 21;
            this.rtbHistory.Text = "";
            this.rtbHistory.WordWrap = false;
            this.rtbHistory.MouseEnter += new System.EventHandler(this.rtbHistory_MouseEnter);
            this.rtbHistory.Click += new System.EventHandler(this.rtbHistory_Click);
            // 
            // groupPrev
            // 
            this.groupPrev.Controls.Add(this.picClosePrev);
            this.groupPrev.Controls.Add(this.picDetachPrev);
            this.groupPrev.Controls.Add(this.rtbPrev);
            this.groupPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPrev.Location = new System.Drawing.Point(0, 0);
            this.groupPrev.Margin = new System.Windows.Forms.Padding(0);
            this.groupPrev.Name = "groupPrev";
            this.groupPrev.Padding = new System.Windows.Forms.Padding(0);
            this.groupPrev.Size = new System.Drawing.Size(365, 249);
            this.groupPrev.TabIndex = 0;
            this.groupPrev.TabStop = false;
            this.groupPrev.Text = "Previous Statement";
            this.groupPrev.Click += new System.EventHandler(this.groupPrev_Click);
            // 
            // picClosePrev
            // 
            this.picClosePrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClosePrev.BackColor = System.Drawing.Color.Transparent;
            this.picClosePrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClosePrev.Image = global::SQRDebug.Properties.Resources.close_window;
            this.picClosePrev.Location = new System.Drawing.Point(346, 2);
            this.picClosePrev.Name = "picClosePrev";
            this.picClosePrev.Size = new System.Drawing.Size(10, 9);
            this.picClosePrev.TabIndex = 27;
            this.picClosePrev.TabStop = false;
            this.picClosePrev.Click += new System.EventHandler(this.picClosePrev_Click);
            // 
            // picDetachPrev
            // 
            this.picDetachPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDetachPrev.BackColor = System.Drawing.Color.Transparent;
            this.picDetachPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDetachPrev.Image = global::SQRDebug.Properties.Resources.window3;
            this.picDetachPrev.Location = new System.Drawing.Point(333, 2);
            this.picDetachPrev.Name = "picDetachPrev";
            this.picDetachPrev.Size = new System.Drawing.Size(10, 9);
            this.picDetachPrev.TabIndex = 23;
            this.picDetachPrev.TabStop = false;
            this.picDetachPrev.Click += new System.EventHandler(this.picDetachPrev_Click);
            // 
            // rtbPrev
            // 
            this.rtbPrev.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rtbPrev.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtbPrev.DetectUrls = false;
            this.rtbPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbPrev.Location = new System.Drawing.Point(0, 13);
            this.rtbPrev.Margin = new System.Windows.Forms.Padding(0);
            this.rtbPrev.Name = "rtbPrev";
            this.rtbPrev.ReadOnly = true;
            this.rtbPrev.Size = new System.Drawing.Size(365, 236);
            this.rtbPrev.TabIndex = 22;
            this.rtbPrev.Text = "";
            this.rtbPrev.WordWrap = false;
            this.rtbPrev.MouseEnter += new System.EventHandler(this.rtbPrev_MouseEnter);
            this.rtbPrev.Click += new System.EventHandler(this.rtbPrev_Click);
            // 
            // splitNextProfiler
            // 
            this.splitNextProfiler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitNextProfiler.Location = new System.Drawing.Point(0, 0);
            this.splitNextProfiler.Name = "splitNextProfiler";
            this.splitNextProfiler.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitNextProfiler.Panel1.Controls.Add(this.groupNext);
            this.splitNextProfiler.Panel2.Controls.Add(this.groupProfiler);
            this.splitNextProfiler.Size = new System.Drawing.Size(365, 322);
            this.splitNextProfiler.SplitterDistance = 110;
            this.splitNextProfiler.TabIndex = 0;
            // 
            // groupNext
            // 
            this.groupNext.Controls.Add(this.picCloseNext);
            this.groupNext.Controls.Add(this.picDetachNext);
            this.groupNext.Controls.Add(this.rtbNext);
            this.groupNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupNext.Location = new System.Drawing.Point(0, 0);
            this.groupNext.Margin = new System.Windows.Forms.Padding(0);
            this.groupNext.Name = "groupNext";
            this.groupNext.Padding = new System.Windows.Forms.Padding(0);
            this.groupNext.Size = new System.Drawing.Size(365, 110);
            this.groupNext.TabIndex = 0;
            this.groupNext.TabStop = false;
            this.groupNext.Text = "Next Statement";
            this.groupNext.Click += new System.EventHandler(this.groupNext_Click);
            // 
            // picCloseNext
            // 
            this.picCloseNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCloseNext.BackColor = System.Drawing.Color.Transparent;
            this.picCloseNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseNext.Image = global::SQRDebug.Properties.Resources.close_window;
            this.picCloseNext.Location = new System.Drawing.Point(346, 2);
            this.picCloseNext.Name = "picCloseNext";
            this.picCloseNext.Size = new System.Drawing.Size(10, 9);
            this.picCloseNext.TabIndex = 27;
            this.picCloseNext.TabStop = false;
            this.picCloseNext.Click += new System.EventHandler(this.picCloseNext_Click);
            // 
            // picDetachNext
            // 
            this.picDetachNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDetachNext.BackColor = System.Drawing.Color.Transparent;
            this.picDetachNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDetachNext.Image = global::SQRDebug.Properties.Resources.window3;
            this.picDetachNext.Location = new System.Drawing.Point(333, 2);
            this.picDetachNext.Name = "picDetachNext";
            this.picDetachNext.Size = new System.Drawing.Size(10, 9);
            this.picDetachNext.TabIndex = 23;
            this.picDetachNext.TabStop = false;
            this.picDetachNext.Click += new System.EventHandler(this.picDetachNext_Click);
            // 
            // rtbNext
            // 
            this.rtbNext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rtbNext.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtbNext.DetectUrls = false;
            this.rtbNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbNext.Location = new System.Drawing.Point(0, 13);
            this.rtbNext.Margin = new System.Windows.Forms.Padding(0);
            this.rtbNext.Name = "rtbNext";
            this.rtbNext.ReadOnly = true;
            this.rtbNext.Size = new System.Drawing.Size(365, 97);
            this.rtbNext.TabIndex = 22;
            this.rtbNext.Text = "";
            this.rtbNext.WordWrap = false;
            this.rtbNext.MouseEnter += new System.EventHandler(this.rtbNext_MouseEnter);
            this.rtbNext.Click += new System.EventHandler(this.rtbNext_Click);
            // 
            // groupProfiler
            // 
            this.groupProfiler.Controls.Add(this.picCloseProfiler);
            this.groupProfiler.Controls.Add(this.picDetachProfiler);
            this.groupProfiler.Controls.Add(this.panelForBorder3);
            this.groupProfiler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupProfiler.Location = new System.Drawing.Point(0, 0);
            this.groupProfiler.Margin = new System.Windows.Forms.Padding(0);
            this.groupProfiler.Name = "groupProfiler";
            this.groupProfiler.Padding = new System.Windows.Forms.Padding(0);
            this.groupProfiler.Size = new System.Drawing.Size(365, 208);
            this.groupProfiler.TabIndex = 0;
            this.groupProfiler.TabStop = false;
            this.groupProfiler.Text = "Profiler [OFF]";
            // 
            // picCloseProfiler
            // 
            this.picCloseProfiler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCloseProfiler.BackColor = System.Drawing.Color.Transparent;
            this.picCloseProfiler.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseProfiler.Image = global::SQRDebug.Properties.Resources.close_window;
            this.picCloseProfiler.Location = new System.Drawing.Point(346, 2);
            this.picCloseProfiler.Name = "picCloseProfiler";
            this.picCloseProfiler.Size = new System.Drawing.Size(10, 9);
            this.picCloseProfiler.TabIndex = 27;
            this.picCloseProfiler.TabStop = false;
            this.picCloseProfiler.Click += new System.EventHandler(this.picCloseProfiler_Click);
            // 
            // picDetachProfiler
            // 
            this.picDetachProfiler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDetachProfiler.BackColor = System.Drawing.Color.Transparent;
            this.picDetachProfiler.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDetachProfiler.Image = global::SQRDebug.Properties.Resources.window3;
            this.picDetachProfiler.Location = new System.Drawing.Point(333, 2);
            this.picDetachProfiler.Name = "picDetachProfiler";
            this.picDetachProfiler.Size = new System.Drawing.Size(10, 9);
            this.picDetachProfiler.TabIndex = 23;
            this.picDetachProfiler.TabStop = false;
            this.picDetachProfiler.Click += new System.EventHandler(this.picDetachProfiler_Click);
            // 
            // panelForBorder3
            // 
            this.panelForBorder3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelForBorder3.Controls.Add(this.btnStartStop);
            this.panelForBorder3.Controls.Add(this.lvwProfiler);
            this.panelForBorder3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForBorder3.Location = new System.Drawing.Point(0, 13);
            this.panelForBorder3.Name = "panelForBorder3";
            this.panelForBorder3.Size = new System.Drawing.Size(365, 195);
            this.panelForBorder3.TabIndex = 0;
            // 
            // btnStartStop
            // 
            this.btnStartStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartStop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStartStop.Enabled = false;
            this.btnStartStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnStartStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartStop.Location = new System.Drawing.Point(315, 0);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new System.Drawing.Size(45, 19);
            this.btnStartStop.TabIndex = 25;
            this.btnStartStop.Text = "Start";
            this.btnStartStop.UseVisualStyleBackColor = true;
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // lvwProfiler
            // 
            this.lvwProfiler.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvwProfiler.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwProfiler.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.prfColHeader1,
            this.prfColHeader2,
            this.prfColHeader3,
            this.prfColHeader4});
            this.lvwProfiler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwProfiler.FullRowSelect = true;
            this.lvwProfiler.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwProfiler.Location = new System.Drawing.Point(0, 0);
            this.lvwProfiler.MultiSelect = false;
            this.lvwProfiler.Name = "lvwProfiler";
            this.lvwProfiler.Size = new System.Drawing.Size(361, 191);
            this.lvwProfiler.TabIndex = 0;
            this.lvwProfiler.UseCompatibleStateImageBehavior = false;
            this.lvwProfiler.View = System.Windows.Forms.View.Details;
            this.lvwProfiler.MouseEnter += new System.EventHandler(this.lvwProfiler_MouseEnter);
            this.lvwProfiler.Click += new System.EventHandler(this.lvwProfiler_Click);
            // 
            // prfColHeader1
            // 
            this.prfColHeader1.Text = "Rel Time";
            this.prfColHeader1.Width = 76;
            // 
            // prfColHeader2
            // 
            this.prfColHeader2.Text = "%Total";
            this.prfColHeader2.Width = 48;
            // 
            // prfColHeader3
            // 
            this.prfColHeader3.Text = "#Execs";
            this.prfColHeader3.Width = 52;
            // 
            // prfColHeader4
            // 
            this.prfColHeader4.Text = "Statement (click to locate)";
            this.prfColHeader4.Width = 162;
            // 
            // timerAutoStep
            // 
            this.timerAutoStep.Interval = 1000;
            this.timerAutoStep.Tick += new System.EventHandler(this.timerAutoStep_Tick);
            // 
            // imlShadows
            // 
            this.imlShadows.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlShadows.ImageStream")));
            this.imlShadows.TransparentColor = System.Drawing.Color.Transparent;
            this.imlShadows.Images.SetKeyName(0, "shadow_bl.bmp");
            this.imlShadows.Images.SetKeyName(1, "shadow_b.bmp");
            this.imlShadows.Images.SetKeyName(2, "shadow_tr.bmp");
            this.imlShadows.Images.SetKeyName(3, "shadow_r.bmp");
            this.imlShadows.Images.SetKeyName(4, "shadow_br.bmp");
            // 
            // timerPopup
            // 
            this.timerPopup.Interval = 3000;
            this.timerPopup.Tick += new System.EventHandler(this.timerPopup_Tick);
            // 
            // dlgPrint
            // 
            this.dlgPrint.UseEXDialog = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "dot.bmp");
            this.imageList1.Images.SetKeyName(1, "arrow.bmp");
            this.imageList1.Images.SetKeyName(2, "dot_arrow.bmp");
            this.imageList1.Images.SetKeyName(3, "blue_marker.bmp");
            // 
            // timerLogWatcher
            // 
            this.timerLogWatcher.Tick += new System.EventHandler(this.timerLogWatcher_Tick);
            // 
            // frmDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1249, 753);
            this.Controls.Add(this.panelFormBackground);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmDebug";
            this.Text = "frmDebug";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.frmDebug_Load);
            this.ResizeBegin += new System.EventHandler(this.frmDebug_ResizeBegin);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDebug_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.frmDebug_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelFormBackground.ResumeLayout(false);
            this.panelFormBackground.PerformLayout();
            this.pnlVarPopup.ResumeLayout(false);
            this.pnlVarPopup.PerformLayout();
            this.splitLeftRest.Panel1.ResumeLayout(false);
            this.splitLeftRest.Panel2.ResumeLayout(false);
            this.splitLeftRest.ResumeLayout(false);
            this.splitMapVariables.Panel1.ResumeLayout(false);
            this.splitMapVariables.Panel2.ResumeLayout(false);
            this.splitMapVariables.ResumeLayout(false);
            this.groupMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachMap)).EndInit();
            this.panelForBorder1.ResumeLayout(false);
            this.groupVariables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachVariables)).EndInit();
            this.panelForBorder2.ResumeLayout(false);
            this.splitMiddleRight.Panel1.ResumeLayout(false);
            this.splitMiddleRight.Panel2.ResumeLayout(false);
            this.splitMiddleRight.ResumeLayout(false);
            this.splitCodeLog.Panel1.ResumeLayout(false);
            this.splitCodeLog.Panel2.ResumeLayout(false);
            this.splitCodeLog.ResumeLayout(false);
            this.groupCode.ResumeLayout(false);
            this.groupLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachLog)).EndInit();
            this.splitRightColumn.Panel1.ResumeLayout(false);
            this.splitRightColumn.Panel2.ResumeLayout(false);
            this.splitRightColumn.ResumeLayout(false);
            this.splitHistoryPrev.Panel1.ResumeLayout(false);
            this.splitHistoryPrev.Panel2.ResumeLayout(false);
            this.splitHistoryPrev.ResumeLayout(false);
            this.groupHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachHistory)).EndInit();
            this.groupPrev.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClosePrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachPrev)).EndInit();
            this.splitNextProfiler.Panel1.ResumeLayout(false);
            this.splitNextProfiler.Panel2.ResumeLayout(false);
            this.splitNextProfiler.ResumeLayout(false);
            this.groupNext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachNext)).EndInit();
            this.groupProfiler.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseProfiler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetachProfiler)).EndInit();
            this.panelForBorder3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region constructors

        /// <summary>
        /// Creates the helper forms, history queues and popup manager, wraps each pane in a
        /// DebugPane, shows the form, and then applies the saved View menu choices. No SQR process
        /// starts here; Start does that.
        /// </summary>
        public frmDebug(frmMain mainForm, SQRRuntimeEnvironment runtime)
        {
            // At 120 DPI the form switches to DPI-based scaling before the controls are created,
            // so the layout built by InitializeComponent is scaled against the screen DPI.
            if (Global.DPIX == 120)
            {
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.AutoScaleDimensions = new System.Drawing.SizeF(Global.DPIX, Global.DPIY);
            }

            InitializeComponent();

            _mainForm = mainForm;
            _runtime = runtime;
            _frmErrors = new frmErrors(this);
            _frmCodeAlerts = new frmCodeAlerts();
            _frmArray = new frmArray(this);
            _frmSearch = new frmSearch(ctlCode);
            _SQRProcess = new Process();
            // The capacity of 100 matches the cap that ShowHistory enforces by dequeuing.
            _historyQueue = new Queue<string>(100);
            _historyLinesQueue = new Queue<int>(100);
            _variablePopupManager = new VariablePopupManager(this, _runtime);

            // The popup panel lives in panelFormBackground and stays hidden behind the panes until
            // it is brought forward.
            pnlVarPopup.SendToBack();

            // Runs after the helper forms exist, so their backgrounds are set too;
            // SetBackgroundColor skips any that are null.
            SetBackgroundColor();

            // The last argument tells which panel of the split container, 1 or 2, holds the pane's
            // group box.
            _debugPaneMap = new DebugPane(this, groupMap, splitMapVariables, splitMapVariables.Panel1, 1);
            _debugPaneVariables = new DebugPane(this, groupVariables, splitMapVariables, splitMapVariables.Panel2, 2);
            _debugPaneLog = new DebugPane(this, groupLog, splitCodeLog, splitCodeLog.Panel2, 2);
            _debugPaneHistory = new DebugPane(this, groupHistory, splitHistoryPrev, splitHistoryPrev.Panel1, 1);
            _debugPanePrev = new DebugPane(this, groupPrev, splitHistoryPrev, splitHistoryPrev.Panel2, 2);
            _debugPaneNext = new DebugPane(this, groupNext, splitNextProfiler, splitNextProfiler.Panel1, 1);
            _debugPaneProfiler = new DebugPane(this, groupProfiler, splitNextProfiler, splitNextProfiler.Panel2, 2);

            this.Show();

            // Every item starts checked. Assigning false raises CheckedChanged, whose handler
            // stores the value back in Global and hides the pane.
            programMapToolStripMenuItem.Checked = Global.ViewMenuProgramMap;
            variablesToolStripMenuItem.Checked = Global.ViewMenuVariables;
            sQRLogToolStripMenuItem.Checked = Global.ViewMenuSQRLog;
            last100StatementsToolStripMenuItem.Checked = Global.ViewMenuHistory;
            previousStatementToolStripMenuItem.Checked = Global.ViewMenuPrevStatement;
            nextStatementToolStripMenuItem.Checked = Global.ViewMenuNextStatement;
            profilerToolStripMenuItem.Checked = Global.ViewMenuProfiler;

            // Each pane whose saved setting is off is also hidden directly here.
            if (programMapToolStripMenuItem.Checked == false)
            {
                _debugPaneMap.HidePane();
            }

            if (variablesToolStripMenuItem.Checked == false)
            {
                _debugPaneVariables.HidePane();
            }

            if (sQRLogToolStripMenuItem.Checked == false)
            {
                _debugPaneLog.HidePane();
            }

            if (last100StatementsToolStripMenuItem.Checked == false)
            {
                _debugPaneHistory.HidePane();
            }

            if (previousStatementToolStripMenuItem.Checked == false)
            {
                _debugPanePrev.HidePane();
            }

            if (nextStatementToolStripMenuItem.Checked == false)
            {
                _debugPaneNext.HidePane();
            }

            if (profilerToolStripMenuItem.Checked == false)
            {
                _debugPaneProfiler.HidePane();
            }
        }

        /// <summary>
        /// Prepares and launches one debugging run. Fonts are applied only after _targetProgram is
        /// assigned, because setFont hands it to the code box. The log and error watchers are
        /// created before the dispatcher starts, because HandshakeReceived starts them. When
        /// targetBuilt is false, only the title, fonts, map-free state and profiler counters are
        /// set up.
        /// </summary>
        public void Start(
            TargetProgram targetProgram, 
            string exeName, 
            string cmdLine,
            string SQRProgramName,  /* usually just the program name, but may include database prefix */
            bool targetReused, 
            bool targetBuilt
            )
        {
            StreamWriter sw;

            _targetProgram = targetProgram;
            _targetBuilt = targetBuilt;

            // Search works over the same source lines the code box shows.
            _frmSearch.SetSourceLineCollection(_targetProgram.SourceLines);

            // With database HR, program REPORT1 gets a title starting "REPORT1 - HR"; with no
            // database name the middle part is left out.
            string curDBName = _mainForm.txtDatabaseName_Text.Trim();

            if (curDBName.Length > 0)
            {
                curDBName = " - " + curDBName;
            }

            this.Text = SQRProgramName.Trim() + curDBName + " - SP Debugger for SQR";

            // Commit is offered only when the program uses a database.
            btnCommit.Enabled = _targetProgram.DatabaseUsed;

                foreach (string fontName in _mainForm.FixedPitchFonts)
                {
                    cboFontName.Items.Add(fontName);
                }

                // _fontName is assigned before the combo text, so cboFontName_TextChanged sees no
                // change and neither saves nor redraws. The same holds for the size, and setFont
                // then applies both once.
                _fontName = RegistrySettings.FontName;
                cboFontName.Text = _fontName;

                _fontSize = RegistrySettings.FontSize;
                cboFontSize.Text = _fontSize.ToString();

                setFont();

                lvwProfiler.BackColor = Color.FromArgb(255, 230, 230, 230);

                _autoStepSpeed = RegistrySettings.AutoStepSpeed;
                SetAutoStepSpeedChecked();

            if (_targetBuilt)
            {
                _targetProgram.FillMap(tvwMap);
            }

            if (_targetBuilt)
            {
                _targetProgram.FillVariablesListView(lvwVariables);
            }

            // Profiler counters are reset on every start, built or not.
            _targetProgram.SourceLines.ClearHitsTimings();

            if (_targetBuilt)
            {
                // SQR runs the text from GetExecSource, written in the target's encoding. Every
                // file written here is registered with TempFileCleaner, which deletes them when
                // the form closes.
                sw = new StreamWriter(_runtime.ExecFile, false, _targetProgram.EncodingUsed);
                sw.Write(_targetProgram.GetExecSource(_runtime));
                sw.Close();
                TempFileCleaner.Add(_runtime.ExecFile);

                // FileMode.Create empties any command file left from an earlier run.
                _fsCommFileD2S = new FileStream(_runtime.CommFileD2S, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                TempFileCleaner.Add(_runtime.CommFileD2S);
                TempFileCleaner.Add(_runtime.CommFileS2D);

                createMFile();

                // Report paths are the list folder plus the program base name with .pdf or .htm;
                // folder out and base REPORT1 give out\REPORT1.pdf.
                _PDFPathName =
                    _mainForm.chkLaunchViewer_Checked ?
                    _mainForm.txtLisFolder_Text.Trim() + "\\" + _runtime.SQRProgramBaseName.Trim() + ".pdf" :
                    "";

                // Baseline write times are taken before SQR starts, so SQREnded can tell whether
                // this run rewrote the reports.
                _existingPDFWriteTime = getFileLastWriteTime(_PDFPathName);

                _HTMLPathName =
                    _mainForm.chkLaunchViewer_Checked ?
                    _mainForm.txtLisFolder_Text.Trim() + "\\" + _runtime.SQRProgramBaseName.Trim() + ".htm" :
                    "";

                _existingHTMLWriteTime = getFileLastWriteTime(_HTMLPathName);

                setStatus("Starting SQR...");

                _userCancelledForm = false;

                // The flag is cleared before launch, so an exit before SQR answers is reported as
                // a start-up failure.
                _handshakeReceived = false;
                _SQRProcess.StartInfo.FileName = exeName;
                _SQRProcess.StartInfo.Arguments = cmdLine;
                _SQRProcess.Start();

                // From now on timerLogWatcher polls the log watcher. HandshakeReceived starts both
                // watchers; SQREnded also starts the error watcher when no handshake came.
                _logWatcher = new SQRLogWatcher(rtbLog, _runtime.LogFile);
                timerLogWatcher.Enabled = true;
                _errorWatcher = new SQRErrorWatcher(this, _runtime.ErrorFile);

                // Code alerts are enabled only when BuildCodeAlerts returns true.
                if (_frmCodeAlerts.BuildCodeAlerts(_targetProgram.Variables, _targetProgram.Procedures, _targetProgram.OneCharConstantsFound, _targetProgram.SubVars, _fontName))
                {
                    codeAlertsToolStripMenuItem.Enabled = true;
                    btnCodeAlerts.Enabled = true;
                }

                bool keepTheBreakpoints = false;

                // Regular breakpoints survive only when the target is reused, some were set, and
                // the user says Yes. Automatic breakpoints are added afresh on every run.
                if (targetReused && _runtime.Breakpoints.AnySet(BreakpointType.Regular))
                {
                    if (TopMostMessageBox.Show(
                        "Keep the breakpoints from the previous run?", "Breakpoints",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        keepTheBreakpoints = true;
                    }
                }

                if (!keepTheBreakpoints)
                {
                    _runtime.Breakpoints.Clear();
                }

                if (_targetProgram.AutomaticBreakpoints != null)
                {
                    foreach (int lineno in _targetProgram.AutomaticBreakpoints)
                    {
                        _runtime.Breakpoints.Add(lineno, BreakpointType.Automatic);
                    }
                }

                // The whole list goes to SQR as one 'B'/'L' message. When nothing was kept and
                // there are no automatic breakpoints, nothing is sent.
                if (keepTheBreakpoints || _targetProgram.AutomaticBreakpoints != null)
                {
                    OutgoingMessage msg = new OutgoingMessage();
                    msg.Tag = 'B';
                    msg.Modifier = 'L';
                    msg.Value = _runtime.Breakpoints.List();
                    SendMessageToSQR(msg.ToString(), false);
                }

                // Watches never carry over between runs.
                _runtime.Watches.Clear();

                // Start the dedicated thread for reading messages from the SQR program
                _msgDispatcher = new MsgWatcherDispatcher(this, _runtime.CommFileS2D, _SQRProcess);
                // Started last, after every file and watcher it can reach already exists.
                _msgDispatcher.Start();
            }
        }

        /// <summary>
        /// Builds the limits file for SQR from the file named in the main form's ZIF box, reading
        /// only its [PROCESSING-LIMITS] section. Every line is copied except seven known limits,
        /// which are collected and written at the end, each raised to at least a fixed minimum. For
        /// example, "ProgLines = 5000 ; big" becomes PROGLINES=5000 and is written as
        /// PROGLINES=32767, while VARIABLES=40000 stays 40000.
        /// </summary>
        private void createMFile()
        {
            StreamReader sr = new StreamReader(_mainForm.txtZIF_Text);
            StreamWriter sw = new StreamWriter(_runtime.MFile);

            bool process = false;
            int expressionSpace = 0;
            int progLineParsMax = 0;
            int progLinesMax = 0;
            int stringSpaceMax = 0;
            int variablesMax = 0;
            int breaksMax = 0;
            int whensMax = 0;

            int posOfComment;
            string line;

            // A section header turns processing on or off; the header line itself is never
            // written.
            while ((line = sr.ReadLine()) != null)
            {
                if ((posOfComment = line.IndexOf(";")) >= 0)
                {
                    if (posOfComment == 0)
                    {
                        line = "";
                    }
                    else
                    {
                        line = line.Substring(0, posOfComment);
                    }
                }

                // Removing every space lets "PROGLINES = 5000" and "PROGLINES=5000" reach the same
                // case label.
                line = line.Replace(" ", "").ToUpper().Trim();

                if (line.Length > 0)
                {
                    if (line == "[PROCESSING-LIMITS]")
                    {
                        process = true;
                    }
                    else
                    {
                        if (line.Substring(0, 1) == "[")
                        {
                            process = false;
                        }
                    }

                    if (process && line != "[PROCESSING-LIMITS]")
                    {
                        string[] fields = line.Split(new char[] { '=' });

                        // Lines without '=' are copied unchanged. A value that does not parse
                        // stays 0, which the minimum later replaces.
                        if (fields.Length >= 2)
                        {
                            int value = 0;

                            try
                            {
                                int.TryParse(fields[1], out value);
                            }
                            catch { }

                            switch (fields[0])
                            {
                                case "EXPRESSIONSPACE":
                                    expressionSpace = value;
                                    break;
                                case "PROGLINEPARS":
                                    progLineParsMax = value;
                                    break;
                                case "PROGLINES":
                                    progLinesMax = value;
                                    break;
                                case "STRINGSPACE":
                                    stringSpaceMax = value;
                                    break;
                                case "VARIABLES":
                                    variablesMax = value;
                                    break;
                                case "BREAKS":
                                    breaksMax = value;
                                    break;
                                case "WHENS":
                                    whensMax = value;
                                    break;
                                default:
                                    sw.WriteLine(line);
                                    break;
                            }
                        }
                        else
                        {
                            sw.WriteLine(line);
                        }
                    }
                }
            }

            // Each limit is written even when the source never mentioned it, in which case it gets
            // its minimum.
            writeUpdatedLimitsValue(sw, "EXPRESSIONSPACE", expressionSpace, 65535);
            writeUpdatedLimitsValue(sw, "PROGLINEPARS", progLineParsMax, 65535);
            writeUpdatedLimitsValue(sw, "PROGLINES", progLinesMax, 32767);
            writeUpdatedLimitsValue(sw, "STRINGSPACE", stringSpaceMax, 65535);
            writeUpdatedLimitsValue(sw, "VARIABLES", variablesMax, 32767);
            writeUpdatedLimitsValue(sw, "BREAKS", breaksMax, 20000);
            writeUpdatedLimitsValue(sw, "WHENS", whensMax, 20000);

            sr.Close();
            sr.Dispose();
            sw.Close();
            sw.Dispose();
            TempFileCleaner.Add(_runtime.MFile);
        }

        #endregion

        // True if the Variable List control has focus, false otherwise
        public bool VariableListHasFocus()
        {
            return lvwVariables.Focused;
        }

        // Request the focus be placed on the given control
        public void RequestFocus(Control control)
        {
            // Focus moves only when one of this form's panes already has it. Hovering over a pane
            // therefore does not pull focus from another window or from the popup's text box.
            if (
                tvwMap.Focused ||
                lvwVariables.Focused ||
                ctlCode.IsFocused() ||
                rtbLog.Focused ||
                rtbHistory.Focused ||
                rtbPrev.Focused ||
                rtbNext.Focused ||
                lvwProfiler.Focused
                )
            {
                control.Focus();
            }
        }

        /// <summary>
        /// Writes NAME=value using the larger of the value read and the minimum. With a minimum of
        /// 20000, 500 becomes 20000 and 30000 stays 30000.
        /// </summary>
        private static void writeUpdatedLimitsValue(StreamWriter sw, string parmName, int parmValue, int desiredValue)
        {
            int newValue = parmValue < desiredValue ? desiredValue : parmValue;
            sw.WriteLine(parmName + "=" + newValue.ToString());
        }

        /// <summary>
        /// Returns the file's last write time. An empty path or a lookup
        /// error returns a fixed date far in the past, so any real file compares as newer.
        /// </summary>
        private DateTime getFileLastWriteTime(string pathName)
        {
            if (pathName.Length > 0)
            {
                try
                {
                    FileInfo fi = new FileInfo(pathName);
                    return fi.LastWriteTime;
                }
                catch { }
            }

            return new DateTime(1600, 12, 31);
        }

        /// <summary>
        /// Appends one command line to the debugger-to-SQR file. The message is trimmed and ended
        /// with CR LF, so "S " goes out as the three bytes S, CR, LF. Each character is cast to a
        /// byte, so only its low eight bits are kept. FlushFileBuffers pushes the bytes to disk at
        /// once, so the reading process sees them. Any failure is swallowed and the command is
        /// lost, including a null stream when no target was built or after closing.
        /// </summary>
        public void SendMessageToSQR(string message, bool focusSQR)
        {
            int i;
            message = message.Trim() + "\r\n";
            int arrayLength = message.Length;
            byte[] bytes = new byte[arrayLength];

            for (i = 0; i < arrayLength; i++)
            {
                bytes[i] = (byte)message[i];
            }

            try
            {
                _fsCommFileD2S.Write(bytes, 0, arrayLength);
                FlushFileBuffers(_fsCommFileD2S.SafeFileHandle.DangerousGetHandle());
            }
            catch { }
        }

        /// <summary>
        /// Win32 call that writes the file's buffered data to disk; the caller ignores its result.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        private static extern int FlushFileBuffers(IntPtr fileHandle);

        /// <summary>
        /// Runs when SQR first answers. It marks SQR running, starts the log and error watchers,
        /// and enables the stepping, running and profiler controls. For tutorial.sqr in the
        /// application folder (compared case-insensitively) it also opens the tutorial help page.
        /// </summary>
        public void HandshakeReceived()
        {
            _handshakeReceived = true;
            _SQRRunning = true;
            _logWatcher.Start();
            _errorWatcher.Start();
            btnStep.Enabled = true;
            btnStepOver.Enabled = true;
            btnAutoStep.Enabled = true;
            btnGo.Enabled = true;
            btnRun.Enabled = true;
            btnStartStop.Enabled = true;

            if (_mainForm.txtProgram_Text.ToLower() == Global.AppPath.ToLower() + "\\tutorial.sqr")
            {
                Help.ShowHelp(this, Global.AppPath + "\\tutorial.chm", "tutorial.htm");
            }
        }

        /// <summary>
        /// Updates the window after SQR stops at a line: moves the arrow, shows the next statement,
        /// highlights the enclosing procedure in the map and refreshes profiler results. While
        /// auto-stepping, the window is not reactivated and the code box is told to continue. A 'B'
        /// modifier always ends auto-stepping, so the run pauses there.
        /// </summary>
        public void PositionAfterStep(int lineNumber, char modifier)
        {
            if (modifier == 'B')
            {
                _autostepping = false;
            }

            if (_autostepping == false)
            {
                pnlVarPopup.SendToBack();

                btnPause.Enabled = false;
                // AppActivate brings this form forward by its title; any failure is ignored.
                try
                {
                    Interaction.AppActivate(this.Text);
                }
                catch { }
            }

            moveArrowTo(lineNumber);

            if (_autostepping)
            {
                ctlCode.SetContinueAutoStep();
            }
            else
            {
                setStatus("SQR paused");
            }

            // Display the NEXT information
            _nextStatementLineNo = lineNumber;
            ShowPrevNext("NEXT", _nextStatementLineNo);

            // VisibleCount is zero when no tree node fits on screen, and then the map search is
            // skipped.
            if (tvwMap.VisibleCount > 0)
            { // map has been displayed recently
                // Set highlighted node in tvwMap
                _nearestNodeDistance = 99999999;
                _nearestNode = null;
                Color nearestNodeBackColor = tvwMap.BackColor;
                Color highlightBackColor = Color.FromArgb(0, 255, 255, 128);

                foreach (TreeNode treeNode in tvwMap.Nodes)
                {
                    checkNode(treeNode, lineNumber);
                }

                if (_nearestNode != null)
                {
                    // The selection changes only when a different procedure is reached, so
                    // stepping inside one procedure leaves the map alone.
                    if (_currNearestNode == null || _currNearestNode != _nearestNode)
                    {
                        foreach (TreeNode treeNode in tvwMap.Nodes)
                        {
                            selectNearestNode(treeNode, highlightBackColor, nearestNodeBackColor);
                        }

                        _nearestNode.EnsureVisible();
                        _currNearestNode = _nearestNode;
                    }
                }
            }

            // Refreshing here also restarts the two-second limit used by
            // AccumulateProfilerResults.
            if (_profilerOn)
            {
                _prevDisplayOfProfilerResults = System.DateTime.Now;
                DisplayProfilerResults();
            }
        }

        /// <summary>
        /// Walks the map depth-first. Only nodes whose tag begins with PROC count, and the rest of
        /// the tag is the procedure's start line. Negative distances, from procedures that start
        /// after the current line, are skipped, and on a tie the node found first stays.
        /// </summary>
        private void checkNode(TreeNode node, int lineNumber)
        {
            if (node.Tag.ToString().Substring(0, 4) == "PROC")
            {
                int procLine = Convert.ToInt32(node.Tag.ToString().Substring(4));
                int distance = lineNumber - procLine;

                if (distance >= 0 && distance < _nearestNodeDistance)
                {
                    _nearestNode = node;
                    _nearestNodeDistance = distance;
                }
            }

            foreach (TreeNode childNode in node.Nodes)
            {
                checkNode(childNode, lineNumber);
            }
        }

        /// <summary>
        /// Finds _nearestNode depth-first and selects it. The suppress flag is raised around the
        /// assignment, so tvwMap_AfterSelect does not treat it as a user choice. The walk stops
        /// descending at the match.
        /// </summary>
        private void selectNearestNode(
            TreeNode node,
            Color highlightBackColor,
            Color defaultBackColor
        )
        {
            if (node == _nearestNode)
            {
                _suppressCodeHighlight = true;
                tvwMap.SelectedNode = node;
                _suppressCodeHighlight = false;
                return;
            }

            foreach (TreeNode childNode in node.Nodes)
            {
                selectNearestNode(childNode, highlightBackColor, defaultBackColor);
            }
        }

        private void moveArrowTo(int lineNo)
        {
            ctlCode.MoveArrowTo(lineNo);
            lvwProfiler.Focus();
        }

        // Called from msg dispatcher thread
        public void SQRErrorsDetected(string errorFileContents)
        {
            _frmErrors.Show();
            bool cantRetry = _frmErrors.DisplayErrors(errorFileContents, _targetProgram.SourceLines);

            SQRErrorsToolStripMenuItem.Enabled = true;

            // When DisplayErrors returns true, the run cannot go on. If the #INCLUDE retry was
            // already tried, the form closes without a rerun. Otherwise Retry sets Rerun and
            // RetryParse before closing, and Cancel just closes.
            if (cantRetry)
            {
                if (_runtime.RetryParse)
                {
                    TopMostMessageBox.Show("Even with debugger support removed from #INCLUDE files, this program still exceeds SQR's maximum limits." + "\n\n" + "Please refer to \"Program size limits\" under \"Using the debugger\" in the Help file.", "Maximum Size Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    _runtime.Rerun = false;
                    _runtime.RetryParse = false;
                    this.Close();
                }
                else
                {
                    if (TopMostMessageBox.Show(
                        "This program exceeds one or more of the maximum limits supported by the SQR language." + "\n\n" +
                        "Debugger support adds to the size of the program. The debugger can try reducing the size of the target program by removing debugger support within any #INCLUDE files. If you accept this option, you will not be able to step through procedures or view variables in #INCLUDE files." + "\n\n" +
                        "Do you want to remove debugger support within #INCLUDE files?" + "\n" +
                        "Click Retry to have the debugger do this." + "\n" +
                        "Click Cancel to cancel this run.",
                        "Maximum Size Exceeded", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation)
                        == DialogResult.Retry)
                    {
                        _runtime.Rerun = true;
                        _runtime.RetryParse = true;
                    }

                    this.Close();
                }
            }
        }

        /// <summary>
        /// Handles the end of the SQR process. It clears the arrow and the Prev and Next panes and
        /// disables every running control. Unless the user closed the form, it then reports how SQR
        /// ended and opens any report file written during this run.
        /// </summary>
        public void SQREnded(int returnCode)
        {
            _SQRRunning = false;
            ctlCode.RemoveArrow();
            rtbPrev.Clear();
            rtbNext.Clear();
            btnStep.Enabled = false;
            btnStepOver.Enabled = false;
            btnAutoStep.Enabled = false;
            btnGo.Enabled = false;
            btnRun.Enabled = false;
            btnPause.Enabled = false;
            btnCommit.Enabled = false;

            setStatus("SQR has ended");

            // If we never got the handshake from SQR, retrieve what SQR did put into the comm file name so that it
            // can appear in the Error form

            if (_handshakeReceived == false)
            {
                try
                {
                    _errorWatcher.Start();
                }
                catch { }
            }

            if (!_userCancelledForm)
            {
                string endMessage = "SQR program has ended ";

                // Final profiler figures are shown before the message box appears.
                if (_profilerOn)
                {
                    DisplayProfilerResults();
                }

                // After a handshake only unusual return codes are appended; without one, codes 1
                // to 15 are spelled out and other codes are shown as numbers.
                if (_handshakeReceived)
                { // Message received from SQR, which means that no SQR error occurred
                    if (returnCode != 0 && returnCode != unchecked((int)0xC000013A))
                    { // 0 means "end of program".  C000013A means "user closed the window"
                        endMessage += "with return code " + returnCode.ToString();
                    }
                }
                else
                { // Message did not arrive from SQR.  If the return code is from SQR, display it.  Otherwise assume that
                    // the file was missing (or other error), in which case the error should have appeared in the Error Form
                    switch (returnCode)
                    {
                        case 1:
                            endMessage += "with return code 1 (\"Error exit\")";
                            break;
                        case 2:
                            endMessage += "with return code 2 (\"Cannot process SQRERR.DAT\")";
                            break;
                        case 3:
                            endMessage += "with return code 3 (\"Command-line flag in error\")";
                            break;
                        case 4:
                            endMessage += "with return code 4 (\"Problem creating SQT file\")";
                            break;
                        case 5:
                            endMessage += "with return code 5 (\"Program did not compile\")";
                            break;
                        case 6:
                            endMessage += "with return code 6 (\"Problem with SQR/SQT file (open/read)\")";
                            break;
                        case 7:
                            endMessage += "with return code 7 (\"Problem with LIS file (create/write)\")";
                            break;
                        case 8:
                            endMessage += "with return code 8 (\"Problem with ERR file (create/write)\")";
                            break;
                        case 9:
                            endMessage += "with return code 9 (\"Problem with LOG file (create/write)\")";
                            break;
                        case 10:
                            endMessage += "with return code 10 (\"Problem with POSTSCRI.STR file (open/read)\")";
                            break;
                        case 11:
                            endMessage += "with return code 11 (\"Cannot call SQR recursively\")";
                            break;
                        case 12:
                            endMessage += "with return code 12 (\"Problem with Windows\")";
                            break;
                        case 13:
                            endMessage += "with return code 13 (\"Internal error occurred\")";
                            break;
                        case 14:
                            endMessage += "with return code 14 (\"Problem with SQRWIN.DLL\")";
                            break;
                        case 15:
                            endMessage += "with return code 15 (\"Problem with ZCF file\")";
                            break;
                        default:
                            if (returnCode != unchecked((int)0xC000013A))
                            {
                                endMessage += "with return code " + returnCode.ToString();
                            }
                            break;
                    }
                }
                TopMostMessageBox.Show(endMessage, "End", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                // A report opens only if it was rewritten after Start recorded its time. With the
                // viewer option off, both paths are empty and both times are the same fixed date,
                // so nothing opens.
                if (_handshakeReceived &&
                    getFileLastWriteTime(_PDFPathName) > _existingPDFWriteTime)
                {
                    Process.Start(_PDFPathName);
                }
                if (_handshakeReceived &&
                    getFileLastWriteTime(_HTMLPathName) > _existingHTMLWriteTime)
                {
                    Process.Start(_HTMLPathName);
                }
            }
        }

        public void ShowHistory(string newHistory)
        {
            int i, lineNo;
            string newLine;

            for (i = 0; i < newHistory.Length; i += 8)
            {
                lineNo = Convert.ToInt32(newHistory.Substring(i, 8));
                newLine = _targetProgram.SourceLines[lineNo].Text;

                if (_historyQueue.Count >= 100)
                {
                    _historyQueue.Dequeue();
                    _historyLinesQueue.Dequeue();
                }
                _historyQueue.Enqueue(newLine);
                _historyLinesQueue.Enqueue(lineNo);

                _prevStatementLineNo = lineNo;
            }
            ShowPrevNext("PREV", _prevStatementLineNo);

            string historyText = string.Empty;
            foreach (string item in _historyQueue)
            {
                historyText = historyText + item + "\n";
            }

            // The text is redrawn only while the pane or its detached form is active. The caret
            // then moves to the last character, which brings the newest statement into view.
            if (_debugPaneHistory.PaneOrFormIsActive)
            {
                rtbHistory.Text = historyText;
                rtbHistory.ScrollToCaret();
                rtbHistory.Select(rtbHistory.Text.Length - 1, 0);
                rtbHistory.ScrollToCaret();
            }
        }

        /// <summary>
        /// Fills the Previous or Next pane for the statement at lineNo: the keyword in blue, then
        /// one value request to SQR for each distinct variable in the statement. Each request
        /// carries a fresh sequence number that becomes the pane's current one, and ShowVariable
        /// appends only replies with that number. Late replies for an earlier step are therefore
        /// dropped. Nothing happens when the line is unknown or the pane is hidden.
        /// </summary>
        public void ShowPrevNext(string which, int lineNo)
        {
            int i;
            Hashtable varsAlreadyTicked;
            OutgoingMessage msgToSend;
            Variable v = null;
            SourceLine loopLine;

            loopLine = _targetProgram.SourceLines[lineNo];

            if (loopLine != null)
            {

                DebugPane dp = null;
                RichTextBox rtb = null;

                if (which == "NEXT")
                {
                    dp = _debugPaneNext;
                    rtb = rtbNext;
                }
                else
                {
                    dp = _debugPanePrev;
                    rtb = rtbPrev;
                }

                if (dp.PaneOrFormIsActive)
                {
                    // SelectAll followed by SelectedText replaces the old contents with the
                    // keyword and a space. The keyword is coloured blue and the space set back to
                    // black.
                    rtb.SelectAll();
                    rtb.SelectedText = loopLine.StatementKeyword + " ";
                    rtb.Select(0, loopLine.StatementKeyword.Length);
                    rtb.SelectionColor = Color.FromArgb(255, 0, 0, 255);
                    rtb.Select(loopLine.StatementKeyword.Length, 1);
                    rtb.SelectionColor = Color.FromArgb(255, 0, 0, 0);

                    int seqno = GetNextSequenceNumber();

                    if (which == "NEXT")
                    {
                        _nextStatementSequence = seqno;
                    }
                    else
                    {
                        _prevStatementSequence = seqno;
                    }

                    msgToSend = new OutgoingMessage();
                    msgToSend.Tag = 'V';
                    msgToSend.Modifier = (which == "NEXT") ? 'N' : 'P';

                    varsAlreadyTicked = new Hashtable(25);

                    // The scan starts at lineNo and stops at the next line that has its own
                    // keyword, so continuation lines of a multi-line statement are included. Only
                    // lines flagged InCurrentStatement contribute variables.
                    for (i = lineNo; (loopLine = _targetProgram.SourceLines[i]) != null; i++)
                    {
                        if (i > lineNo && loopLine.StatementKeyword.Length > 0)
                        {
                            break;
                        }
                        if (loopLine.InCurrentStatement)
                        {
                            if (loopLine.Variables != null)
                            {
                                foreach (SourceLineVariable sourceLineVariable in loopLine.Variables)
                                {
                                    if (sourceLineVariable.Type == SourceLineVariableType.Variable)
                                    {
                                        v = ((Variable)_targetProgram.Variables[sourceLineVariable.InternalName]);

                                        if (v != null && v.SupportedForGetSet())
                                        {
                                            // The hashtable keyed by internal name makes a
                                            // variable used twice in the statement get requested
                                            // once.
                                            if (!varsAlreadyTicked.ContainsKey(v.InternalName))
                                            {
                                                msgToSend.VarSpec = v.GetVarSpec();
                                                msgToSend.VarSpec.Sequence = seqno;
                                                SendMessageToSQR(msgToSend.ToString(), false);
                                                varsAlreadyTicked[v.InternalName] = 0;
                                            }
                                        }
                                    }
                                }
                            }

                            // Only for the Next pane of an END-SQL statement is #_SQL-COUNT
                            // requested as well.
                            if (loopLine.StatementKeyword == "END-SQL" && which == "NEXT")
                            {
                                // We can't predict the SQL-STATUS before the SQL is run, but
                                // if the database can try to report it
                                v = ((Variable)_targetProgram.Variables["#_SQL-COUNT"]);

                                if (v != null)
                                {
                                    msgToSend.VarSpec = v.GetVarSpec();
                                    msgToSend.VarSpec.Sequence = seqno;
                                    SendMessageToSQR(msgToSend.ToString(), false);
                                    varsAlreadyTicked[v.InternalName] = 0;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region Profiler

        public void AccumulateProfilerResults(string results)
        {
            int i, messageSize, lineNo, elapsedTime;
            SourceLine loopLine;

            const int SECONDS_BETWEEN_PROFILE_DISPLAYS = 2;    // Arbitrary # of seconds to wait until it's worth showing the new data

            System.TimeSpan secondsBetweenProfileDisplays = TimeSpan.FromSeconds(SECONDS_BETWEEN_PROFILE_DISPLAYS);

            for (messageSize = results.Length, i = 0; i < messageSize; i += 16)
            {
                lineNo = int.Parse(results.Substring(i, 8));
                elapsedTime = int.Parse(results.Substring(i + 8, 8));
                _totalElapsedTime += elapsedTime;
                loopLine = _targetProgram.SourceLines[lineNo];
                loopLine.ExecCount++;

                loopLine.ElapsedTime += elapsedTime;
            }

            if (_totalElapsedTime > 0 &&
                (System.DateTime.Now - _prevDisplayOfProfilerResults) >= secondsBetweenProfileDisplays)
            {
                _prevDisplayOfProfilerResults = System.DateTime.Now;
                DisplayProfilerResults();
            }
        }

        /// <summary>
        /// Lists every line that took at least 1% of the total time, slowest first. Since each
        /// listed line has at least 1%, no more than 100 lines can qualify. The 200-slot arrays
        /// therefore always keep zeros at the front after sorting, and the backward loop stops at
        /// the first zero.
        /// </summary>
        private void DisplayProfilerResults()
        {
            if (_totalElapsedTime > 0)
            {
                int i, barLength;
                int percent;
                int linesCount;
                int resultsCount;
                const int MAX_RESULTS = 200;
                int[] profilerResultsLines = new int[MAX_RESULTS];
                int[] profilerResultsTimes = new int[MAX_RESULTS];
                string programLine;
                float totalElapsedTime;
                SourceLine loopLine;
                ListViewItem item;

                linesCount = _targetProgram.SourceLines.Count;
                resultsCount = -1;

                // Copy the lines that were at least 1 percent of the total time to the temp array
                for (i = 0; i < linesCount; i++)
                {
                    loopLine = _targetProgram.SourceLines[i];

                    // Integer form of "at least 1% of the total": with a total of 1000, a line
                    // needs 10 or more.
                    if ((loopLine.ElapsedTime * 100) >= _totalElapsedTime)
                    {
                        profilerResultsLines[++resultsCount] = i;
                        profilerResultsTimes[resultsCount] = loopLine.ElapsedTime;
                    }
                }

                // Sort the temp array based on the elapsedtime
                Array.Sort(profilerResultsTimes, profilerResultsLines);

                // Display the lines on the form, starting with the slowest
                // (We start counting at the end and stop at the first "0" value)
                lvwProfiler.Items.Clear();

                // Array.Sort ordered both arrays by time, ascending, so the slowest line sits in
                // the last slot and sets the full bar length.
                totalElapsedTime = _totalElapsedTime;

                for (i = MAX_RESULTS - 1; profilerResultsTimes[i] != 0; i--)
                {
                    // Adding 0.49 before truncating rounds the value. A line with 400 of 1000
                    // shows 40% and a full 30-character bar. A line with 15 of 1000 gives 1.5 +
                    // 0.49 = 1.99, shown as 1%, and its bar of 15 / 400 * 30 = 1.125 becomes one
                    // character.
                    percent = (int)((profilerResultsTimes[i] / totalElapsedTime) * 100f + 0.49f);
                    barLength = (int)(profilerResultsTimes[i] / (float)profilerResultsTimes[MAX_RESULTS - 1] * 30f + 0.49f);

                    if (barLength == 0)
                    {
                        barLength = 1;
                    }

                    item = new ListViewItem("lllllllllllllllllllllllllllllll".Substring(0, barLength));
                    item.SubItems.Add(percent.ToString() + "%");
                    loopLine = _targetProgram.SourceLines[profilerResultsLines[i]];
                    item.SubItems.Add(loopLine.ExecCount.ToString());
                    programLine = _targetProgram.SourceLines[profilerResultsLines[i]].Text.Trim();
                    programLine = programLine.Replace("\t", "  ");
                    item.SubItems.Add(programLine);
                    // The tag keeps the source line for lvwProfiler_Click.
                    item.Tag = profilerResultsLines[i].ToString();

                    lvwProfiler.Items.Add(item);
                }
            }
        }
        #endregion

        public void ShowArrayCell(IncomingMessage msg)
        {
            _frmArray.DisplayArrayCell(msg);
        }

        /// <summary>
        /// Handles a variable value sent by SQR, matched to a variable by its row and column. The
        /// modifier picks the use. 'O' is ignored. 'G' answers a click and opens either a
        /// frmVariable for an array field or the inline popup at the last mouse position. 'P' and
        /// 'N' append "name = value" to the Previous or Next pane when the sequence is current. 'W'
        /// stops auto-stepping and opens a frmVariable with its last argument true.
        /// </summary>
        public void ShowVariable(IncomingMessage msg)
        {
            Variable v = _targetProgram.GetVariableByPosition(msg.VarSpec.Row, msg.VarSpec.Col);
            if (v != null)
            {
                // Only the pane text is shortened: values over 50 characters become their first 50
                // plus "...".
                string vString =
                    v.Name +
                    " = " +
                    (msg.Value.Length > 50 ? msg.Value.Substring(0, 50) + "..." : msg.Value);

                switch (msg.Modifier)
                {
                    case 'O':
                        break;
                    case 'G':
                        if (v.Type == VariableType.ArrayField)
                        {
                            // Find out whether this array field occurs more than once
                            bool fieldOccurs = false;
                            // An array field's internal name is ARRAY.FIELD. The field counts as
                            // repeating when a field with that uppercased name has Occurs above
                            // zero.
                            string[] nameParts = v.InternalName.Split(new char[] { '.' });
                            SQRArray sqrArray = (SQRArray)_targetProgram.SQRArrays[nameParts[0]];

                            foreach (SQRArrayField field in sqrArray.Fields)
                            {
                                if (field.Name.ToUpper() == nameParts[1] && field.Occurs > 0)
                                {
                                    fieldOccurs = true;
                                }
                            }

                            frmVariable vForm = new SQRDebug.frmVariable();
                            vForm.Start(this, _runtime, v, null, msg.VarSpec.Sub1, msg.VarSpec.Sub2, fieldOccurs, msg.Value, false);
                            break;
                        }

                        _variablePopupManager.Show(v, v.Name, msg.Value, _mouseX, _mouseY);
                        break;
                    case 'P':
                        if (msg.VarSpec.Sequence == _prevStatementSequence)
                        {
                            rtbPrev.AppendText("\n" + vString);
                        }
                        break;
                    case 'N':
                        if (msg.VarSpec.Sequence == _nextStatementSequence)
                        {
                            rtbNext.AppendText("\n" + vString);
                        }
                        break;
                    case 'W':
                        _autostepping = false;
                        frmVariable frmVar = new SQRDebug.frmVariable();
                        frmVar.Start(this, _runtime, v, null, msg.VarSpec.Sub1, msg.VarSpec.Sub2, false, msg.Value, true);
                        frmVar = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Brings the SQR process's window forward by process id, so the user can type input there;
        /// failures are ignored.
        /// </summary>
        public void YieldFocusForInputStatement()
        {
            try
            {
                Interaction.AppActivate(_SQRProcess.Id);
            }
            catch { }
        }

        /// <summary>
        /// Auto-stepping is turned off first, so no further step follows the warning.
        /// </summary>
        public void CatchSQLError()
        {
            _autostepping = false;
            TopMostMessageBox.Show(
                "A database (SQL) error has occurred in your program and no" + "\n" +
                "ON-ERROR procedure was specified to handle it." + "\n\n" +
                "The debugger has prevented your program from crashing" + "\n" +
                "due to the error. Any information reported by the database" + "\n" +
                "has been written to the SQR log." + "\n\n" +
                "You can now view variable values to help you determine the" + "\n" +
                "cause of this error. You can also attempt to continue program     " + "\n" +
                "execution, although your program may be in an unstable" + "\n" +
                "state and may not have the data it was expecting. Or you" + "\n" +
                "can simply end the program, correct the error and rerun.",
                "Unhandled SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Like CatchSQLError, ends auto-stepping before telling the user that a STOP was
        /// intercepted.
        /// </summary>
        public void CatchSTOP()
        {
            _autostepping = false;
            TopMostMessageBox.Show(
                "A STOP statement has been executed." + "\n\n" +
                "The debugger has temporarily prevented your program from stopping." + "\n\n" +
                "You can now view variable values to help you determine the cause of this STOP. You can also attempt to continue" + "\n" +
                "program execution, although your program may be in an unstable state and may not have the data it was expecting." + "\n" +
                "Or you can simply end the program now.",
                "STOP Statement", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Applies the registry background colour to this form, its split containers and any helper
        /// forms that already exist. It works whether or not those forms have been created.
        /// </summary>
        public void SetBackgroundColor()
        {
            Color bgColor = RegistrySettings.BackgroundColor;

            if (_frmErrors != null)
            {
                _frmErrors.BackColor = bgColor;
            }

            if (_frmCodeAlerts != null)
            {
                _frmCodeAlerts.BackColor = bgColor;
            }

            if (_frmArray != null)
            {
                _frmArray.BackColor = bgColor;
            }

            if (_frmSearch != null)
            {
                _frmSearch.BackColor = bgColor;
            }

            this.BackColor = bgColor;

            splitMapVariables.BackColor = bgColor;
            splitCodeLog.BackColor = bgColor;
            splitRightColumn.BackColor = bgColor;
            splitHistoryPrev.BackColor = bgColor;
            splitNextProfiler.BackColor = bgColor;
        }

        #region event handlers

        /// <summary>
        /// Tears down the run. Auto-stepping stops and _userCancelledForm is set first, so
        /// SQREnded, raised as the process exits, shows nothing. With a built target, this method
        /// sends the end command and waits briefly. It then closes SQR's window, stops the watchers
        /// and dispatcher, and releases the process, command file, helper forms and panes.
        /// Temporary files are always deleted, and then the form hides and the main form reappears.
        /// </summary>
        private void frmDebug_FormClosing(object sender, FormClosingEventArgs e)
        {
            _autostepping = false;
            _userCancelledForm = true;

            if (_targetBuilt)
            {
                try
                {
                    SendMessageToSQR("E ", false);
                }
                catch { }

                Thread.Sleep(100);  // Wait for the T|End message to be sent - just a bit!
                try
                {
                    _SQRProcess.CloseMainWindow();
                }
                catch { }

                _logWatcher.Stop();
                _logWatcher = null;
                _errorWatcher.Stop();
                _errorWatcher = null;
                _msgDispatcher.Stop();
                _msgDispatcher = null;

                try
                {
                    _SQRProcess.Dispose();
                    _SQRProcess = null;
                }
                catch { }

                if (_fsCommFileD2S != null)
                {
                    _fsCommFileD2S.Close();
                    _fsCommFileD2S.Dispose();
                    _fsCommFileD2S = null;
                }

                removeForm(_frmErrors);
                removeForm(_frmCodeAlerts);
                removeForm(_frmArray);
                removeForm(_frmSearch);
                removeForm(_frmStructureChart);

                removeDebugPane(_debugPaneMap);
                removeDebugPane(_debugPaneVariables);
                removeDebugPane(_debugPaneLog);
                removeDebugPane(_debugPaneHistory);
                removeDebugPane(_debugPanePrev);
                removeDebugPane(_debugPaneNext);
                removeDebugPane(_debugPaneProfiler);

                WindowCleaner.CloseWindows();
            }

            TempFileCleaner.DeleteFiles();
            this.Hide();
            _mainForm.ReShow();
        }

        /// <summary>
        /// Disposes a helper form if it exists, ignoring errors; _frmStructureChart stays null
        /// unless the chart was opened.
        /// </summary>
        private void removeForm(Form form)
        {
            if (form != null)
            {
                try
                {
                    form.Dispose();
                    form = null;
                }
                catch { }
            }
        }

        /// <summary>
        /// Disposes a pane wrapper if it exists, ignoring errors.
        /// </summary>
        private void removeDebugPane(DebugPane pane)
        {
            if (pane != null)
            {
                try
                {
                    pane.Dispose();
                    pane = null;
                }
                catch { }
            }
        }

        /// <summary>
        /// Clicks on one column give normal order, then reversed, then normal again, because the
        /// second click resets the remembered column to -1. Clicking a different column always
        /// starts in normal order.
        /// </summary>
        private void lvwVariables_ColumnClick(Object sender, ColumnClickEventArgs e)
        {
            // Determine whether the column is the same as the last column clicked.
            Boolean doReverseSort;

            if (e.Column == _listviewColumnClicked)
            {
                doReverseSort = true;
                _listviewColumnClicked = -1;
            }
            else
            {
                doReverseSort = false;
                _listviewColumnClicked = e.Column;
            }

            // Set the ListViewItemSorter property to a new ListViewItemComparer object.
            lvwVariables.ListViewItemSorter = new ListViewItemComparer(e.Column, doReverseSort);
        }

        /// <summary>
        /// Splits the list width equally between its two columns.
        /// </summary>
        private void lvwVariables_Resize(object sender, EventArgs e)
        {
            int columnWidth = lvwVariables.Width / 2;
            lvwVariables.Columns[0].Width = columnWidth;
            lvwVariables.Columns[1].Width = columnWidth;
        }

        /// <summary>
        /// Shows the value of the clicked variable. Rows whose second column starts with "[global"
        /// are looked up with an empty procedure name. Arrays open in frmArray, and only while SQR
        /// is running. Other supported variables are requested with a 'V'/'G' message, and
        /// ShowVariable shows the reply at the position recorded on mouse-down. 'G' replies are not
        /// checked against a sequence, so the fixed 3 is never compared.
        /// </summary>
        private void lvwVariables_Click(object sender, EventArgs e)
        {
            if (lvwVariables.SelectedItems.Count > 0)
            {
                ListViewItem item = lvwVariables.SelectedItems[0];
                string varName = item.SubItems[0].Text;
                string proc = item.SubItems[1].Text;

                if (proc.StartsWith("[global"))
                {
                    proc = "";
                }

                Variable v = _targetProgram.GetVariable(varName, proc);
                if (v != null)
                {
                    if (v.Type == VariableType.Array)
                    {
                        if (_SQRRunning)
                        {
                            _frmArray.DisplayArray(_targetProgram, v, 0);
                        }
                    }
                    else
                    {
                        if (v.SupportedForGetSet())
                        {
                            OutgoingMessage msg = new OutgoingMessage();
                            msg.VarSpec = v.GetVarSpec();
                            msg.VarSpec.Sequence = 3;
                            msg.Tag = 'V';
                            msg.Modifier = 'G';
                            SendMessageToSQR(msg.ToString(), false);
                        }
                    }
                }
            }
        }

        private void menuToggleBreakpoint_Click(System.Object sender, System.EventArgs e)
        {
            ctlCode.ToggleBreakpointOnCurrentLine();
        }

        /// <summary>
        /// Clears the local breakpoints and sends "BL", the 'B'/'L' form Start uses for the full
        /// list, here with nothing after it. The code margin is then redrawn.
        /// </summary>
        private void menuClearAllBreakpoints_Click(System.Object sender, System.EventArgs e)
        {
            _runtime.Breakpoints.Clear();
            SendMessageToSQR("BL", false);
            ctlCode.RefreshMargin();
        }

        /// <summary>
        /// Sends "WC", forgets all watches and removes the watch dot (image 0) from every row, with
        /// the list redraw batched.
        /// </summary>
        private void menuClearAllVariableWatches_Click(System.Object sender, System.EventArgs e)
        {
            SendMessageToSQR("WC", false);
            _runtime.Watches.Clear();
            lvwVariables.BeginUpdate();
            foreach (ListViewItem item in lvwVariables.Items)
            {
                if (item.ImageIndex == 0)
                {
                    item.ImageIndex = -1;
                }
            }
            lvwVariables.EndUpdate();
        }

        /// <summary>
        /// While auto-stepping, Step only ends auto-stepping and sends no step. The pending timer
        /// tick then finds the flag off and reports SQR paused.
        /// </summary>
        private void btnStep_Click(object sender, EventArgs e)
        {
            ctlCode.RemoveArrow();
            if (_autostepping == false)
            {
                SendMessageToSQR("S ", true);
                setStatus("SQR running...");
            }
            _autostepping = false;
        }

        /// <summary>
        /// On a DO line, Step Over sends "BT" with the start and end lines of the procedure
        /// GetProcedure returns, for example BT120/180, and enables Pause while SQR runs. Any other
        /// line, or a DO whose procedure is not found, falls back to a plain step.
        /// </summary>
        private void btnStepOver_Click(object sender, EventArgs e)
        {
            ctlCode.RemoveArrow();
            _autostepping = false;
            bool done = false;

            if (_nextStatementLineNo != -1)
            {
                SourceLine nextLine = _targetProgram.SourceLines[_nextStatementLineNo];
                if (nextLine != null)
                {
                    if (nextLine.StatementKeyword == "DO")
                    {
                        btnPause.Enabled = true;
                        Procedure proc = _targetProgram.Procedures.GetProcedure(_nextStatementLineNo);
                        if (proc != null)
                        {
                            string lineArg = proc.StartLineNo.ToString() + "/" + proc.EndLineNo.ToString();
                            SendMessageToSQR("BT" + lineArg, true);
                            setStatus("SQR running...");
                            done = true;
                        }
                    }
                }
            }

            if (!done)
            {
                SendMessageToSQR("S ", true);
            }
        }

        /// <summary>
        /// Turns auto-stepping on and sends the first step; later steps come from the auto-step
        /// timer.
        /// </summary>
        private void btnAutoStep_Click(object sender, EventArgs e)
        {
            ctlCode.RemoveArrow();
            _autostepping = true;
            btnPause.Enabled = true;
            SendMessageToSQR("S ", true);
            setStatus("SQR running...");
        }

        /// <summary>
        /// With a breakpoint or watch set, Go sends "G". With none, it sends "R", the same as Run,
        /// after a warning that WarningGo = "N" skips.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            _autostepping = false;
            if (_runtime.Breakpoints.AnySet() || _runtime.Watches.AnySet())
            {
                ctlCode.RemoveArrow();
                btnPause.Enabled = true;
                SendMessageToSQR("G ", true);
                setStatus("SQR running...");
            }
            else
            {
                if (RegistrySettings.WarningGo == "N" ||
                    TopMostMessageBox.Show(
                    "You have not set any breakpoints or variable watches." + "\n" +
                    "The program will run to completion without stopping" + "\n" +
                    "(unless you click Pause or one of the other buttons on" + "\n" +
                    "the toolbar while the program is running).", "Go",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                            == DialogResult.OK)
                {
                    ctlCode.RemoveArrow();
                    btnPause.Enabled = true;
                    SendMessageToSQR("R ", true);
                    setStatus("SQR running...");
                }
            }
        }

        /// <summary>
        /// Sends "R" after a confirmation that WarningRun = "N" skips.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            _autostepping = false;
            if (RegistrySettings.WarningRun == "N" ||
                TopMostMessageBox.Show(
                "This will run the rest of the program, ignoring  " + "\n" +
                "all breakpoints and variable watches.  " + "\n" +
                "However, you can click Pause or one of the" + "\n" +
                "other buttons on the toolbar during this run.", "Run",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                        == DialogResult.OK)
            {
                ctlCode.RemoveArrow();
                btnPause.Enabled = true;
                SendMessageToSQR("R ", true);
                setStatus("SQR running...");
            }
        }

        /// <summary>
        /// Sends "Z" and disables Pause until a running command enables it again. The status
        /// changes once PositionAfterStep reports the stop.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            _autostepping = false;
            btnPause.Enabled = false;
            SendMessageToSQR("Z ", false);
            setStatus("Waiting for SQR to pause...");
        }

        /// <summary>
        /// Only sets the flag and closes; all teardown happens in frmDebug_FormClosing.
        /// </summary>
        private void btnRerun_Click(object sender, EventArgs e)
        {
            _runtime.Rerun = true;
            this.Close();
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends "C" after a confirmation that WarningCommit = "N" skips.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            if (RegistrySettings.WarningCommit == "N" ||
                TopMostMessageBox.Show(
                "Caution:  Issuing a COMMIT while a BEGIN-SELECT" + "\n" +
                "loop is active can cause unpredictable results under" + "  " + "\n" +
                "certain databases and configurations." + "\n\n" +
                "Click OK to issue the COMMIT, or Cancel to return" + "\n" +
                "without committing your database changes.", "COMMIT",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1)
                        == DialogResult.OK)
            {
                SendMessageToSQR("C ", false);
            }
        }

        private void btnCodeAlerts_Click(object sender, EventArgs e)
        {
            _frmCodeAlerts.Show();
        }

        /// <summary>
        /// The structure chart is built on first request and reused after that.
        /// </summary>
        private void btnChart_Click(object sender, EventArgs e)
        {
            if (_frmStructureChart == null)
            {
                _frmStructureChart = new frmStructureChart(_runtime.SQRProgramFullName, _targetProgram.Procedures, _targetProgram.ProcedureCalls);
            }

            if (_frmStructureChart != null)
            {
                _frmStructureChart.Show();
                _frmStructureChart.BringToFront();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Global.showHelpFile(this, "debugger.htm");
        }

        private void lvwVariables_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            RecordMousePosition(sender, e);
        }

        private void rtbLog_MouseDown(object sender, MouseEventArgs e)
        {
            RecordMousePosition(sender, e);
        }

        /// <summary>
        /// Converts a mouse position from the sending control's coordinates to this form's client
        /// area, so the popup can be placed on the form whichever pane was clicked.
        /// </summary>
        public void RecordMousePosition(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point p;
            Point ptclient;

            p = ((Control)sender).PointToScreen(e.Location);
            ptclient = this.PointToClient(p);
            _mouseX = ptclient.X;
            _mouseY = ptclient.Y;
        }

        /// <summary>
        /// Highlights the code line of the chosen map node. The first four characters of its tag
        /// are dropped and the rest is read as the line number.
        /// </summary>
        private void tvwMap_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selections made by selectNearestNode are skipped here.
            if (!_suppressCodeHighlight)
            {
                TreeNode node = tvwMap.SelectedNode;
                if (node != null)
                {
                    int lineno = Convert.ToInt32(node.Tag.ToString().Substring(4));
                    ctlCode.HighlightCodeLine(lineno);
                }
            }
        }

        #endregion

        // Toolstrip event handlers
        private void cboFontName_TextChanged(object sender, EventArgs e)
        {
            // Font changes are saved to the registry right away. Mono clears the text before it
            // sets a new one; the empty text is no font.
            if (cboFontName.Text != _fontName && cboFontName.Text.Length > 0)
            {
                _fontName = cboFontName.Text;
                setFont();
                RegistrySettings.FontName = _fontName;
            }
        }

        /// <summary>
        /// Ignores text that is not a positive integer, such as an empty box while the user types.
        /// A real change is applied and saved.
        /// </summary>
        private void cboFontSize_TextChanged(object sender, EventArgs e)
        {
            int newSize;

            if (!int.TryParse(cboFontSize.Text, out newSize) || newSize <= 0)
            {
                return;
            }

            if (newSize != _fontSize)
            {
                _fontSize = newSize;
                setFont();
                RegistrySettings.FontSize = _fontSize;
            }
        }

        /// <summary>
        /// Applies the chosen font to every pane. The code box gets the full size; the other panes
        /// get a smaller one. Sizes up to 7 are kept, 8 and 9 lose one point, and 10 and above lose
        /// two, so 12 becomes 10. The code box is given its contents again, which needs
        /// _targetProgram to be set, and code alerts are rebuilt in the new font.
        /// </summary>
        private void setFont()
        {
            // _fontSize is set, now set it smaller to fit the panes
            int smallerFontSize = _fontSize;
            if (_fontSize > 7)
            {
                if (_fontSize > 9)
                {
                    smallerFontSize -= 2;
                }
                else
                {
                    smallerFontSize--;
                }
            }

            ctlCode.SetFont(_fontName, _fontSize);
            ctlCode.SetContents(
                this,
                _targetProgram,
                _runtime,
                _frmArray,
                _variablePopupManager);

            Font newFont = new Font(_fontName, smallerFontSize);
            tvwMap.Font = newFont;
            lvwVariables.Font = newFont;
            rtbLog.Font = newFont;
            rtbHistory.Font = newFont;
            rtbPrev.SelectAll();
            rtbPrev.SelectionFont = newFont;
            rtbNext.SelectAll();
            rtbNext.SelectionFont = newFont;

            pnlVarTxtValue.Font = new Font(_fontName, _fontSize);

            pnlVarLblName.Font = new Font(pnlVarLblName.Font.FontFamily.ToString(), smallerFontSize);

            // The three popup controls are centred vertically within the tallest of them, and the
            // panel height adds 10 for its top and bottom padding of 3 and 7. Heights of 16, 13
            // and 13 give top margins 0, 1 and 1 and a panel height of 26.
            int moreHeight = pnlVarLblMore.Height;
            int txtHeight = pnlVarTxtValue.Height;
            int lblHeight = pnlVarLblName.Height;
            int maxHeight = moreHeight > txtHeight ? moreHeight : txtHeight;
            maxHeight = maxHeight > lblHeight ? maxHeight : lblHeight;

            pnlVarLblName.Margin = new Padding(0, (maxHeight - lblHeight) / 2, 0, 0);
            pnlVarTxtValue.Margin = new Padding(0, (maxHeight - txtHeight) / 2, 0, 0);
            pnlVarLblMore.Margin = new Padding(0, (maxHeight - moreHeight) / 2, 0, 0);
            pnlVarPopup.Height = maxHeight + 10;
            pnlVarPopup.Invalidate();

            // The fonts are not disposed: the controls keep them, and Mono paints with them.

            _frmCodeAlerts.BuildCodeAlerts(
                _targetProgram.Variables,
                _targetProgram.Procedures,
                _targetProgram.OneCharConstantsFound,
                _targetProgram.SubVars,
                _fontName);
        }

        public bool AutoStepping
        {
            get
            {
                return _autostepping;
            }
        }

        public bool SQRRunning
        {
            get
            {
                return _SQRRunning;
            }
        }

        /// <summary>
        /// Schedules one auto-step after a delay that depends on the speed: 1200, 725, 500, 175 and
        /// 10 ms for speeds 1 to 5, and 500 ms for any other value.
        /// </summary>
        public void StartAutoStepTimer()
        {
            switch (_autoStepSpeed)
            {
                case 1:
                    timerAutoStep.Interval = 1200;
                    break;
                case 2:
                    timerAutoStep.Interval = 725;
                    break;
                case 3:
                    timerAutoStep.Interval = 500;
                    break;
                case 4:
                    timerAutoStep.Interval = 175;
                    break;
                case 5:
                    timerAutoStep.Interval = 10;
                    break;
                default:
                    timerAutoStep.Interval = 500;
                    break;
            }

            timerAutoStep.Enabled = true;
        }

        /// <summary>
        /// The timer fires once and turns itself off. The step is sent only if auto-stepping was
        /// not cancelled in the meantime.
        /// </summary>
        private void timerAutoStep_Tick(object sender, EventArgs e)
        {
            timerAutoStep.Enabled = false;
            if (_autostepping)
            {
                SendMessageToSQR("S", true);
            }
            else
            {
                setStatus("SQR paused");
            }
        }

        /// <summary>
        /// Maps the clicked speed item to 1 to 5 by its control name, with unknown names falling
        /// back to 3. It then updates the check marks and saves the choice.
        /// </summary>
        private void btnAutoStepSpeed_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem widgetTouched = (ToolStripMenuItem)sender;

            switch (widgetTouched.Name)
            {
                case "btnAutoStepSpeedVerySlow":
                    _autoStepSpeed = 1;
                    break;
                case "btnAutoStepSpeedSlow":
                    _autoStepSpeed = 2; ;
                    break;
                case "btnAutoStepSpeedMedium":
                    _autoStepSpeed = 3;
                    break;
                case "btnAutoStepSpeedFast":
                    _autoStepSpeed = 4;
                    break;
                case "btnAutoStepSpeedVeryFast":
                    _autoStepSpeed = 5;
                    break;
                default:
                    _autoStepSpeed = 3;
                    break;
            }

            SetAutoStepSpeedChecked();

            RegistrySettings.AutoStepSpeed = _autoStepSpeed;
        }

        /// <summary>
        /// Exactly one item is checked when the speed is 1 to 5, and none otherwise.
        /// </summary>
        private void SetAutoStepSpeedChecked()
        {
            btnAutoStepSpeedVerySlow.Checked = (_autoStepSpeed == 1);
            btnAutoStepSpeedSlow.Checked = (_autoStepSpeed == 2);
            btnAutoStepSpeedMedium.Checked = (_autoStepSpeed == 3);
            btnAutoStepSpeedFast.Checked = (_autoStepSpeed == 4);
            btnAutoStepSpeedVeryFast.Checked = (_autoStepSpeed == 5);
        }

        /// <summary>
        /// Cycles 1 to 9 and back to 1, so the number after 9 is 1. A stale reply can match only
        /// after nine newer requests have gone out.
        /// </summary>
        private int GetNextSequenceNumber()
        {
            _currSequence++;
            if (_currSequence > 9)
            {
                _currSequence = 1;
            }
            return _currSequence;
        }

        private void frmDebug_Load(object sender, EventArgs e)
        {
        }

        private void pnlVarTxtValue_TextChanged(object sender, EventArgs e)
        {
            _variablePopupManager.TextChanged();
        }


        /// <summary>
        /// Escape hides the popup. Enter hides it only when SetNewValue accepts the text; otherwise
        /// the popup stays open so the value can be corrected.
        /// </summary>
        private void pnlVarTxtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Escape:
                    pnlVarPopup.SendToBack();
                    e.Handled = true;
                    break;
                case (char)Keys.Enter:
                    if (_variablePopupManager.SetNewValue(pnlVarTxtValue.Text))
                    {
                        pnlVarPopup.SendToBack();
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Leaving the value box hides the popup.
        /// </summary>
        private void pnlVarTxtValue_Leave(object sender, EventArgs e)
        {
            pnlVarPopup.SendToBack();
        }

        private void pnlVarPopup_Paint(object sender, PaintEventArgs e)
        {
            _variablePopupManager.Paint(e);
        }

        /// <summary>
        /// Closes the popup when its timer runs out. Focus goes back to the variables list or the
        /// code pane, depending on where the popup came from. The label backgrounds are set to the
        /// panel's colour and the text to black.
        /// </summary>
        private void timerPopup_Tick(object sender, EventArgs e)
        {
            timerPopup.Stop();
            timerPopup.Enabled = false;

            Color popupBackColor = pnlVarPopup.BackColor;

            pnlVarPopup.SendToBack();

            if (pnlVarTxtValue.Focused)
            {
                if (_variablePopupManager.VariableListHadFocus())
                {
                    lvwVariables.Focus();
                }
                else
                {
                    ctlCode.Focus();
                }
            }

            pnlVarPopup.BackColor = popupBackColor;
            pnlVarLblName.BackColor = popupBackColor;
            pnlVarLblSpacer.BackColor = popupBackColor;
            pnlVarPopup.ForeColor = Color.FromArgb(255, 0, 0, 0);
            pnlVarTxtValue.ForeColor = Color.FromArgb(255, 0, 0, 0);
        }

        private void pnlVarLblMore_Click(object sender, EventArgs e)
        {
            _variablePopupManager.MoreButtonClick();
        }

        /// <summary>
        /// Toggles the profiler. The title goes to the detached form if there is one, otherwise to
        /// the group box, and it is also stored on the pane. The list background is lighter while
        /// on, and SQR gets "P1" or "P0".
        /// </summary>
        private void btnStartStop_Click(object sender, EventArgs e)
        {
            if (_profilerOn)
            {
                _profilerOn = false;
                btnStartStop.Text = "Start";

                if (_debugPaneProfiler.DetachedFormIsActive)
                {
                    _debugPaneProfiler.SetDetachedFormTitle("Profiler [OFF]");
                }
                else
                {
                    groupProfiler.Text = "Profiler [OFF]";
                }
                _debugPaneProfiler.Text = "Profiler [OFF]";
                lvwProfiler.BackColor = Color.FromArgb(255, 230, 230, 230);
                SendMessageToSQR("P0", false);
            }
            else
            {
                _profilerOn = true;
                btnStartStop.Text = "Stop";

                if (_debugPaneProfiler.DetachedFormIsActive)
                {
                    _debugPaneProfiler.SetDetachedFormTitle("Profiler [ON]");
                }
                else
                {
                    groupProfiler.Text = "Profiler [ON]";
                }
                _debugPaneProfiler.Text = "Profiler [ON]";
                lvwProfiler.BackColor = Color.FromArgb(255, 245, 245, 245);
                SendMessageToSQR("P1", false);
            }
        }

        private void pnlVarTxtValue_Click(object sender, EventArgs e)
        {
            _variablePopupManager.TxtValueClick();
        }

        private void pnlVarTxtValue_MouseDown(object sender, MouseEventArgs e)
        {
            _variablePopupManager.TxtValueClick();
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.showHelpNavigation(this, HelpNavigator.TableOfContents);
        }

        private void indexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.showHelpNavigation(this, HelpNavigator.Index);
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.showHelpNavigation(this, HelpNavigator.Find);
        }

        private void sQRErrorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _frmErrors.Show();
        }

        private void codeAlertsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _frmCodeAlerts.Show();
        }

        /// <summary>
        /// Adds or removes the watch dot on the variables-list row for a variable. Array fields are
        /// listed by array name with type "[array]". Other variables are listed by name, with
        /// "[global]" for procedure 0 or else their procedure name. Only the first matching row is
        /// touched, and nothing changes if the dot is already in the requested state.
        /// </summary>
        public void SetClearVarListWatchDot(Variable var, bool set)
        {
            string itemName;
            string itemType;
            int itemImageIndex;

            if (var.Type == VariableType.ArrayField)
            {
                string[] arrayCompKeys = var.Name.Split('.');
                itemName = arrayCompKeys[0];
                itemType = "[array]";
            }
            else
            {
                itemName = var.Name;
                itemType = (var.ProcNo == 0) ? ("[global]") : (_targetProgram.Procedures.GetNameByProcNo(var.ProcNo));
            }

            foreach (ListViewItem item in lvwVariables.Items)
            {
                if (item.SubItems[0].Text == itemName)
                {
                    if (item.SubItems[1].Text == itemType)
                    {
                        itemImageIndex = item.ImageIndex;
                        if (set && itemImageIndex == -1)
                        {
                            item.ImageIndex = 0;
                        }
                        else if (!set && itemImageIndex == 0)
                        {
                            lvwVariables.BeginUpdate();

                            item.ImageIndex = -1;
                            lvwVariables.EndUpdate();
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Waits up to five times 50 ms for the selection to appear, then highlights the line
        /// stored in the row's tag; any error is ignored.
        /// </summary>
        private void lvwProfiler_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem item;

                for (int i = 0; i++ < 5 && lvwProfiler.SelectedItems.Count == 0; )
                {
                    System.Threading.Thread.Sleep(50);
                }

                if (lvwProfiler.SelectedItems.Count > 0)
                {
                    item = lvwProfiler.SelectedItems[0];
                    ctlCode.HighlightCodeLine(int.Parse(item.Tag.ToString()));
                }
            }
            catch { }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout form = new frmAbout();
            form.Show();
        }

        /// <summary>
        /// When the options dialog is accepted with parse-related changes, the target program is
        /// told to reinitialise.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOptions form = new frmOptions(_mainForm, this, string.Empty, string.Empty, string.Empty);

            if (form.ShowDialog() == DialogResult.OK && form.ParseRelatedChangesMade)
            {
                if (_targetProgram != null)
                {
                    _targetProgram.ForceReInit();
                }
            }
        }


        /// <summary>
        /// List redraws are suspended for the length of a window resize and resumed in ResizeEnd.
        /// </summary>
        private void frmDebug_ResizeBegin(object sender, EventArgs e)
        {
            lvwVariables.BeginUpdate();
        }

        private void frmDebug_ResizeEnd(object sender, EventArgs e)
        {
            lvwVariables.EndUpdate();
        }

        /// <summary>
        /// Clicking the Next pane or its frame highlights the next statement; before the first stop
        /// the line is -1.
        /// </summary>
        private void groupNext_Click(object sender, EventArgs e)
        {
            ctlCode.HighlightCodeLine(_nextStatementLineNo);
        }

        private void rtbNext_Click(object sender, EventArgs e)
        {
            ctlCode.HighlightCodeLine(_nextStatementLineNo);
        }

        /// <summary>
        /// Clicking the Previous pane or its frame highlights the previous statement, which is also
        /// -1 until SQR reports one.
        /// </summary>
        private void groupPrev_Click(object sender, EventArgs e)
        {
            ctlCode.HighlightCodeLine(_prevStatementLineNo);
        }

        private void rtbPrev_Click(object sender, EventArgs e)
        {
            ctlCode.HighlightCodeLine(_prevStatementLineNo);
        }

        /// <summary>
        /// Maps the clicked text row to the matching entry of the line queue. A click past the last
        /// entry, such as the empty row after the final newline, leaves -1. Focus then moves to the
        /// code pane.
        /// </summary>
        private void rtbHistory_Click(object sender, EventArgs e)
        {
            int lineNo = -1;
            int[] stmtLines = _historyLinesQueue.ToArray();

            try
            {
                lineNo = stmtLines[rtbHistory.GetLineFromCharIndex(rtbHistory.SelectionStart)];
            }
            catch { }

            ctlCode.HighlightCodeLine(lineNo);

            rtbHistory.SelectionLength = 0;

            ctlCode.Focus();
        }

        private void setStatus(string text)
        {
            lblStatus.Text = text;
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ctlCode.Copy();
        }

        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            copyToolStripMenuItem_Click(sender, e);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the code box contents under a name the user picks, and reports any failure in a
        /// message box.
        /// </summary>
        private void saveCodeAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dlgSaveFile.Title = "Save Expanded Code";
            dlgSaveFile.Filter = "SQR files (*.SQR)|*.SQR|All files (*.*)|*.*";
            dlgSaveFile.FileName = "expanded_code.sqr";

            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ctlCode.SaveCodeAsFile(dlgSaveFile.FileName);
                }
                catch
                {
                    TopMostMessageBox.Show("Could not create the file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            saveCodeAsToolStripMenuItem_Click(sender, e);
        }

        private void printCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Write-only pass-through to the code box.
        /// </summary>
        public bool IgnoreFirstClick
        {
            set { ctlCode.IgnoreFirstClick = value; }
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmRegister form = new frmRegister();
            form.Show();
        }

        private void findToolStripButton_Click(object sender, EventArgs e)
        {
            findToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The search form is reused across calls and brought to the front each time.
        /// </summary>
        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _frmSearch.Show();
            _frmSearch.BringToFront();
        }

        private void tvwMap_MouseEnter(object sender, EventArgs e)
        {
            RequestFocus(tvwMap);
        }

        private void lvwVariables_MouseEnter(object sender, EventArgs e)
        {
            RequestFocus(lvwVariables);
        }

        private void rtbLog_MouseEnter(object sender, EventArgs e)
        {
            RequestFocus(rtbLog);
        }

        private void rtbHistory_MouseEnter(object sender, EventArgs e)
        {
            RequestFocus(rtbHistory);
        }

        private void rtbPrev_MouseEnter(object sender, EventArgs e)
        {
            RequestFocus(rtbPrev);
        }

        private void rtbNext_MouseEnter(object sender, EventArgs e)
        {
            RequestFocus(rtbNext);
        }

        private void lvwProfiler_MouseEnter(object sender, EventArgs e)
        {
            RequestFocus(lvwProfiler);
        }

        /// <summary>
        /// The timer is paused while the watcher reads, so no tick starts during TimerTick. At the
        /// default 100 ms interval it does nothing before Start creates the watcher or after
        /// closing clears it.
        /// </summary>
        private void timerLogWatcher_Tick(object sender, EventArgs e)
        {
            if (_logWatcher != null)
            {
                timerLogWatcher.Enabled = false;
                _logWatcher.TimerTick();
                timerLogWatcher.Enabled = true;
            }
        }

        /// <summary>
        /// Each detach icon opens its pane in a separate form through its DebugPane.
        /// </summary>
        private void picDetachLog_Click(object sender, EventArgs e)
        {
            _debugPaneLog.OpenDetachedForm();
        }

        private void picDetachMap_Click(object sender, EventArgs e)
        {
            _debugPaneMap.OpenDetachedForm();
        }

        private void picDetachVariables_Click(object sender, EventArgs e)
        {
            _debugPaneVariables.OpenDetachedForm();
        }

        private void picDetachHistory_Click(object sender, EventArgs e)
        {
            _debugPaneHistory.OpenDetachedForm();
        }

        private void picDetachPrev_Click(object sender, EventArgs e)
        {
            _debugPanePrev.OpenDetachedForm();
        }

        private void picDetachNext_Click(object sender, EventArgs e)
        {
            _debugPaneNext.OpenDetachedForm();
        }

        private void picDetachProfiler_Click(object sender, EventArgs e)
        {
            _debugPaneProfiler.OpenDetachedForm();
        }

        private void debuggerPanelHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.showHelpFile(this, "debugger.htm");
        }

        private void structureChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnChart_Click(null, null);
        }

        /// <summary>
        /// Shows the pane, or closes its detached form before hiding it.
        /// </summary>
        private void handleViewMenuCheckedChanged(bool itemChecked, DebugPane debugPane)
        {
            if (itemChecked)
            {
                debugPane.ShowPane();
            }
            else
            {
                debugPane.ForceCloseDetachedForm();
                debugPane.HidePane();
            }
        }

        /// <summary>
        /// Each View item stores its state in Global, which the constructor reads on the next open,
        /// and shows or hides its pane.
        /// </summary>
        private void programMapToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Global.ViewMenuProgramMap = programMapToolStripMenuItem.Checked;
            handleViewMenuCheckedChanged(Global.ViewMenuProgramMap, _debugPaneMap);
        }

        private void variablesToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Global.ViewMenuVariables = variablesToolStripMenuItem.Checked;
            handleViewMenuCheckedChanged(Global.ViewMenuVariables, _debugPaneVariables);
        }

        private void sQRLogToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Global.ViewMenuSQRLog = sQRLogToolStripMenuItem.Checked;
            handleViewMenuCheckedChanged(Global.ViewMenuSQRLog, _debugPaneLog);
        }

        private void last100StatementsToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Global.ViewMenuHistory = last100StatementsToolStripMenuItem.Checked;
            handleViewMenuCheckedChanged(Global.ViewMenuHistory, _debugPaneHistory);
        }

        private void previousStatementToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Global.ViewMenuPrevStatement = previousStatementToolStripMenuItem.Checked;
            handleViewMenuCheckedChanged(Global.ViewMenuPrevStatement, _debugPanePrev);
        }

        private void nextStatementToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Global.ViewMenuNextStatement = nextStatementToolStripMenuItem.Checked;
            handleViewMenuCheckedChanged(Global.ViewMenuNextStatement, _debugPaneNext);
        }

        private void profilerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Global.ViewMenuProfiler = profilerToolStripMenuItem.Checked;
            handleViewMenuCheckedChanged(Global.ViewMenuProfiler, _debugPaneProfiler);
        }

        /// <summary>
        /// Each close icon only unchecks its View item; the CheckedChanged handler does the hiding
        /// and saving.
        /// </summary>
        private void picCloseMap_Click(object sender, EventArgs e)
        {
            programMapToolStripMenuItem.Checked = false;
        }

        private void picCloseVariables_Click(object sender, EventArgs e)
        {
            variablesToolStripMenuItem.Checked = false;
        }

        private void picCloseLog_Click(object sender, EventArgs e)
        {
            sQRLogToolStripMenuItem.Checked = false;
        }

        private void picCloseHistory_Click(object sender, EventArgs e)
        {
            last100StatementsToolStripMenuItem.Checked = false;
        }

        private void picClosePrev_Click(object sender, EventArgs e)
        {
            previousStatementToolStripMenuItem.Checked = false;
        }

        private void picCloseNext_Click(object sender, EventArgs e)
        {
            nextStatementToolStripMenuItem.Checked = false;
        }

        private void picCloseProfiler_Click(object sender, EventArgs e)
        {
            profilerToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Opens the troubleshooting web page through the shell.
        /// </summary>
        private void troubleshootingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.selberio.com/sp-debugger-for-sqr-troubleshooting.html");
        }
    }
}
