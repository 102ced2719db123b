namespace SQRDebug
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRun = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRunRun = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRunViewCommandLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.lblProgram = new System.Windows.Forms.Label();
            this.txtProgram = new System.Windows.Forms.TextBox();
            this.btnBrowseProgram = new System.Windows.Forms.Button();
            this.lblSQRFolder = new System.Windows.Forms.Label();
            this.txtSQRFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseSQRFolder = new System.Windows.Forms.Button();
            this.lblZIF = new System.Windows.Forms.Label();
            this.txtZIF = new System.Windows.Forms.TextBox();
            this.btnBrowseZIF = new System.Windows.Forms.Button();
            this.lblLisFolder = new System.Windows.Forms.Label();
            this.txtLisFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseLisFolder = new System.Windows.Forms.Button();
            this.lblLogFile = new System.Windows.Forms.Label();
            this.txtLogFile = new System.Windows.Forms.TextBox();
            this.lblInclude1 = new System.Windows.Forms.Label();
            this.txtInclude1 = new System.Windows.Forms.TextBox();
            this.btnBrowseInclude1 = new System.Windows.Forms.Button();
            this.lblInclude2 = new System.Windows.Forms.Label();
            this.txtInclude2 = new System.Windows.Forms.TextBox();
            this.btnBrowseInclude2 = new System.Windows.Forms.Button();
            this.lblInclude3 = new System.Windows.Forms.Label();
            this.txtInclude3 = new System.Windows.Forms.TextBox();
            this.btnBrowseInclude3 = new System.Windows.Forms.Button();
            this.lblInclude4 = new System.Windows.Forms.Label();
            this.txtInclude4 = new System.Windows.Forms.TextBox();
            this.btnBrowseInclude4 = new System.Windows.Forms.Button();
            this.lblFlags = new System.Windows.Forms.Label();
            this.txtFlags = new System.Windows.Forms.TextBox();
            this.lblParms = new System.Windows.Forms.Label();
            this.txtParms = new System.Windows.Forms.TextBox();

            this.lblDatabaseType = new System.Windows.Forms.Label();
            this.cboDatabaseType = new System.Windows.Forms.ComboBox();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.txtDatabaseName = new System.Windows.Forms.TextBox();
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkNTAuthentication = new System.Windows.Forms.CheckBox();
            this.chkLaunchViewer = new System.Windows.Forms.CheckBox();
            this.grpRunMode = new System.Windows.Forms.GroupBox();
            this.radRunDebug = new System.Windows.Forms.RadioButton();
            this.radRunNoDebug = new System.Windows.Forms.RadioButton();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnViewCommandLine = new System.Windows.Forms.Button();
            this.lnkNewVersion = new System.Windows.Forms.LinkLabel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.mnuMain.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.grpRunMode.SuspendLayout();
            this.SuspendLayout();
            //
            // mnuMain
            //
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuRun,
            this.mnuTools,
            this.mnuHelp});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(584, 24);
            this.mnuMain.TabIndex = 0;
            //
            // mnuFile
            //
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileOpen,
            this.mnuFileSave,
            this.mnuFileSaveAs,
            this.mnuFileSep1,
            this.mnuFileExit});
            //
            // mnuFileOpen
            //
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.Text = "&Open Configuration...";
            this.mnuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            //
            // mnuFileSave
            //
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.Text = "&Save Configuration";
            this.mnuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            //
            // mnuFileSaveAs
            //
            this.mnuFileSaveAs.Name = "mnuFileSaveAs";
            this.mnuFileSaveAs.Text = "Save Configuration &As...";
            this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
            //
            // mnuFileSep1
            //
            this.mnuFileSep1.Name = "mnuFileSep1";
            //
            // mnuFileExit
            //
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            //
            // mnuRun
            //
            this.mnuRun.Name = "mnuRun";
            this.mnuRun.Text = "&Run";
            this.mnuRun.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRunRun,
            this.mnuRunViewCommandLine});
            //
            // mnuRunRun
            //
            this.mnuRunRun.Name = "mnuRunRun";
            this.mnuRunRun.Text = "&Run";
            this.mnuRunRun.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5));
            this.mnuRunRun.Click += new System.EventHandler(this.btnRun_Click);
            //
            // mnuRunViewCommandLine
            //
            this.mnuRunViewCommandLine.Name = "mnuRunViewCommandLine";
            this.mnuRunViewCommandLine.Text = "&View Command Line";
            this.mnuRunViewCommandLine.Click += new System.EventHandler(this.mnuRunViewCommandLine_Click);
            //
            // mnuTools
            //
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Text = "&Tools";
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolsOptions,
            this.mnuToolsWizard});
            //
            // mnuToolsOptions
            //
            this.mnuToolsOptions.Name = "mnuToolsOptions";
            this.mnuToolsOptions.Text = "&Options...";
            this.mnuToolsOptions.Click += new System.EventHandler(this.mnuToolsOptions_Click);
            //
            // mnuToolsWizard
            //
            this.mnuToolsWizard.Name = "mnuToolsWizard";
            this.mnuToolsWizard.Text = "Setup &Wizard...";
            this.mnuToolsWizard.Click += new System.EventHandler(this.mnuToolsWizard_Click);
            //
            // mnuHelp
            //
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpPanel,
            this.mnuHelpContents,
            this.mnuHelpIndex,
            this.mnuHelpSearch,
            this.mnuHelpSep1,
            this.mnuHelpRegister,
            this.mnuHelpAbout});
            //
            // mnuHelpPanel
            //
            this.mnuHelpPanel.Name = "mnuHelpPanel";
            this.mnuHelpPanel.Text = "Configuration Panel &Help";
            this.mnuHelpPanel.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1));
            this.mnuHelpPanel.Click += new System.EventHandler(this.mnuHelpPanel_Click);
            //
            // mnuHelpContents
            //
            this.mnuHelpContents.Name = "mnuHelpContents";
            this.mnuHelpContents.Text = "&Contents";
            this.mnuHelpContents.Click += new System.EventHandler(this.mnuHelpContents_Click);
            //
            // mnuHelpIndex
            //
            this.mnuHelpIndex.Name = "mnuHelpIndex";
            this.mnuHelpIndex.Text = "&Index";
            this.mnuHelpIndex.Click += new System.EventHandler(this.mnuHelpIndex_Click);
            //
            // mnuHelpSearch
            //
            this.mnuHelpSearch.Name = "mnuHelpSearch";
            this.mnuHelpSearch.Text = "&Search";
            this.mnuHelpSearch.Click += new System.EventHandler(this.mnuHelpSearch_Click);
            //
            // mnuHelpSep1
            //
            this.mnuHelpSep1.Name = "mnuHelpSep1";
            //
            // mnuHelpRegister
            //
            this.mnuHelpRegister.Name = "mnuHelpRegister";
            this.mnuHelpRegister.Text = "&Register...";
            this.mnuHelpRegister.Click += new System.EventHandler(this.mnuHelpRegister_Click);
            //
            // mnuHelpAbout
            //
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Text = "&About...";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            //
            // pnlSettings
            //
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSettings.AutoScroll = true;
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.TabIndex = 1;
            this.pnlSettings.Controls.Add(this.lblProgram);
            this.pnlSettings.Controls.Add(this.txtProgram);
            this.pnlSettings.Controls.Add(this.btnBrowseProgram);
            this.pnlSettings.Controls.Add(this.lblSQRFolder);
            this.pnlSettings.Controls.Add(this.txtSQRFolder);
            this.pnlSettings.Controls.Add(this.btnBrowseSQRFolder);
            this.pnlSettings.Controls.Add(this.lblZIF);
            this.pnlSettings.Controls.Add(this.txtZIF);
            this.pnlSettings.Controls.Add(this.btnBrowseZIF);
            this.pnlSettings.Controls.Add(this.lblLisFolder);
            this.pnlSettings.Controls.Add(this.txtLisFolder);
            this.pnlSettings.Controls.Add(this.btnBrowseLisFolder);
            this.pnlSettings.Controls.Add(this.lblLogFile);
            this.pnlSettings.Controls.Add(this.txtLogFile);
            this.pnlSettings.Controls.Add(this.lblInclude1);
            this.pnlSettings.Controls.Add(this.txtInclude1);
            this.pnlSettings.Controls.Add(this.btnBrowseInclude1);
            this.pnlSettings.Controls.Add(this.lblInclude2);
            this.pnlSettings.Controls.Add(this.txtInclude2);
            this.pnlSettings.Controls.Add(this.btnBrowseInclude2);
            this.pnlSettings.Controls.Add(this.lblInclude3);
            this.pnlSettings.Controls.Add(this.txtInclude3);
            this.pnlSettings.Controls.Add(this.btnBrowseInclude3);
            this.pnlSettings.Controls.Add(this.lblInclude4);
            this.pnlSettings.Controls.Add(this.txtInclude4);
            this.pnlSettings.Controls.Add(this.btnBrowseInclude4);
            this.pnlSettings.Controls.Add(this.lblFlags);
            this.pnlSettings.Controls.Add(this.txtFlags);
            this.pnlSettings.Controls.Add(this.lblParms);
            this.pnlSettings.Controls.Add(this.txtParms);

            this.pnlSettings.Controls.Add(this.lblDatabaseType);
            this.pnlSettings.Controls.Add(this.cboDatabaseType);
            this.pnlSettings.Controls.Add(this.lblDatabaseName);
            this.pnlSettings.Controls.Add(this.txtDatabaseName);
            this.pnlSettings.Controls.Add(this.lblUserID);
            this.pnlSettings.Controls.Add(this.txtUserID);
            this.pnlSettings.Controls.Add(this.lblPassword);
            this.pnlSettings.Controls.Add(this.txtPassword);
            this.pnlSettings.Controls.Add(this.chkNTAuthentication);
            this.pnlSettings.Controls.Add(this.chkLaunchViewer);
            this.pnlSettings.Controls.Add(this.grpRunMode);
            this.pnlSettings.Controls.Add(this.btnRun);
            this.pnlSettings.Controls.Add(this.btnViewCommandLine);
            this.pnlSettings.Controls.Add(this.lnkNewVersion);
            this.pnlSettings.Controls.Add(this.lblStatus);
            //
            // lblProgram
            //
            this.lblProgram.AutoSize = true;
            this.lblProgram.Location = new System.Drawing.Point(8, 11);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.TabIndex = 0;
            this.lblProgram.Text = "Program file";
            //
            // txtProgram
            //
            this.txtProgram.Location = new System.Drawing.Point(200, 8);
            this.txtProgram.Name = "txtProgram";
            this.txtProgram.Size = new System.Drawing.Size(330, 20);
            this.txtProgram.TabIndex = 1;
            this.txtProgram.TextChanged += new System.EventHandler(this.setting_Changed);
            this.txtProgram.Leave += new System.EventHandler(this.pathBox_Leave);
            //
            // btnBrowseProgram
            //
            this.btnBrowseProgram.Location = new System.Drawing.Point(534, 7);
            this.btnBrowseProgram.Name = "btnBrowseProgram";
            this.btnBrowseProgram.Size = new System.Drawing.Size(36, 22);
            this.btnBrowseProgram.TabIndex = 2;
            this.btnBrowseProgram.Text = "...";
            this.btnBrowseProgram.UseVisualStyleBackColor = true;
            this.btnBrowseProgram.Click += new System.EventHandler(this.btnBrowseProgram_Click);
            //
            // lblSQRFolder
            //
            this.lblSQRFolder.AutoSize = true;
            this.lblSQRFolder.Location = new System.Drawing.Point(8, 37);
            this.lblSQRFolder.Name = "lblSQRFolder";
            this.lblSQRFolder.TabIndex = 3;
            this.lblSQRFolder.Text = "SQR folder (SQRW.EXE / SQR.EXE)";
            //
            // txtSQRFolder
            //
            this.txtSQRFolder.Location = new System.Drawing.Point(200, 34);
            this.txtSQRFolder.Name = "txtSQRFolder";
            this.txtSQRFolder.Size = new System.Drawing.Size(330, 20);
            this.txtSQRFolder.TabIndex = 4;
            this.txtSQRFolder.TextChanged += new System.EventHandler(this.setting_Changed);
            this.txtSQRFolder.Leave += new System.EventHandler(this.pathBox_Leave);
            //
            // btnBrowseSQRFolder
            //
            this.btnBrowseSQRFolder.Location = new System.Drawing.Point(534, 33);
            this.btnBrowseSQRFolder.Name = "btnBrowseSQRFolder";
            this.btnBrowseSQRFolder.Size = new System.Drawing.Size(36, 22);
            this.btnBrowseSQRFolder.TabIndex = 5;
            this.btnBrowseSQRFolder.Text = "...";
            this.btnBrowseSQRFolder.UseVisualStyleBackColor = true;
            this.btnBrowseSQRFolder.Click += new System.EventHandler(this.btnBrowseSQRFolder_Click);
            //
            // lblZIF
            //
            this.lblZIF.AutoSize = true;
            this.lblZIF.Location = new System.Drawing.Point(8, 63);
            this.lblZIF.Name = "lblZIF";
            this.lblZIF.TabIndex = 6;
            this.lblZIF.Text = "Initialization file (-ZIF)";
            //
            // txtZIF
            //
            this.txtZIF.Location = new System.Drawing.Point(200, 60);
            this.txtZIF.Name = "txtZIF";
            this.txtZIF.Size = new System.Drawing.Size(330, 20);
            this.txtZIF.TabIndex = 7;
            this.txtZIF.TextChanged += new System.EventHandler(this.setting_Changed);
            this.txtZIF.Leave += new System.EventHandler(this.pathBox_Leave);
            //
            // btnBrowseZIF
            //
            this.btnBrowseZIF.Location = new System.Drawing.Point(534, 59);
            this.btnBrowseZIF.Name = "btnBrowseZIF";
            this.btnBrowseZIF.Size = new System.Drawing.Size(36, 22);
            this.btnBrowseZIF.TabIndex = 8;
            this.btnBrowseZIF.Text = "...";
            this.btnBrowseZIF.UseVisualStyleBackColor = true;
            this.btnBrowseZIF.Click += new System.EventHandler(this.btnBrowseZIF_Click);
            //
            // lblLisFolder
            //
            this.lblLisFolder.AutoSize = true;
            this.lblLisFolder.Location = new System.Drawing.Point(8, 89);
            this.lblLisFolder.Name = "lblLisFolder";
            this.lblLisFolder.TabIndex = 9;
            this.lblLisFolder.Text = "Report folder (-F)";
            //
            // txtLisFolder
            //
            this.txtLisFolder.Location = new System.Drawing.Point(200, 86);
            this.txtLisFolder.Name = "txtLisFolder";
            this.txtLisFolder.Size = new System.Drawing.Size(330, 20);
            this.txtLisFolder.TabIndex = 10;
            this.txtLisFolder.TextChanged += new System.EventHandler(this.setting_Changed);
            this.txtLisFolder.Leave += new System.EventHandler(this.pathBox_Leave);
            //
            // btnBrowseLisFolder
            //
            this.btnBrowseLisFolder.Location = new System.Drawing.Point(534, 85);
            this.btnBrowseLisFolder.Name = "btnBrowseLisFolder";
            this.btnBrowseLisFolder.Size = new System.Drawing.Size(36, 22);
            this.btnBrowseLisFolder.TabIndex = 11;
            this.btnBrowseLisFolder.Text = "...";
            this.btnBrowseLisFolder.UseVisualStyleBackColor = true;
            this.btnBrowseLisFolder.Click += new System.EventHandler(this.btnBrowseLisFolder_Click);
            //
            // lblLogFile
            //
            this.lblLogFile.AutoSize = true;
            this.lblLogFile.Location = new System.Drawing.Point(8, 115);
            this.lblLogFile.Name = "lblLogFile";
            this.lblLogFile.TabIndex = 12;
            this.lblLogFile.Text = "Log file (-O)";
            //
            // txtLogFile
            //
            this.txtLogFile.Location = new System.Drawing.Point(200, 112);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.Size = new System.Drawing.Size(370, 20);
            this.txtLogFile.TabIndex = 13;
            this.txtLogFile.TextChanged += new System.EventHandler(this.setting_Changed);
            this.txtLogFile.Leave += new System.EventHandler(this.pathBox_Leave);
            //
            // lblInclude1
            //
            this.lblInclude1.AutoSize = true;
            this.lblInclude1.Location = new System.Drawing.Point(8, 141);
            this.lblInclude1.Name = "lblInclude1";
            this.lblInclude1.TabIndex = 15;
            this.lblInclude1.Text = "Include folder 1";
            //
            // txtInclude1
            //
            this.txtInclude1.Location = new System.Drawing.Point(200, 138);
            this.txtInclude1.Name = "txtInclude1";
            this.txtInclude1.Size = new System.Drawing.Size(330, 20);
            this.txtInclude1.TabIndex = 16;
            this.txtInclude1.TextChanged += new System.EventHandler(this.setting_Changed);
            this.txtInclude1.Leave += new System.EventHandler(this.pathBox_Leave);
            //
            // btnBrowseInclude1
            //
            this.btnBrowseInclude1.Location = new System.Drawing.Point(534, 137);
            this.btnBrowseInclude1.Name = "btnBrowseInclude1";
            this.btnBrowseInclude1.Size = new System.Drawing.Size(36, 22);
            this.btnBrowseInclude1.TabIndex = 17;
            this.btnBrowseInclude1.Text = "...";
            this.btnBrowseInclude1.UseVisualStyleBackColor = true;
            this.btnBrowseInclude1.Click += new System.EventHandler(this.btnBrowseInclude1_Click);
            //
            // lblInclude2
            //
            this.lblInclude2.AutoSize = true;
            this.lblInclude2.Location = new System.Drawing.Point(8, 167);
            this.lblInclude2.Name = "lblInclude2";
            this.lblInclude2.TabIndex = 18;
            this.lblInclude2.Text = "Include folder 2";
            //
            // txtInclude2
            //
            this.txtInclude2.Location = new System.Drawing.Point(200, 164);
            this.txtInclude2.Name = "txtInclude2";
            this.txtInclude2.Size = new System.Drawing.Size(330, 20);
            this.txtInclude2.TabIndex = 19;
            this.txtInclude2.TextChanged += new System.EventHandler(this.setting_Changed);
            this.txtInclude2.Leave += new System.EventHandler(this.pathBox_Leave);
            //
            // btnBrowseInclude2
            //
            this.btnBrowseInclude2.Location = new System.Drawing.Point(534, 163);
            this.btnBrowseInclude2.Name = "btnBrowseInclude2";
            this.btnBrowseInclude2.Size = new System.Drawing.Size(36, 22);
            this.btnBrowseInclude2.TabIndex = 20;
            this.btnBrowseInclude2.Text = "...";
            this.btnBrowseInclude2.UseVisualStyleBackColor = true;
            this.btnBrowseInclude2.Click += new System.EventHandler(this.btnBrowseInclude2_Click);
            //
            // lblInclude3
            //
            this.lblInclude3.AutoSize = true;
            this.lblInclude3.Location = new System.Drawing.Point(8, 193);
            this.lblInclude3.Name = "lblInclude3";
            this.lblInclude3.TabIndex = 21;
            this.lblInclude3.Text = "Include folder 3";
            //
            // txtInclude3
            //
            this.txtInclude3.Location = new System.Drawing.Point(200, 190);
            this.txtInclude3.Name = "txtInclude3";
            this.txtInclude3.Size = new System.Drawing.Size(330, 20);
            this.txtInclude3.TabIndex = 22;
            this.txtInclude3.TextChanged += new System.EventHandler(this.setting_Changed);
            this.txtInclude3.Leave += new System.EventHandler(this.pathBox_Leave);
            //
            // btnBrowseInclude3
            //
            this.btnBrowseInclude3.Location = new System.Drawing.Point(534, 189);
            this.btnBrowseInclude3.Name = "btnBrowseInclude3";
            this.btnBrowseInclude3.Size = new System.Drawing.Size(36, 22);
            this.btnBrowseInclude3.TabIndex = 23;
            this.btnBrowseInclude3.Text = "...";
            this.btnBrowseInclude3.UseVisualStyleBackColor = true;
            this.btnBrowseInclude3.Click += new System.EventHandler(this.btnBrowseInclude3_Click);
            //
            // lblInclude4
            //
            this.lblInclude4.AutoSize = true;
            this.lblInclude4.Location = new System.Drawing.Point(8, 219);
            this.lblInclude4.Name = "lblInclude4";
            this.lblInclude4.TabIndex = 24;
            this.lblInclude4.Text = "Include folder 4";
            //
            // txtInclude4
            //
            this.txtInclude4.Location = new System.Drawing.Point(200, 216);
            this.txtInclude4.Name = "txtInclude4";
            this.txtInclude4.Size = new System.Drawing.Size(330, 20);
            this.txtInclude4.TabIndex = 25;
            this.txtInclude4.TextChanged += new System.EventHandler(this.setting_Changed);
            this.txtInclude4.Leave += new System.EventHandler(this.pathBox_Leave);
            //
            // btnBrowseInclude4
            //
            this.btnBrowseInclude4.Location = new System.Drawing.Point(534, 215);
            this.btnBrowseInclude4.Name = "btnBrowseInclude4";
            this.btnBrowseInclude4.Size = new System.Drawing.Size(36, 22);
            this.btnBrowseInclude4.TabIndex = 26;
            this.btnBrowseInclude4.Text = "...";
            this.btnBrowseInclude4.UseVisualStyleBackColor = true;
            this.btnBrowseInclude4.Click += new System.EventHandler(this.btnBrowseInclude4_Click);
            //
            // lblFlags
            //
            this.lblFlags.AutoSize = true;
            this.lblFlags.Location = new System.Drawing.Point(8, 245);
            this.lblFlags.Name = "lblFlags";
            this.lblFlags.TabIndex = 27;
            this.lblFlags.Text = "Flags";
            //
            // txtFlags
            //
            this.txtFlags.Location = new System.Drawing.Point(200, 242);
            this.txtFlags.Name = "txtFlags";
            this.txtFlags.Size = new System.Drawing.Size(370, 20);
            this.txtFlags.TabIndex = 28;
            this.txtFlags.TextChanged += new System.EventHandler(this.setting_Changed);
            //
            // lblParms
            //
            this.lblParms.AutoSize = true;
            this.lblParms.Location = new System.Drawing.Point(8, 271);
            this.lblParms.Name = "lblParms";
            this.lblParms.TabIndex = 30;
            this.lblParms.Text = "Input parameters";
            //
            // txtParms
            //
            this.txtParms.Location = new System.Drawing.Point(200, 268);
            this.txtParms.Name = "txtParms";
            this.txtParms.Size = new System.Drawing.Size(370, 20);
            this.txtParms.TabIndex = 31;
            this.txtParms.TextChanged += new System.EventHandler(this.setting_Changed);

            //
            // lblDatabaseType
            //
            this.lblDatabaseType.AutoSize = true;
            this.lblDatabaseType.Location = new System.Drawing.Point(8, 303);
            this.lblDatabaseType.Name = "lblDatabaseType";
            this.lblDatabaseType.TabIndex = 40;
            this.lblDatabaseType.Text = "Database type";
            //
            // cboDatabaseType
            //
            this.cboDatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDatabaseType.Items.AddRange(new object[] {
            "MS SQL Server",
            "ODBC",
            "Oracle",
            "Sybase",
            "Informix",
            "No Database Login"});
            this.cboDatabaseType.Location = new System.Drawing.Point(200, 300);
            this.cboDatabaseType.Name = "cboDatabaseType";
            this.cboDatabaseType.Size = new System.Drawing.Size(160, 21);
            this.cboDatabaseType.TabIndex = 41;
            this.cboDatabaseType.SelectedIndexChanged += new System.EventHandler(this.cboDatabaseType_SelectedIndexChanged);
            //
            // lblDatabaseName
            //
            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.Location = new System.Drawing.Point(8, 329);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.TabIndex = 42;
            this.lblDatabaseName.Text = "Database name";
            //
            // txtDatabaseName
            //
            this.txtDatabaseName.Location = new System.Drawing.Point(200, 326);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(160, 20);
            this.txtDatabaseName.TabIndex = 43;
            this.txtDatabaseName.TextChanged += new System.EventHandler(this.setting_Changed);
            //
            // lblUserID
            //
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(8, 355);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.TabIndex = 44;
            this.lblUserID.Text = "User ID";
            //
            // txtUserID
            //
            this.txtUserID.Location = new System.Drawing.Point(200, 352);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(160, 20);
            this.txtUserID.TabIndex = 45;
            this.txtUserID.TextChanged += new System.EventHandler(this.setting_Changed);
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(8, 381);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 46;
            this.lblPassword.Text = "Password (not saved)";
            //
            // txtPassword
            //
            this.txtPassword.Location = new System.Drawing.Point(200, 378);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(160, 20);
            this.txtPassword.TabIndex = 47;
            this.txtPassword.UseSystemPasswordChar = true;
            //
            // chkNTAuthentication
            //
            this.chkNTAuthentication.AutoSize = true;
            this.chkNTAuthentication.Location = new System.Drawing.Point(370, 354);
            this.chkNTAuthentication.Name = "chkNTAuthentication";
            this.chkNTAuthentication.TabIndex = 48;
            this.chkNTAuthentication.Text = "NT authentication";
            this.chkNTAuthentication.UseVisualStyleBackColor = true;
            this.chkNTAuthentication.CheckedChanged += new System.EventHandler(this.chkNTAuthentication_CheckedChanged);
            //
            // chkLaunchViewer
            //
            this.chkLaunchViewer.AutoSize = true;
            this.chkLaunchViewer.Location = new System.Drawing.Point(8, 408);
            this.chkLaunchViewer.Name = "chkLaunchViewer";
            this.chkLaunchViewer.TabIndex = 49;
            this.chkLaunchViewer.Text = "Open the report in its viewer after the run (-ZIV)";
            this.chkLaunchViewer.UseVisualStyleBackColor = true;
            this.chkLaunchViewer.CheckedChanged += new System.EventHandler(this.setting_Changed);
            //
            // grpRunMode
            //
            this.grpRunMode.Controls.Add(this.radRunDebug);
            this.grpRunMode.Controls.Add(this.radRunNoDebug);
            this.grpRunMode.Location = new System.Drawing.Point(8, 434);
            this.grpRunMode.Name = "grpRunMode";
            this.grpRunMode.Size = new System.Drawing.Size(352, 46);
            this.grpRunMode.TabIndex = 50;
            this.grpRunMode.TabStop = false;
            this.grpRunMode.Text = "Run mode";
            //
            // radRunDebug
            //
            this.radRunDebug.AutoSize = true;
            this.radRunDebug.Location = new System.Drawing.Point(10, 18);
            this.radRunDebug.Name = "radRunDebug";
            this.radRunDebug.TabIndex = 0;
            this.radRunDebug.Text = "Debug";
            this.radRunDebug.UseVisualStyleBackColor = true;
            this.radRunDebug.CheckedChanged += new System.EventHandler(this.setting_Changed);
            //
            // radRunNoDebug
            //
            this.radRunNoDebug.AutoSize = true;
            this.radRunNoDebug.Location = new System.Drawing.Point(120, 18);
            this.radRunNoDebug.Name = "radRunNoDebug";
            this.radRunNoDebug.TabIndex = 1;
            this.radRunNoDebug.Text = "Run without debugging";
            this.radRunNoDebug.UseVisualStyleBackColor = true;
            this.radRunNoDebug.CheckedChanged += new System.EventHandler(this.setting_Changed);
            //
            // btnRun
            //
            this.btnRun.Location = new System.Drawing.Point(370, 448);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(90, 28);
            this.btnRun.TabIndex = 51;
            this.btnRun.Text = "&Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            //
            // btnViewCommandLine
            //
            this.btnViewCommandLine.Location = new System.Drawing.Point(466, 448);
            this.btnViewCommandLine.Name = "btnViewCommandLine";
            this.btnViewCommandLine.Size = new System.Drawing.Size(104, 28);
            this.btnViewCommandLine.TabIndex = 52;
            this.btnViewCommandLine.Text = "&Command Line";
            this.btnViewCommandLine.UseVisualStyleBackColor = true;
            this.btnViewCommandLine.Click += new System.EventHandler(this.mnuRunViewCommandLine_Click);
            //
            // lnkNewVersion
            //
            this.lnkNewVersion.AutoSize = true;
            this.lnkNewVersion.Location = new System.Drawing.Point(8, 488);
            this.lnkNewVersion.Name = "lnkNewVersion";
            this.lnkNewVersion.TabIndex = 53;
            this.lnkNewVersion.TabStop = true;
            this.lnkNewVersion.Visible = false;
            this.lnkNewVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewVersion_LinkClicked);
            //
            // lblStatus
            //
            this.lblStatus.Location = new System.Drawing.Point(8, 512);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(562, 18);
            this.lblStatus.TabIndex = 54;
            //
            // frmMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 560);
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(520, 300);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SP Debugger for SQR - Configuration Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.grpRunMode.ResumeLayout(false);
            this.grpRunMode.PerformLayout();
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator mnuFileSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuRun;
        private System.Windows.Forms.ToolStripMenuItem mnuRunRun;
        private System.Windows.Forms.ToolStripMenuItem mnuRunViewCommandLine;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsWizard;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpPanel;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpContents;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpIndex;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpSearch;
        private System.Windows.Forms.ToolStripSeparator mnuHelpSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpRegister;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.Label lblProgram;
        private System.Windows.Forms.TextBox txtProgram;
        private System.Windows.Forms.Button btnBrowseProgram;
        private System.Windows.Forms.Label lblSQRFolder;
        private System.Windows.Forms.TextBox txtSQRFolder;
        private System.Windows.Forms.Button btnBrowseSQRFolder;
        private System.Windows.Forms.Label lblZIF;
        private System.Windows.Forms.TextBox txtZIF;
        private System.Windows.Forms.Button btnBrowseZIF;
        private System.Windows.Forms.Label lblLisFolder;
        private System.Windows.Forms.TextBox txtLisFolder;
        private System.Windows.Forms.Button btnBrowseLisFolder;
        private System.Windows.Forms.Label lblLogFile;
        private System.Windows.Forms.TextBox txtLogFile;
        private System.Windows.Forms.Label lblInclude1;
        private System.Windows.Forms.TextBox txtInclude1;
        private System.Windows.Forms.Button btnBrowseInclude1;
        private System.Windows.Forms.Label lblInclude2;
        private System.Windows.Forms.TextBox txtInclude2;
        private System.Windows.Forms.Button btnBrowseInclude2;
        private System.Windows.Forms.Label lblInclude3;
        private System.Windows.Forms.TextBox txtInclude3;
        private System.Windows.Forms.Button btnBrowseInclude3;
        private System.Windows.Forms.Label lblInclude4;
        private System.Windows.Forms.TextBox txtInclude4;
        private System.Windows.Forms.Button btnBrowseInclude4;
        private System.Windows.Forms.Label lblFlags;
        private System.Windows.Forms.TextBox txtFlags;
        private System.Windows.Forms.Label lblParms;
        private System.Windows.Forms.TextBox txtParms;

        private System.Windows.Forms.Label lblDatabaseType;
        private System.Windows.Forms.ComboBox cboDatabaseType;
        private System.Windows.Forms.Label lblDatabaseName;
        private System.Windows.Forms.TextBox txtDatabaseName;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox chkNTAuthentication;
        private System.Windows.Forms.CheckBox chkLaunchViewer;
        private System.Windows.Forms.GroupBox grpRunMode;
        // frmWizard and frmTutorial read and set the run-mode radios directly.
        public System.Windows.Forms.RadioButton radRunDebug;
        public System.Windows.Forms.RadioButton radRunNoDebug;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnViewCommandLine;
        private System.Windows.Forms.LinkLabel lnkNewVersion;
        private System.Windows.Forms.Label lblStatus;
    }
}
