namespace SQRDebug
{
    partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode nodeGeneral = new System.Windows.Forms.TreeNode("Version check");
            System.Windows.Forms.TreeNode nodeSQRCodeAlerts = new System.Windows.Forms.TreeNode("Code Alerts");
            System.Windows.Forms.TreeNode nodeEnvironment = new System.Windows.Forms.TreeNode("Current directory");
            System.Windows.Forms.TreeNode nodeSQRStartupCode = new System.Windows.Forms.TreeNode("SQR startup code");
            System.Windows.Forms.TreeNode nodeStartupCodeMessage = new System.Windows.Forms.TreeNode("Startup code msg");
            System.Windows.Forms.TreeNode nodeSQRCode = new System.Windows.Forms.TreeNode("SQR", new System.Windows.Forms.TreeNode[] {
            nodeSQRCodeAlerts,
            nodeEnvironment,
            nodeSQRStartupCode,
            nodeStartupCodeMessage});
            System.Windows.Forms.TreeNode nodeSyntaxHighlighting = new System.Windows.Forms.TreeNode("Syntax highlighting");
            System.Windows.Forms.TreeNode nodeSourceIndicators = new System.Windows.Forms.TreeNode("Source indicators");
            System.Windows.Forms.TreeNode nodeBackground = new System.Windows.Forms.TreeNode("Background");
            System.Windows.Forms.TreeNode nodeDisplay = new System.Windows.Forms.TreeNode("Display", new System.Windows.Forms.TreeNode[] {
            nodeSyntaxHighlighting,
            nodeSourceIndicators,
            nodeBackground});
            System.Windows.Forms.TreeNode nodeWarnings2 = new System.Windows.Forms.TreeNode("Scan-time message");
            System.Windows.Forms.TreeNode nodeWarnings = new System.Windows.Forms.TreeNode("Run-time messages");
            System.Windows.Forms.TreeNode nodeSQLErrorTrap = new System.Windows.Forms.TreeNode("SQL error trap");
            System.Windows.Forms.TreeNode nodeDebugging = new System.Windows.Forms.TreeNode("Debugging", new System.Windows.Forms.TreeNode[] {
            nodeWarnings2,
            nodeWarnings,
            nodeSQLErrorTrap});
            System.Windows.Forms.TreeNode nodeTempFolder = new System.Windows.Forms.TreeNode("Temporary file folder");
            System.Windows.Forms.TreeNode nodeCompatibility = new System.Windows.Forms.TreeNode("Compatibility");
            System.Windows.Forms.TreeNode nodeRoot = new System.Windows.Forms.TreeNode("Options", new System.Windows.Forms.TreeNode[] {
            nodeGeneral,
            nodeSQRCode,
            nodeDisplay,
            nodeDebugging,
            nodeTempFolder,
            nodeCompatibility});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tvwMenu = new System.Windows.Forms.TreeView();
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.lblDownload = new System.Windows.Forms.Label();
            this.chkFadeEffects = new System.Windows.Forms.CheckBox();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.btnGeneralCheckVersion = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chkGeneralCheckVersion = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlEnvironment = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.txtCDOptionEnvVarValue = new System.Windows.Forms.TextBox();
            this.txtCDOptionFolderValue = new System.Windows.Forms.TextBox();
            this.radCDOptionEnvVar = new System.Windows.Forms.RadioButton();
            this.radCDOptionFolder = new System.Windows.Forms.RadioButton();
            this.radCDOptionMainPgm = new System.Windows.Forms.RadioButton();
            this.radCDOptionShortcut = new System.Windows.Forms.RadioButton();
            this.radCDOptionSQRW = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlCompatibility = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.chkCompatibilityOption3 = new System.Windows.Forms.CheckBox();
            this.chkCompatibilityOption2 = new System.Windows.Forms.CheckBox();
            this.chkCompatibilityOption1 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlCodeAlerts = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.chkCodeAlertsIncludes = new System.Windows.Forms.CheckBox();
            this.chkCodeAlertsMain = new System.Windows.Forms.CheckBox();
            this.pnlSyntaxHighlighting = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.pnlSyntaxSample = new System.Windows.Forms.Panel();
            this.rtbSyntaxSample = new System.Windows.Forms.RichTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlSyntaxOtherSelect = new System.Windows.Forms.Panel();
            this.btnSyntaxOtherSelect = new System.Windows.Forms.Button();
            this.pnlSyntaxOtherDefault = new System.Windows.Forms.Panel();
            this.btnSyntaxOtherDefault = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlSyntaxInactiveSelect = new System.Windows.Forms.Panel();
            this.btnSyntaxInactiveSelect = new System.Windows.Forms.Button();
            this.pnlSyntaxInactiveDefault = new System.Windows.Forms.Panel();
            this.btnSyntaxInactiveDefault = new System.Windows.Forms.Button();
            this.pnlSyntaxCommentSelect = new System.Windows.Forms.Panel();
            this.btnSyntaxCommentSelect = new System.Windows.Forms.Button();
            this.pnlSyntaxCommentDefault = new System.Windows.Forms.Panel();
            this.btnSyntaxCommentDefault = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlSyntaxConstantSelect = new System.Windows.Forms.Panel();
            this.btnSyntaxConstantSelect = new System.Windows.Forms.Button();
            this.pnlSyntaxConstantDefault = new System.Windows.Forms.Panel();
            this.btnSyntaxConstantDefault = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlSyntaxVariableSelect = new System.Windows.Forms.Panel();
            this.btnSyntaxVariableSelect = new System.Windows.Forms.Button();
            this.pnlSyntaxVariableDefault = new System.Windows.Forms.Panel();
            this.btnSyntaxVariableDefault = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlSyntaxKeywordSelect = new System.Windows.Forms.Panel();
            this.pnlSyntaxKeywordDefault = new System.Windows.Forms.Panel();
            this.btnSyntaxKeywordSelect = new System.Windows.Forms.Button();
            this.btnSyntaxKeywordDefault = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.pnlBackgroundControl = new System.Windows.Forms.Panel();
            this.btnBackgroundControl = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.pnlBackgroundSelect = new System.Windows.Forms.Panel();
            this.btnBackgroundDefault = new System.Windows.Forms.Button();
            this.btnBackgroundSelect = new System.Windows.Forms.Button();
            this.pnlBackgroundDefault = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlBackgroundSample = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.pnlNoneSelected = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlWarnings = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.chkWarningCommit = new System.Windows.Forms.CheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.chkWarningRun = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.chkWarningGo = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.pnlWarnings2 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.chkWarningDebugOff = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pnlSourceIndicators = new System.Windows.Forms.Panel();
            this.pnlLocalWidth = new System.Windows.Forms.Panel();
            this.radioLocalWidth0 = new System.Windows.Forms.RadioButton();
            this.radioLocalWidth2 = new System.Windows.Forms.RadioButton();
            this.radioLocalWidth1 = new System.Windows.Forms.RadioButton();
            this.pnlIncludeWidth = new System.Windows.Forms.Panel();
            this.radioIncludeWidth0 = new System.Windows.Forms.RadioButton();
            this.radioIncludeWidth2 = new System.Windows.Forms.RadioButton();
            this.radioIncludeWidth1 = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlIndicatorSample = new System.Windows.Forms.Panel();
            this.pnlCodeMargin = new System.Windows.Forms.Panel();
            this.rtbIndicatorSample = new System.Windows.Forms.RichTextBox();
            this.pnlLocalSelect = new System.Windows.Forms.Panel();
            this.btnLocalSelect = new System.Windows.Forms.Button();
            this.pnlLocalDefault = new System.Windows.Forms.Panel();
            this.btnLocalDefault = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.pnlIncludeSelect = new System.Windows.Forms.Panel();
            this.btnIncludeSelect = new System.Windows.Forms.Button();
            this.pnlIncludeDefault = new System.Windows.Forms.Panel();
            this.btnIncludeDefault = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.pnlSQLErrorTrap = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.chkSQLErrorTrap = new System.Windows.Forms.CheckBox();
            this.pnlTempFileFolder = new System.Windows.Forms.Panel();
            this.lblResultsHidden = new System.Windows.Forms.Label();
            this.lbl13_Error = new System.Windows.Forms.Label();
            this.lbl13_Results = new System.Windows.Forms.Label();
            this.btnRunSQRTest = new System.Windows.Forms.Button();
            this.lbl13_1 = new System.Windows.Forms.Label();
            this.lblStandardTempFolder = new System.Windows.Forms.Label();
            this.radioTempFolderSpecified = new System.Windows.Forms.RadioButton();
            this.radioTempFolderWindows = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.txtTempFolder = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pnlSQRStartupCode = new System.Windows.Forms.Panel();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.txtSQRStartupCode = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.pnlStartupCodeMessage = new System.Windows.Forms.Panel();
            this.label47 = new System.Windows.Forms.Label();
            this.chkStartupCodeMessage = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.button1 = new ExtendedButton();
            this.pnlGeneral.SuspendLayout();
            this.pnlEnvironment.SuspendLayout();
            this.pnlCompatibility.SuspendLayout();
            this.pnlCodeAlerts.SuspendLayout();
            this.pnlSyntaxHighlighting.SuspendLayout();
            this.pnlSyntaxSample.SuspendLayout();
            this.pnlBackground.SuspendLayout();
            this.pnlBackgroundSample.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlNoneSelected.SuspendLayout();
            this.pnlWarnings.SuspendLayout();
            this.pnlWarnings2.SuspendLayout();
            this.pnlSourceIndicators.SuspendLayout();
            this.pnlLocalWidth.SuspendLayout();
            this.pnlIncludeWidth.SuspendLayout();
            this.pnlIndicatorSample.SuspendLayout();
            this.pnlSQLErrorTrap.SuspendLayout();
            this.pnlTempFileFolder.SuspendLayout();
            this.pnlSQRStartupCode.SuspendLayout();
            this.pnlStartupCodeMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(394, 371);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(475, 371);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tvwMenu
            // 
            this.tvwMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvwMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvwMenu.Location = new System.Drawing.Point(5, 5);
            this.tvwMenu.Name = "tvwMenu";
            nodeGeneral.Name = "nodeGeneral";
            nodeGeneral.Text = "Version check";
            nodeSQRCodeAlerts.Name = "nodeSQRCodeAlerts";
            nodeSQRCodeAlerts.Text = "Code Alerts";
            nodeEnvironment.Name = "nodeEnvironment";
            nodeEnvironment.Text = "Current directory";
            nodeSQRStartupCode.Name = "nodeSQRStartupCode";
            nodeSQRStartupCode.Text = "SQR startup code";
            nodeStartupCodeMessage.Name = "nodeStartupCodeMessage";
            nodeStartupCodeMessage.Text = "Startup code msg";
            nodeSQRCode.ForeColor = System.Drawing.Color.Gray;
            nodeSQRCode.Name = "nodeSQRCode";
            nodeSQRCode.Text = "SQR";
            nodeSyntaxHighlighting.Name = "nodeSyntaxHighlighting";
            nodeSyntaxHighlighting.Text = "Syntax highlighting";
            nodeSourceIndicators.Name = "nodeSourceIndicators";
            nodeSourceIndicators.Text = "Source indicators";
            nodeBackground.Name = "nodeBackground";
            nodeBackground.Text = "Background";
            nodeDisplay.ForeColor = System.Drawing.Color.Gray;
            nodeDisplay.Name = "nodeDisplay";
            nodeDisplay.Text = "Display";
            nodeWarnings2.Name = "nodeWarnings2";
            nodeWarnings2.Text = "Scan-time message";
            nodeWarnings.Name = "nodeWarnings";
            nodeWarnings.Text = "Run-time messages";
            nodeSQLErrorTrap.Name = "nodeSQLErrorTrap";
            nodeSQLErrorTrap.Text = "SQL error trap";
            nodeDebugging.ForeColor = System.Drawing.Color.Gray;
            nodeDebugging.Name = "nodeDebugging";
            nodeDebugging.Text = "Debugging";
            nodeTempFolder.Name = "nodeTempFolder";
            nodeTempFolder.Text = "Temporary file folder";
            nodeCompatibility.Name = "nodeCompatibility";
            nodeCompatibility.Text = "Compatibility";
            nodeRoot.ForeColor = System.Drawing.Color.Gray;
            nodeRoot.Name = "nodeRoot";
            nodeRoot.Text = "Options";
            this.tvwMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            nodeRoot});
            this.tvwMenu.ShowPlusMinus = false;
            this.tvwMenu.ShowRootLines = false;
            this.tvwMenu.Size = new System.Drawing.Size(149, 360);
            this.tvwMenu.TabIndex = 2;
            this.tvwMenu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwMenu_NodeMouseClick);
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.BackColor = System.Drawing.SystemColors.Window;
            this.pnlGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGeneral.Controls.Add(this.label37);
            this.pnlGeneral.Controls.Add(this.lblDownload);
            this.pnlGeneral.Controls.Add(this.chkFadeEffects);
            this.pnlGeneral.Controls.Add(this.lblCurrentVersion);
            this.pnlGeneral.Controls.Add(this.btnGeneralCheckVersion);
            this.pnlGeneral.Controls.Add(this.label17);
            this.pnlGeneral.Controls.Add(this.label16);
            this.pnlGeneral.Controls.Add(this.chkGeneralCheckVersion);
            this.pnlGeneral.Controls.Add(this.label2);
            this.pnlGeneral.Location = new System.Drawing.Point(158, 5);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(392, 360);
            this.pnlGeneral.TabIndex = 5;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label37.Location = new System.Drawing.Point(16, 14);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(102, 18);
            this.label37.TabIndex = 10;
            this.label37.Text = "Version check";
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownload.ForeColor = System.Drawing.Color.Blue;
            this.lblDownload.Location = new System.Drawing.Point(99, 204);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(252, 13);
            this.lblDownload.TabIndex = 9;
            this.lblDownload.Text = "Click here to download.  (It\'s free for licensed users.)";
            this.lblDownload.Visible = false;
            this.lblDownload.Click += new System.EventHandler(this.lblDownload_Click);
            // 
            // chkFadeEffects
            // 
            this.chkFadeEffects.AutoSize = true;
            this.chkFadeEffects.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFadeEffects.Location = new System.Drawing.Point(18, 294);
            this.chkFadeEffects.Name = "chkFadeEffects";
            this.chkFadeEffects.Size = new System.Drawing.Size(138, 19);
            this.chkFadeEffects.TabIndex = 8;
            this.chkFadeEffects.Text = "Enable \"fade\" effects";
            this.chkFadeEffects.UseVisualStyleBackColor = true;
            this.chkFadeEffects.Visible = false;
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentVersion.ForeColor = System.Drawing.Color.Green;
            this.lblCurrentVersion.Location = new System.Drawing.Point(99, 181);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(49, 13);
            this.lblCurrentVersion.TabIndex = 7;
            this.lblCurrentVersion.Text = "              ";
            // 
            // btnGeneralCheckVersion
            // 
            this.btnGeneralCheckVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnGeneralCheckVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeneralCheckVersion.Location = new System.Drawing.Point(17, 176);
            this.btnGeneralCheckVersion.Name = "btnGeneralCheckVersion";
            this.btnGeneralCheckVersion.Size = new System.Drawing.Size(75, 23);
            this.btnGeneralCheckVersion.TabIndex = 6;
            this.btnGeneralCheckVersion.Text = "Check Now";
            this.btnGeneralCheckVersion.UseVisualStyleBackColor = true;
            this.btnGeneralCheckVersion.Click += new System.EventHandler(this.btnGeneralCheckVersion_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(15, 141);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(107, 13);
            this.label17.TabIndex = 5;
            this.label17.Text = "www.debugger-vendor.example.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(15, 127);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(304, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "If this option is not selected, you can check for new versions at";
            // 
            // chkGeneralCheckVersion
            // 
            this.chkGeneralCheckVersion.AutoSize = true;
            this.chkGeneralCheckVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGeneralCheckVersion.Location = new System.Drawing.Point(18, 48);
            this.chkGeneralCheckVersion.Name = "chkGeneralCheckVersion";
            this.chkGeneralCheckVersion.Size = new System.Drawing.Size(175, 19);
            this.chkGeneralCheckVersion.TabIndex = 1;
            this.chkGeneralCheckVersion.Text = "Automatically check version";
            this.chkGeneralCheckVersion.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(353, 47);
            this.label2.TabIndex = 0;
            this.label2.Text = "If this option is selected, the program will check to see if a new version is available. A message will appear on the Configuration Panel when a new version is found.";
            // 
            // pnlEnvironment
            // 
            this.pnlEnvironment.BackColor = System.Drawing.SystemColors.Window;
            this.pnlEnvironment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEnvironment.Controls.Add(this.label36);
            this.pnlEnvironment.Controls.Add(this.txtCDOptionEnvVarValue);
            this.pnlEnvironment.Controls.Add(this.txtCDOptionFolderValue);
            this.pnlEnvironment.Controls.Add(this.radCDOptionEnvVar);
            this.pnlEnvironment.Controls.Add(this.radCDOptionFolder);
            this.pnlEnvironment.Controls.Add(this.radCDOptionMainPgm);
            this.pnlEnvironment.Controls.Add(this.radCDOptionShortcut);
            this.pnlEnvironment.Controls.Add(this.radCDOptionSQRW);
            this.pnlEnvironment.Controls.Add(this.label3);
            this.pnlEnvironment.Location = new System.Drawing.Point(158, 5);
            this.pnlEnvironment.Name = "pnlEnvironment";
            this.pnlEnvironment.Size = new System.Drawing.Size(392, 360);
            this.pnlEnvironment.TabIndex = 6;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(15, 182);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(347, 84);
            this.label36.TabIndex = 13;
            this.label36.Text = resources.GetString("label36.Text");
            // 
            // txtCDOptionEnvVarValue
            // 
            this.txtCDOptionEnvVarValue.Location = new System.Drawing.Point(211, 143);
            this.txtCDOptionEnvVarValue.Name = "txtCDOptionEnvVarValue";
            this.txtCDOptionEnvVarValue.Size = new System.Drawing.Size(108, 20);
            this.txtCDOptionEnvVarValue.TabIndex = 11;
            // 
            // txtCDOptionFolderValue
            // 
            this.txtCDOptionFolderValue.Location = new System.Drawing.Point(178, 119);
            this.txtCDOptionFolderValue.Name = "txtCDOptionFolderValue";
            this.txtCDOptionFolderValue.Size = new System.Drawing.Size(190, 20);
            this.txtCDOptionFolderValue.TabIndex = 10;
            // 
            // radCDOptionEnvVar
            // 
            this.radCDOptionEnvVar.AutoSize = true;
            this.radCDOptionEnvVar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCDOptionEnvVar.Location = new System.Drawing.Point(18, 145);
            this.radCDOptionEnvVar.Name = "radCDOptionEnvVar";
            this.radCDOptionEnvVar.Size = new System.Drawing.Size(187, 17);
            this.radCDOptionEnvVar.TabIndex = 5;
            this.radCDOptionEnvVar.TabStop = true;
            this.radCDOptionEnvVar.Text = "Value of this environment variable:";
            this.radCDOptionEnvVar.UseVisualStyleBackColor = true;
            this.radCDOptionEnvVar.Click += new System.EventHandler(this.radCDOptionEnvVar_Click);
            // 
            // radCDOptionFolder
            // 
            this.radCDOptionFolder.AutoSize = true;
            this.radCDOptionFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCDOptionFolder.Location = new System.Drawing.Point(18, 120);
            this.radCDOptionFolder.Name = "radCDOptionFolder";
            this.radCDOptionFolder.Size = new System.Drawing.Size(154, 17);
            this.radCDOptionFolder.TabIndex = 4;
            this.radCDOptionFolder.TabStop = true;
            this.radCDOptionFolder.Text = "This folder (drive and path):";
            this.radCDOptionFolder.UseVisualStyleBackColor = true;
            this.radCDOptionFolder.Click += new System.EventHandler(this.radCDOptionFolder_Click);
            // 
            // radCDOptionMainPgm
            // 
            this.radCDOptionMainPgm.AutoSize = true;
            this.radCDOptionMainPgm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCDOptionMainPgm.Location = new System.Drawing.Point(18, 95);
            this.radCDOptionMainPgm.Name = "radCDOptionMainPgm";
            this.radCDOptionMainPgm.Size = new System.Drawing.Size(187, 17);
            this.radCDOptionMainPgm.TabIndex = 3;
            this.radCDOptionMainPgm.TabStop = true;
            this.radCDOptionMainPgm.Text = "Same folder as main SQR program";
            this.radCDOptionMainPgm.UseVisualStyleBackColor = true;
            this.radCDOptionMainPgm.Click += new System.EventHandler(this.radCDOptionMainPgm_Click);
            // 
            // radCDOptionShortcut
            // 
            this.radCDOptionShortcut.AutoSize = true;
            this.radCDOptionShortcut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCDOptionShortcut.Location = new System.Drawing.Point(18, 45);
            this.radCDOptionShortcut.Name = "radCDOptionShortcut";
            this.radCDOptionShortcut.Size = new System.Drawing.Size(246, 17);
            this.radCDOptionShortcut.TabIndex = 2;
            this.radCDOptionShortcut.TabStop = true;
            this.radCDOptionShortcut.Text = "Location of shortcut used to start the debugger";
            this.radCDOptionShortcut.UseVisualStyleBackColor = true;
            this.radCDOptionShortcut.Click += new System.EventHandler(this.radCDOptionShortcut_Click);
            // 
            // radCDOptionSQRW
            // 
            this.radCDOptionSQRW.AutoSize = true;
            this.radCDOptionSQRW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCDOptionSQRW.Location = new System.Drawing.Point(18, 70);
            this.radCDOptionSQRW.Name = "radCDOptionSQRW";
            this.radCDOptionSQRW.Size = new System.Drawing.Size(201, 17);
            this.radCDOptionSQRW.TabIndex = 1;
            this.radCDOptionSQRW.TabStop = true;
            this.radCDOptionSQRW.Text = "Location of SQRW.EXE or SQR.EXE";
            this.radCDOptionSQRW.UseVisualStyleBackColor = true;
            this.radCDOptionSQRW.Click += new System.EventHandler(this.radCDOptionSQRW_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.Location = new System.Drawing.Point(15, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(229, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "Current directory (default file path)";
            // 
            // pnlCompatibility
            // 
            this.pnlCompatibility.BackColor = System.Drawing.SystemColors.Window;
            this.pnlCompatibility.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCompatibility.Controls.Add(this.label21);
            this.pnlCompatibility.Controls.Add(this.chkCompatibilityOption3);
            this.pnlCompatibility.Controls.Add(this.chkCompatibilityOption2);
            this.pnlCompatibility.Controls.Add(this.chkCompatibilityOption1);
            this.pnlCompatibility.Controls.Add(this.label4);
            this.pnlCompatibility.Location = new System.Drawing.Point(158, 5);
            this.pnlCompatibility.Name = "pnlCompatibility";
            this.pnlCompatibility.Size = new System.Drawing.Size(392, 360);
            this.pnlCompatibility.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(13, 131);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(340, 59);
            this.label21.TabIndex = 4;
            this.label21.Text = resources.GetString("label21.Text");
            // 
            // chkCompatibilityOption3
            // 
            this.chkCompatibilityOption3.AutoSize = true;
            this.chkCompatibilityOption3.Location = new System.Drawing.Point(18, 91);
            this.chkCompatibilityOption3.Name = "chkCompatibilityOption3";
            this.chkCompatibilityOption3.Size = new System.Drawing.Size(73, 17);
            this.chkCompatibilityOption3.TabIndex = 3;
            this.chkCompatibilityOption3.Text = "Option #3";
            this.chkCompatibilityOption3.UseVisualStyleBackColor = true;
            this.chkCompatibilityOption3.CheckedChanged += new System.EventHandler(this.chkCompatibilityOption3_CheckedChanged);
            // 
            // chkCompatibilityOption2
            // 
            this.chkCompatibilityOption2.AutoSize = true;
            this.chkCompatibilityOption2.Location = new System.Drawing.Point(18, 68);
            this.chkCompatibilityOption2.Name = "chkCompatibilityOption2";
            this.chkCompatibilityOption2.Size = new System.Drawing.Size(73, 17);
            this.chkCompatibilityOption2.TabIndex = 2;
            this.chkCompatibilityOption2.Text = "Option #2";
            this.chkCompatibilityOption2.UseVisualStyleBackColor = true;
            this.chkCompatibilityOption2.CheckedChanged += new System.EventHandler(this.chkCompatibilityOption2_CheckedChanged);
            // 
            // chkCompatibilityOption1
            // 
            this.chkCompatibilityOption1.AutoSize = true;
            this.chkCompatibilityOption1.Location = new System.Drawing.Point(18, 45);
            this.chkCompatibilityOption1.Name = "chkCompatibilityOption1";
            this.chkCompatibilityOption1.Size = new System.Drawing.Size(73, 17);
            this.chkCompatibilityOption1.TabIndex = 1;
            this.chkCompatibilityOption1.Text = "Option #1";
            this.chkCompatibilityOption1.UseVisualStyleBackColor = true;
            this.chkCompatibilityOption1.CheckedChanged += new System.EventHandler(this.chkCompatibilityOption1_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.Location = new System.Drawing.Point(14, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "Compatibility options";
            // 
            // pnlCodeAlerts
            // 
            this.pnlCodeAlerts.BackColor = System.Drawing.SystemColors.Window;
            this.pnlCodeAlerts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCodeAlerts.Controls.Add(this.label28);
            this.pnlCodeAlerts.Controls.Add(this.label18);
            this.pnlCodeAlerts.Controls.Add(this.chkCodeAlertsIncludes);
            this.pnlCodeAlerts.Controls.Add(this.chkCodeAlertsMain);
            this.pnlCodeAlerts.Location = new System.Drawing.Point(158, 5);
            this.pnlCodeAlerts.Name = "pnlCodeAlerts";
            this.pnlCodeAlerts.Size = new System.Drawing.Size(392, 360);
            this.pnlCodeAlerts.TabIndex = 8;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label28.Location = new System.Drawing.Point(14, 14);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(85, 18);
            this.label28.TabIndex = 5;
            this.label28.Text = "Code Alerts";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(13, 113);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(340, 51);
            this.label18.TabIndex = 2;
            this.label18.Text = "The debugger will attempt to detect certain coding practices that could lead to logic errors. Use these options to enable this in the main SQR program and/or included files.";
            // 
            // chkCodeAlertsIncludes
            // 
            this.chkCodeAlertsIncludes.AutoSize = true;
            this.chkCodeAlertsIncludes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCodeAlertsIncludes.Location = new System.Drawing.Point(18, 76);
            this.chkCodeAlertsIncludes.Name = "chkCodeAlertsIncludes";
            this.chkCodeAlertsIncludes.Size = new System.Drawing.Size(231, 19);
            this.chkCodeAlertsIncludes.TabIndex = 1;
            this.chkCodeAlertsIncludes.Text = "Enable Code Alerts in #INCLUDE files";
            this.chkCodeAlertsIncludes.UseVisualStyleBackColor = true;
            this.chkCodeAlertsIncludes.CheckedChanged += new System.EventHandler(this.chkCodeAlertsIncludes_CheckedChanged);
            // 
            // chkCodeAlertsMain
            // 
            this.chkCodeAlertsMain.AutoSize = true;
            this.chkCodeAlertsMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCodeAlertsMain.Location = new System.Drawing.Point(18, 51);
            this.chkCodeAlertsMain.Name = "chkCodeAlertsMain";
            this.chkCodeAlertsMain.Size = new System.Drawing.Size(253, 19);
            this.chkCodeAlertsMain.TabIndex = 0;
            this.chkCodeAlertsMain.Text = "Enable Code Alerts in main SQR program";
            this.chkCodeAlertsMain.UseVisualStyleBackColor = true;
            this.chkCodeAlertsMain.CheckedChanged += new System.EventHandler(this.chkCodeAlertsMain_CheckedChanged);
            // 
            // pnlSyntaxHighlighting
            // 
            this.pnlSyntaxHighlighting.BackColor = System.Drawing.SystemColors.Window;
            this.pnlSyntaxHighlighting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSyntaxHighlighting.Controls.Add(this.label35);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxSample);
            this.pnlSyntaxHighlighting.Controls.Add(this.label13);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxOtherSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxOtherSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxOtherDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxOtherDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.label12);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxInactiveSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxInactiveSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxInactiveDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxInactiveDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxCommentSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxCommentSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxCommentDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxCommentDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.label11);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxConstantSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxConstantSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxConstantDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxConstantDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.label10);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxVariableSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxVariableSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxVariableDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxVariableDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.label9);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxKeywordSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.pnlSyntaxKeywordDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxKeywordSelect);
            this.pnlSyntaxHighlighting.Controls.Add(this.btnSyntaxKeywordDefault);
            this.pnlSyntaxHighlighting.Controls.Add(this.label8);
            this.pnlSyntaxHighlighting.Controls.Add(this.label7);
            this.pnlSyntaxHighlighting.Location = new System.Drawing.Point(158, 5);
            this.pnlSyntaxHighlighting.Name = "pnlSyntaxHighlighting";
            this.pnlSyntaxHighlighting.Size = new System.Drawing.Size(392, 360);
            this.pnlSyntaxHighlighting.TabIndex = 10;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(15, 239);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(45, 13);
            this.label35.TabIndex = 32;
            this.label35.Text = "Sample:";
            // 
            // pnlSyntaxSample
            // 
            this.pnlSyntaxSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSyntaxSample.Controls.Add(this.rtbSyntaxSample);
            this.pnlSyntaxSample.Location = new System.Drawing.Point(18, 256);
            this.pnlSyntaxSample.Name = "pnlSyntaxSample";
            this.pnlSyntaxSample.Size = new System.Drawing.Size(350, 83);
            this.pnlSyntaxSample.TabIndex = 31;
            // 
            // rtbSyntaxSample
            // 
            this.rtbSyntaxSample.BackColor = System.Drawing.SystemColors.Window;
            this.rtbSyntaxSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbSyntaxSample.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSyntaxSample.Location = new System.Drawing.Point(3, 9);
            this.rtbSyntaxSample.Name = "rtbSyntaxSample";
            this.rtbSyntaxSample.ReadOnly = true;
            this.rtbSyntaxSample.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbSyntaxSample.ShowSelectionMargin = true;
            this.rtbSyntaxSample.Size = new System.Drawing.Size(340, 74);
            this.rtbSyntaxSample.TabIndex = 32;
            this.rtbSyntaxSample.Text = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 169);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 13);
            this.label13.TabIndex = 30;
            this.label13.Text = "Other elements";
            // 
            // pnlSyntaxOtherSelect
            // 
            this.pnlSyntaxOtherSelect.Location = new System.Drawing.Point(342, 164);
            this.pnlSyntaxOtherSelect.Name = "pnlSyntaxOtherSelect";
            this.pnlSyntaxOtherSelect.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxOtherSelect.TabIndex = 29;
            // 
            // btnSyntaxOtherSelect
            // 
            this.btnSyntaxOtherSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxOtherSelect.Location = new System.Drawing.Point(253, 164);
            this.btnSyntaxOtherSelect.Name = "btnSyntaxOtherSelect";
            this.btnSyntaxOtherSelect.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxOtherSelect.TabIndex = 28;
            this.btnSyntaxOtherSelect.Text = "Select Color...";
            this.btnSyntaxOtherSelect.UseVisualStyleBackColor = true;
            this.btnSyntaxOtherSelect.Click += new System.EventHandler(this.btnSyntaxOtherSelect_Click);
            // 
            // pnlSyntaxOtherDefault
            // 
            this.pnlSyntaxOtherDefault.Location = new System.Drawing.Point(211, 164);
            this.pnlSyntaxOtherDefault.Name = "pnlSyntaxOtherDefault";
            this.pnlSyntaxOtherDefault.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxOtherDefault.TabIndex = 27;
            // 
            // btnSyntaxOtherDefault
            // 
            this.btnSyntaxOtherDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxOtherDefault.Location = new System.Drawing.Point(122, 164);
            this.btnSyntaxOtherDefault.Name = "btnSyntaxOtherDefault";
            this.btnSyntaxOtherDefault.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxOtherDefault.TabIndex = 26;
            this.btnSyntaxOtherDefault.Text = "Use Default:";
            this.btnSyntaxOtherDefault.UseVisualStyleBackColor = true;
            this.btnSyntaxOtherDefault.Click += new System.EventHandler(this.btnSyntaxOtherDefault_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 199);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 13);
            this.label12.TabIndex = 25;
            this.label12.Text = "Inactive code";
            // 
            // pnlSyntaxInactiveSelect
            // 
            this.pnlSyntaxInactiveSelect.Location = new System.Drawing.Point(342, 194);
            this.pnlSyntaxInactiveSelect.Name = "pnlSyntaxInactiveSelect";
            this.pnlSyntaxInactiveSelect.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxInactiveSelect.TabIndex = 24;
            // 
            // btnSyntaxInactiveSelect
            // 
            this.btnSyntaxInactiveSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxInactiveSelect.Location = new System.Drawing.Point(253, 194);
            this.btnSyntaxInactiveSelect.Name = "btnSyntaxInactiveSelect";
            this.btnSyntaxInactiveSelect.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxInactiveSelect.TabIndex = 23;
            this.btnSyntaxInactiveSelect.Text = "Select Color...";
            this.btnSyntaxInactiveSelect.UseVisualStyleBackColor = true;
            this.btnSyntaxInactiveSelect.Click += new System.EventHandler(this.btnSyntaxInactiveSelect_Click);
            // 
            // pnlSyntaxInactiveDefault
            // 
            this.pnlSyntaxInactiveDefault.Location = new System.Drawing.Point(211, 194);
            this.pnlSyntaxInactiveDefault.Name = "pnlSyntaxInactiveDefault";
            this.pnlSyntaxInactiveDefault.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxInactiveDefault.TabIndex = 22;
            // 
            // btnSyntaxInactiveDefault
            // 
            this.btnSyntaxInactiveDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxInactiveDefault.Location = new System.Drawing.Point(122, 194);
            this.btnSyntaxInactiveDefault.Name = "btnSyntaxInactiveDefault";
            this.btnSyntaxInactiveDefault.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxInactiveDefault.TabIndex = 21;
            this.btnSyntaxInactiveDefault.Text = "Use Default:";
            this.btnSyntaxInactiveDefault.UseVisualStyleBackColor = true;
            this.btnSyntaxInactiveDefault.Click += new System.EventHandler(this.btnSyntaxInactiveDefault_Click);
            // 
            // pnlSyntaxCommentSelect
            // 
            this.pnlSyntaxCommentSelect.Location = new System.Drawing.Point(342, 134);
            this.pnlSyntaxCommentSelect.Name = "pnlSyntaxCommentSelect";
            this.pnlSyntaxCommentSelect.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxCommentSelect.TabIndex = 20;
            // 
            // btnSyntaxCommentSelect
            // 
            this.btnSyntaxCommentSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxCommentSelect.Location = new System.Drawing.Point(253, 134);
            this.btnSyntaxCommentSelect.Name = "btnSyntaxCommentSelect";
            this.btnSyntaxCommentSelect.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxCommentSelect.TabIndex = 19;
            this.btnSyntaxCommentSelect.Text = "Select Color...";
            this.btnSyntaxCommentSelect.UseVisualStyleBackColor = true;
            this.btnSyntaxCommentSelect.Click += new System.EventHandler(this.btnSyntaxCommentSelect_Click);
            // 
            // pnlSyntaxCommentDefault
            // 
            this.pnlSyntaxCommentDefault.Location = new System.Drawing.Point(211, 134);
            this.pnlSyntaxCommentDefault.Name = "pnlSyntaxCommentDefault";
            this.pnlSyntaxCommentDefault.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxCommentDefault.TabIndex = 18;
            // 
            // btnSyntaxCommentDefault
            // 
            this.btnSyntaxCommentDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxCommentDefault.Location = new System.Drawing.Point(122, 134);
            this.btnSyntaxCommentDefault.Name = "btnSyntaxCommentDefault";
            this.btnSyntaxCommentDefault.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxCommentDefault.TabIndex = 17;
            this.btnSyntaxCommentDefault.Text = "Use Default:";
            this.btnSyntaxCommentDefault.UseVisualStyleBackColor = true;
            this.btnSyntaxCommentDefault.Click += new System.EventHandler(this.btnSyntaxCommentDefault_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 139);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Comments";
            // 
            // pnlSyntaxConstantSelect
            // 
            this.pnlSyntaxConstantSelect.Location = new System.Drawing.Point(342, 104);
            this.pnlSyntaxConstantSelect.Name = "pnlSyntaxConstantSelect";
            this.pnlSyntaxConstantSelect.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxConstantSelect.TabIndex = 15;
            // 
            // btnSyntaxConstantSelect
            // 
            this.btnSyntaxConstantSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxConstantSelect.Location = new System.Drawing.Point(253, 104);
            this.btnSyntaxConstantSelect.Name = "btnSyntaxConstantSelect";
            this.btnSyntaxConstantSelect.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxConstantSelect.TabIndex = 14;
            this.btnSyntaxConstantSelect.Text = "Select Color...";
            this.btnSyntaxConstantSelect.UseVisualStyleBackColor = true;
            this.btnSyntaxConstantSelect.Click += new System.EventHandler(this.btnSyntaxConstantSelect_Click);
            // 
            // pnlSyntaxConstantDefault
            // 
            this.pnlSyntaxConstantDefault.Location = new System.Drawing.Point(211, 104);
            this.pnlSyntaxConstantDefault.Name = "pnlSyntaxConstantDefault";
            this.pnlSyntaxConstantDefault.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxConstantDefault.TabIndex = 13;
            // 
            // btnSyntaxConstantDefault
            // 
            this.btnSyntaxConstantDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxConstantDefault.Location = new System.Drawing.Point(122, 104);
            this.btnSyntaxConstantDefault.Name = "btnSyntaxConstantDefault";
            this.btnSyntaxConstantDefault.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxConstantDefault.TabIndex = 12;
            this.btnSyntaxConstantDefault.Text = "Use Default:";
            this.btnSyntaxConstantDefault.UseVisualStyleBackColor = true;
            this.btnSyntaxConstantDefault.Click += new System.EventHandler(this.btnSyntaxConstantDefault_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 109);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Literals/constants";
            // 
            // pnlSyntaxVariableSelect
            // 
            this.pnlSyntaxVariableSelect.Location = new System.Drawing.Point(342, 74);
            this.pnlSyntaxVariableSelect.Name = "pnlSyntaxVariableSelect";
            this.pnlSyntaxVariableSelect.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxVariableSelect.TabIndex = 10;
            // 
            // btnSyntaxVariableSelect
            // 
            this.btnSyntaxVariableSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxVariableSelect.Location = new System.Drawing.Point(253, 74);
            this.btnSyntaxVariableSelect.Name = "btnSyntaxVariableSelect";
            this.btnSyntaxVariableSelect.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxVariableSelect.TabIndex = 9;
            this.btnSyntaxVariableSelect.Text = "Select Color...";
            this.btnSyntaxVariableSelect.UseVisualStyleBackColor = true;
            this.btnSyntaxVariableSelect.Click += new System.EventHandler(this.btnSyntaxVariableSelect_Click);
            // 
            // pnlSyntaxVariableDefault
            // 
            this.pnlSyntaxVariableDefault.Location = new System.Drawing.Point(211, 74);
            this.pnlSyntaxVariableDefault.Name = "pnlSyntaxVariableDefault";
            this.pnlSyntaxVariableDefault.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxVariableDefault.TabIndex = 8;
            // 
            // btnSyntaxVariableDefault
            // 
            this.btnSyntaxVariableDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxVariableDefault.Location = new System.Drawing.Point(122, 74);
            this.btnSyntaxVariableDefault.Name = "btnSyntaxVariableDefault";
            this.btnSyntaxVariableDefault.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxVariableDefault.TabIndex = 7;
            this.btnSyntaxVariableDefault.Text = "Use Default:";
            this.btnSyntaxVariableDefault.UseVisualStyleBackColor = true;
            this.btnSyntaxVariableDefault.Click += new System.EventHandler(this.btnSyntaxVariableDefault_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Variables";
            // 
            // pnlSyntaxKeywordSelect
            // 
            this.pnlSyntaxKeywordSelect.Location = new System.Drawing.Point(342, 44);
            this.pnlSyntaxKeywordSelect.Name = "pnlSyntaxKeywordSelect";
            this.pnlSyntaxKeywordSelect.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxKeywordSelect.TabIndex = 5;
            // 
            // pnlSyntaxKeywordDefault
            // 
            this.pnlSyntaxKeywordDefault.Location = new System.Drawing.Point(211, 44);
            this.pnlSyntaxKeywordDefault.Name = "pnlSyntaxKeywordDefault";
            this.pnlSyntaxKeywordDefault.Size = new System.Drawing.Size(24, 23);
            this.pnlSyntaxKeywordDefault.TabIndex = 4;
            // 
            // btnSyntaxKeywordSelect
            // 
            this.btnSyntaxKeywordSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxKeywordSelect.Location = new System.Drawing.Point(253, 44);
            this.btnSyntaxKeywordSelect.Name = "btnSyntaxKeywordSelect";
            this.btnSyntaxKeywordSelect.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxKeywordSelect.TabIndex = 3;
            this.btnSyntaxKeywordSelect.Text = "Select Color...";
            this.btnSyntaxKeywordSelect.UseVisualStyleBackColor = true;
            this.btnSyntaxKeywordSelect.Click += new System.EventHandler(this.btnSyntaxKeywordSelect_Click);
            // 
            // btnSyntaxKeywordDefault
            // 
            this.btnSyntaxKeywordDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSyntaxKeywordDefault.Location = new System.Drawing.Point(122, 44);
            this.btnSyntaxKeywordDefault.Name = "btnSyntaxKeywordDefault";
            this.btnSyntaxKeywordDefault.Size = new System.Drawing.Size(83, 23);
            this.btnSyntaxKeywordDefault.TabIndex = 2;
            this.btnSyntaxKeywordDefault.Text = "Use Default:";
            this.btnSyntaxKeywordDefault.UseVisualStyleBackColor = true;
            this.btnSyntaxKeywordDefault.Click += new System.EventHandler(this.btnSyntaxKeywordDefault_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "SQR keywords";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label7.Location = new System.Drawing.Point(14, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(234, 18);
            this.label7.TabIndex = 0;
            this.label7.Text = "Colors for code syntax highlighting";
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.pnlBackgroundControl);
            this.pnlBackground.Controls.Add(this.btnBackgroundControl);
            this.pnlBackground.Controls.Add(this.label30);
            this.pnlBackground.Controls.Add(this.pnlBackgroundSelect);
            this.pnlBackground.Controls.Add(this.btnBackgroundDefault);
            this.pnlBackground.Controls.Add(this.btnBackgroundSelect);
            this.pnlBackground.Controls.Add(this.pnlBackgroundDefault);
            this.pnlBackground.Controls.Add(this.label5);
            this.pnlBackground.Controls.Add(this.pnlBackgroundSample);
            this.pnlBackground.Location = new System.Drawing.Point(158, 5);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlBackground.Size = new System.Drawing.Size(392, 360);
            this.pnlBackground.TabIndex = 11;
            // 
            // pnlBackgroundControl
            // 
            this.pnlBackgroundControl.Location = new System.Drawing.Point(140, 73);
            this.pnlBackgroundControl.Name = "pnlBackgroundControl";
            this.pnlBackgroundControl.Size = new System.Drawing.Size(23, 23);
            this.pnlBackgroundControl.TabIndex = 9;
            // 
            // btnBackgroundControl
            // 
            this.btnBackgroundControl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBackgroundControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackgroundControl.Location = new System.Drawing.Point(18, 73);
            this.btnBackgroundControl.Name = "btnBackgroundControl";
            this.btnBackgroundControl.Size = new System.Drawing.Size(116, 23);
            this.btnBackgroundControl.TabIndex = 8;
            this.btnBackgroundControl.Text = "Windows Standard:";
            this.btnBackgroundControl.UseVisualStyleBackColor = true;
            this.btnBackgroundControl.Click += new System.EventHandler(this.btnBackgroundControl_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(15, 146);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(45, 13);
            this.label30.TabIndex = 7;
            this.label30.Text = "Sample:";
            // 
            // pnlBackgroundSelect
            // 
            this.pnlBackgroundSelect.Location = new System.Drawing.Point(140, 102);
            this.pnlBackgroundSelect.Name = "pnlBackgroundSelect";
            this.pnlBackgroundSelect.Size = new System.Drawing.Size(23, 23);
            this.pnlBackgroundSelect.TabIndex = 6;
            // 
            // btnBackgroundDefault
            // 
            this.btnBackgroundDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBackgroundDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackgroundDefault.Location = new System.Drawing.Point(18, 44);
            this.btnBackgroundDefault.Name = "btnBackgroundDefault";
            this.btnBackgroundDefault.Size = new System.Drawing.Size(116, 23);
            this.btnBackgroundDefault.TabIndex = 5;
            this.btnBackgroundDefault.Text = "Use Default Color:";
            this.btnBackgroundDefault.UseVisualStyleBackColor = true;
            this.btnBackgroundDefault.Click += new System.EventHandler(this.btnBackgroundDefault_Click);
            // 
            // btnBackgroundSelect
            // 
            this.btnBackgroundSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBackgroundSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackgroundSelect.Location = new System.Drawing.Point(19, 102);
            this.btnBackgroundSelect.Name = "btnBackgroundSelect";
            this.btnBackgroundSelect.Size = new System.Drawing.Size(115, 23);
            this.btnBackgroundSelect.TabIndex = 4;
            this.btnBackgroundSelect.Text = "Select Other Color...";
            this.btnBackgroundSelect.UseVisualStyleBackColor = true;
            this.btnBackgroundSelect.Click += new System.EventHandler(this.btnBackgroundSelect_Click);
            // 
            // pnlBackgroundDefault
            // 
            this.pnlBackgroundDefault.Location = new System.Drawing.Point(140, 44);
            this.pnlBackgroundDefault.Name = "pnlBackgroundDefault";
            this.pnlBackgroundDefault.Size = new System.Drawing.Size(23, 23);
            this.pnlBackgroundDefault.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.Location = new System.Drawing.Point(15, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(126, 18);
            this.label5.TabIndex = 1;
            this.label5.Text = "Background color";
            // 
            // pnlBackgroundSample
            // 
            this.pnlBackgroundSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackgroundSample.Controls.Add(this.groupBox1);
            this.pnlBackgroundSample.Location = new System.Drawing.Point(18, 163);
            this.pnlBackgroundSample.Name = "pnlBackgroundSample";
            this.pnlBackgroundSample.Size = new System.Drawing.Size(274, 76);
            this.pnlBackgroundSample.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 46);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Group Box";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(45, 18);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(85, 20);
            this.textBox1.TabIndex = 2;
            this.textBox1.Text = "Text box";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(6, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Label";
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            // 
            // pnlNoneSelected
            // 
            this.pnlNoneSelected.Controls.Add(this.label1);
            this.pnlNoneSelected.Location = new System.Drawing.Point(158, 5);
            this.pnlNoneSelected.Name = "pnlNoneSelected";
            this.pnlNoneSelected.Size = new System.Drawing.Size(392, 360);
            this.pnlNoneSelected.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(20, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please select a category from the list.";
            // 
            // pnlWarnings
            // 
            this.pnlWarnings.BackColor = System.Drawing.SystemColors.Window;
            this.pnlWarnings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWarnings.Controls.Add(this.label34);
            this.pnlWarnings.Controls.Add(this.chkWarningCommit);
            this.pnlWarnings.Controls.Add(this.label33);
            this.pnlWarnings.Controls.Add(this.chkWarningRun);
            this.pnlWarnings.Controls.Add(this.label32);
            this.pnlWarnings.Controls.Add(this.chkWarningGo);
            this.pnlWarnings.Controls.Add(this.label31);
            this.pnlWarnings.Location = new System.Drawing.Point(158, 5);
            this.pnlWarnings.Name = "pnlWarnings";
            this.pnlWarnings.Size = new System.Drawing.Size(392, 360);
            this.pnlWarnings.TabIndex = 14;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.DarkBlue;
            this.label34.Location = new System.Drawing.Point(15, 228);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(347, 61);
            this.label34.TabIndex = 21;
            this.label34.Text = resources.GetString("label34.Text");
            // 
            // chkWarningCommit
            // 
            this.chkWarningCommit.AutoSize = true;
            this.chkWarningCommit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWarningCommit.Location = new System.Drawing.Point(18, 208);
            this.chkWarningCommit.Name = "chkWarningCommit";
            this.chkWarningCommit.Size = new System.Drawing.Size(309, 19);
            this.chkWarningCommit.TabIndex = 20;
            this.chkWarningCommit.Text = "On Commit command (clear checkbox to suppress):";
            this.chkWarningCommit.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.DarkBlue;
            this.label33.Location = new System.Drawing.Point(15, 149);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(353, 48);
            this.label33.TabIndex = 19;
            this.label33.Text = "\"This will run the rest of the program, ignoring all breakpoints and variable watches. However, you can click Pause or one of the other buttons on the toolbar during this run.\"";
            // 
            // chkWarningRun
            // 
            this.chkWarningRun.AutoSize = true;
            this.chkWarningRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWarningRun.Location = new System.Drawing.Point(18, 129);
            this.chkWarningRun.Name = "chkWarningRun";
            this.chkWarningRun.Size = new System.Drawing.Size(289, 19);
            this.chkWarningRun.TabIndex = 18;
            this.chkWarningRun.Text = "On Run command (clear checkbox to suppress):";
            this.chkWarningRun.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.DarkBlue;
            this.label32.Location = new System.Drawing.Point(15, 71);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(360, 59);
            this.label32.TabIndex = 17;
            this.label32.Text = resources.GetString("label32.Text");
            // 
            // chkWarningGo
            // 
            this.chkWarningGo.AutoSize = true;
            this.chkWarningGo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWarningGo.Location = new System.Drawing.Point(18, 51);
            this.chkWarningGo.Name = "chkWarningGo";
            this.chkWarningGo.Size = new System.Drawing.Size(282, 19);
            this.chkWarningGo.TabIndex = 16;
            this.chkWarningGo.Text = "On Go command (clear checkbox to suppress):";
            this.chkWarningGo.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label31.Location = new System.Drawing.Point(15, 16);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(141, 18);
            this.label31.TabIndex = 9;
            this.label31.Text = "Run-time messages";
            // 
            // pnlWarnings2
            // 
            this.pnlWarnings2.BackColor = System.Drawing.SystemColors.Window;
            this.pnlWarnings2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWarnings2.Controls.Add(this.label19);
            this.pnlWarnings2.Controls.Add(this.chkWarningDebugOff);
            this.pnlWarnings2.Controls.Add(this.label20);
            this.pnlWarnings2.Location = new System.Drawing.Point(158, 5);
            this.pnlWarnings2.Name = "pnlWarnings2";
            this.pnlWarnings2.Size = new System.Drawing.Size(392, 360);
            this.pnlWarnings2.TabIndex = 15;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.DarkBlue;
            this.label19.Location = new System.Drawing.Point(15, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(360, 218);
            this.label19.TabIndex = 17;
            this.label19.Text = resources.GetString("label19.Text");
            // 
            // chkWarningDebugOff
            // 
            this.chkWarningDebugOff.AutoSize = true;
            this.chkWarningDebugOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWarningDebugOff.Location = new System.Drawing.Point(18, 51);
            this.chkWarningDebugOff.Name = "chkWarningDebugOff";
            this.chkWarningDebugOff.Size = new System.Drawing.Size(239, 19);
            this.chkWarningDebugOff.TabIndex = 16;
            this.chkWarningDebugOff.Text = "Message (clear checkbox to suppress):";
            this.chkWarningDebugOff.UseVisualStyleBackColor = true;
            this.chkWarningDebugOff.CheckedChanged += new System.EventHandler(this.chkWarningDebugOff_CheckedChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label20.Location = new System.Drawing.Point(15, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(140, 18);
            this.label20.TabIndex = 9;
            this.label20.Text = "Scan-time message";
            // 
            // pnlSourceIndicators
            // 
            this.pnlSourceIndicators.BackColor = System.Drawing.SystemColors.Window;
            this.pnlSourceIndicators.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSourceIndicators.Controls.Add(this.pnlLocalWidth);
            this.pnlSourceIndicators.Controls.Add(this.pnlIncludeWidth);
            this.pnlSourceIndicators.Controls.Add(this.label14);
            this.pnlSourceIndicators.Controls.Add(this.pnlIndicatorSample);
            this.pnlSourceIndicators.Controls.Add(this.pnlLocalSelect);
            this.pnlSourceIndicators.Controls.Add(this.btnLocalSelect);
            this.pnlSourceIndicators.Controls.Add(this.pnlLocalDefault);
            this.pnlSourceIndicators.Controls.Add(this.btnLocalDefault);
            this.pnlSourceIndicators.Controls.Add(this.label23);
            this.pnlSourceIndicators.Controls.Add(this.pnlIncludeSelect);
            this.pnlSourceIndicators.Controls.Add(this.btnIncludeSelect);
            this.pnlSourceIndicators.Controls.Add(this.pnlIncludeDefault);
            this.pnlSourceIndicators.Controls.Add(this.btnIncludeDefault);
            this.pnlSourceIndicators.Controls.Add(this.label26);
            this.pnlSourceIndicators.Controls.Add(this.label27);
            this.pnlSourceIndicators.Location = new System.Drawing.Point(158, 5);
            this.pnlSourceIndicators.Name = "pnlSourceIndicators";
            this.pnlSourceIndicators.Size = new System.Drawing.Size(392, 360);
            this.pnlSourceIndicators.TabIndex = 16;
            // 
            // pnlLocalWidth
            // 
            this.pnlLocalWidth.Controls.Add(this.radioLocalWidth0);
            this.pnlLocalWidth.Controls.Add(this.radioLocalWidth2);
            this.pnlLocalWidth.Controls.Add(this.radioLocalWidth1);
            this.pnlLocalWidth.Location = new System.Drawing.Point(123, 119);
            this.pnlLocalWidth.Name = "pnlLocalWidth";
            this.pnlLocalWidth.Size = new System.Drawing.Size(112, 60);
            this.pnlLocalWidth.TabIndex = 40;
            // 
            // radioLocalWidth0
            // 
            this.radioLocalWidth0.AutoSize = true;
            this.radioLocalWidth0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioLocalWidth0.Location = new System.Drawing.Point(4, 42);
            this.radioLocalWidth0.Name = "radioLocalWidth0";
            this.radioLocalWidth0.Size = new System.Drawing.Size(58, 17);
            this.radioLocalWidth0.TabIndex = 41;
            this.radioLocalWidth0.TabStop = true;
            this.radioLocalWidth0.Text = "No line";
            this.radioLocalWidth0.UseVisualStyleBackColor = true;
            this.radioLocalWidth0.Click += new System.EventHandler(this.radioLocalWidth0_Click);
            // 
            // radioLocalWidth2
            // 
            this.radioLocalWidth2.AutoSize = true;
            this.radioLocalWidth2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioLocalWidth2.Location = new System.Drawing.Point(4, 24);
            this.radioLocalWidth2.Name = "radioLocalWidth2";
            this.radioLocalWidth2.Size = new System.Drawing.Size(106, 17);
            this.radioLocalWidth2.TabIndex = 40;
            this.radioLocalWidth2.TabStop = true;
            this.radioLocalWidth2.Text = "Double-width line";
            this.radioLocalWidth2.UseVisualStyleBackColor = true;
            this.radioLocalWidth2.Click += new System.EventHandler(this.radioLocalWidth2_Click);
            // 
            // radioLocalWidth1
            // 
            this.radioLocalWidth1.AutoSize = true;
            this.radioLocalWidth1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioLocalWidth1.Location = new System.Drawing.Point(4, 6);
            this.radioLocalWidth1.Name = "radioLocalWidth1";
            this.radioLocalWidth1.Size = new System.Drawing.Size(101, 17);
            this.radioLocalWidth1.TabIndex = 39;
            this.radioLocalWidth1.TabStop = true;
            this.radioLocalWidth1.Text = "Single-width line";
            this.radioLocalWidth1.UseVisualStyleBackColor = true;
            this.radioLocalWidth1.Click += new System.EventHandler(this.radioLocalWidth1_Click);
            // 
            // pnlIncludeWidth
            // 
            this.pnlIncludeWidth.Controls.Add(this.radioIncludeWidth0);
            this.pnlIncludeWidth.Controls.Add(this.radioIncludeWidth2);
            this.pnlIncludeWidth.Controls.Add(this.radioIncludeWidth1);
            this.pnlIncludeWidth.Location = new System.Drawing.Point(123, 47);
            this.pnlIncludeWidth.Name = "pnlIncludeWidth";
            this.pnlIncludeWidth.Size = new System.Drawing.Size(112, 60);
            this.pnlIncludeWidth.TabIndex = 39;
            // 
            // radioIncludeWidth0
            // 
            this.radioIncludeWidth0.AutoSize = true;
            this.radioIncludeWidth0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioIncludeWidth0.Location = new System.Drawing.Point(4, 42);
            this.radioIncludeWidth0.Name = "radioIncludeWidth0";
            this.radioIncludeWidth0.Size = new System.Drawing.Size(58, 17);
            this.radioIncludeWidth0.TabIndex = 38;
            this.radioIncludeWidth0.TabStop = true;
            this.radioIncludeWidth0.Text = "No line";
            this.radioIncludeWidth0.UseVisualStyleBackColor = true;
            this.radioIncludeWidth0.Click += new System.EventHandler(this.radioIncludeWidth0_Click);
            // 
            // radioIncludeWidth2
            // 
            this.radioIncludeWidth2.AutoSize = true;
            this.radioIncludeWidth2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioIncludeWidth2.Location = new System.Drawing.Point(4, 24);
            this.radioIncludeWidth2.Name = "radioIncludeWidth2";
            this.radioIncludeWidth2.Size = new System.Drawing.Size(106, 17);
            this.radioIncludeWidth2.TabIndex = 37;
            this.radioIncludeWidth2.TabStop = true;
            this.radioIncludeWidth2.Text = "Double-width line";
            this.radioIncludeWidth2.UseVisualStyleBackColor = true;
            this.radioIncludeWidth2.Click += new System.EventHandler(this.radioIncludeWidth2_Click);
            // 
            // radioIncludeWidth1
            // 
            this.radioIncludeWidth1.AutoSize = true;
            this.radioIncludeWidth1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioIncludeWidth1.Location = new System.Drawing.Point(4, 6);
            this.radioIncludeWidth1.Name = "radioIncludeWidth1";
            this.radioIncludeWidth1.Size = new System.Drawing.Size(101, 17);
            this.radioIncludeWidth1.TabIndex = 36;
            this.radioIncludeWidth1.TabStop = true;
            this.radioIncludeWidth1.Text = "Single-width line";
            this.radioIncludeWidth1.UseVisualStyleBackColor = true;
            this.radioIncludeWidth1.Click += new System.EventHandler(this.radioIncludeWidth1_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(15, 181);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 13);
            this.label14.TabIndex = 32;
            this.label14.Text = "Sample:";
            // 
            // pnlIndicatorSample
            // 
            this.pnlIndicatorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlIndicatorSample.Controls.Add(this.pnlCodeMargin);
            this.pnlIndicatorSample.Controls.Add(this.rtbIndicatorSample);
            this.pnlIndicatorSample.Location = new System.Drawing.Point(18, 200);
            this.pnlIndicatorSample.Name = "pnlIndicatorSample";
            this.pnlIndicatorSample.Size = new System.Drawing.Size(350, 138);
            this.pnlIndicatorSample.TabIndex = 31;
            // 
            // pnlCodeMargin
            // 
            this.pnlCodeMargin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.pnlCodeMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCodeMargin.Location = new System.Drawing.Point(0, 0);
            this.pnlCodeMargin.Name = "pnlCodeMargin";
            this.pnlCodeMargin.Size = new System.Drawing.Size(18, 136);
            this.pnlCodeMargin.TabIndex = 33;
            this.pnlCodeMargin.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCodeMargin_Paint);
            // 
            // rtbIndicatorSample
            // 
            this.rtbIndicatorSample.BackColor = System.Drawing.SystemColors.Window;
            this.rtbIndicatorSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbIndicatorSample.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbIndicatorSample.Location = new System.Drawing.Point(20, 10);
            this.rtbIndicatorSample.Name = "rtbIndicatorSample";
            this.rtbIndicatorSample.ReadOnly = true;
            this.rtbIndicatorSample.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbIndicatorSample.ShowSelectionMargin = true;
            this.rtbIndicatorSample.Size = new System.Drawing.Size(327, 120);
            this.rtbIndicatorSample.TabIndex = 32;
            this.rtbIndicatorSample.Text = "";
            // 
            // pnlLocalSelect
            // 
            this.pnlLocalSelect.Location = new System.Drawing.Point(343, 152);
            this.pnlLocalSelect.Name = "pnlLocalSelect";
            this.pnlLocalSelect.Size = new System.Drawing.Size(24, 23);
            this.pnlLocalSelect.TabIndex = 29;
            // 
            // btnLocalSelect
            // 
            this.btnLocalSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnLocalSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLocalSelect.Location = new System.Drawing.Point(254, 152);
            this.btnLocalSelect.Name = "btnLocalSelect";
            this.btnLocalSelect.Size = new System.Drawing.Size(83, 23);
            this.btnLocalSelect.TabIndex = 28;
            this.btnLocalSelect.Text = "Select Color...";
            this.btnLocalSelect.UseVisualStyleBackColor = true;
            this.btnLocalSelect.Click += new System.EventHandler(this.btnLocalSelect_Click);
            // 
            // pnlLocalDefault
            // 
            this.pnlLocalDefault.Location = new System.Drawing.Point(343, 123);
            this.pnlLocalDefault.Name = "pnlLocalDefault";
            this.pnlLocalDefault.Size = new System.Drawing.Size(24, 23);
            this.pnlLocalDefault.TabIndex = 18;
            // 
            // btnLocalDefault
            // 
            this.btnLocalDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnLocalDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLocalDefault.Location = new System.Drawing.Point(254, 123);
            this.btnLocalDefault.Name = "btnLocalDefault";
            this.btnLocalDefault.Size = new System.Drawing.Size(83, 23);
            this.btnLocalDefault.TabIndex = 17;
            this.btnLocalDefault.Text = "Use Default:";
            this.btnLocalDefault.UseVisualStyleBackColor = true;
            this.btnLocalDefault.Click += new System.EventHandler(this.btnLocalDefault_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 124);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 13);
            this.label23.TabIndex = 16;
            this.label23.Text = "Local procedures";
            // 
            // pnlIncludeSelect
            // 
            this.pnlIncludeSelect.Location = new System.Drawing.Point(343, 80);
            this.pnlIncludeSelect.Name = "pnlIncludeSelect";
            this.pnlIncludeSelect.Size = new System.Drawing.Size(24, 23);
            this.pnlIncludeSelect.TabIndex = 10;
            // 
            // btnIncludeSelect
            // 
            this.btnIncludeSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnIncludeSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIncludeSelect.Location = new System.Drawing.Point(254, 80);
            this.btnIncludeSelect.Name = "btnIncludeSelect";
            this.btnIncludeSelect.Size = new System.Drawing.Size(83, 23);
            this.btnIncludeSelect.TabIndex = 9;
            this.btnIncludeSelect.Text = "Select Color...";
            this.btnIncludeSelect.UseVisualStyleBackColor = true;
            this.btnIncludeSelect.Click += new System.EventHandler(this.btnIncludeSelect_Click);
            // 
            // pnlIncludeDefault
            // 
            this.pnlIncludeDefault.Location = new System.Drawing.Point(343, 51);
            this.pnlIncludeDefault.Name = "pnlIncludeDefault";
            this.pnlIncludeDefault.Size = new System.Drawing.Size(24, 23);
            this.pnlIncludeDefault.TabIndex = 4;
            // 
            // btnIncludeDefault
            // 
            this.btnIncludeDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnIncludeDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIncludeDefault.Location = new System.Drawing.Point(254, 51);
            this.btnIncludeDefault.Name = "btnIncludeDefault";
            this.btnIncludeDefault.Size = new System.Drawing.Size(83, 23);
            this.btnIncludeDefault.TabIndex = 2;
            this.btnIncludeDefault.Text = "Use Default:";
            this.btnIncludeDefault.UseVisualStyleBackColor = true;
            this.btnIncludeDefault.Click += new System.EventHandler(this.btnIncludeDefault_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(15, 52);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(76, 13);
            this.label26.TabIndex = 1;
            this.label26.Text = "#Include code";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label27.Location = new System.Drawing.Point(15, 14);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(244, 18);
            this.label27.TabIndex = 0;
            this.label27.Text = "Indicator lines for SQR source code";
            // 
            // pnlSQLErrorTrap
            // 
            this.pnlSQLErrorTrap.BackColor = System.Drawing.SystemColors.Window;
            this.pnlSQLErrorTrap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSQLErrorTrap.Controls.Add(this.label29);
            this.pnlSQLErrorTrap.Controls.Add(this.label22);
            this.pnlSQLErrorTrap.Controls.Add(this.label24);
            this.pnlSQLErrorTrap.Controls.Add(this.chkSQLErrorTrap);
            this.pnlSQLErrorTrap.Location = new System.Drawing.Point(158, 5);
            this.pnlSQLErrorTrap.Name = "pnlSQLErrorTrap";
            this.pnlSQLErrorTrap.Size = new System.Drawing.Size(392, 360);
            this.pnlSQLErrorTrap.TabIndex = 17;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label29.Location = new System.Drawing.Point(15, 15);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(103, 18);
            this.label29.TabIndex = 20;
            this.label29.Text = "SQL error trap";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.DarkBlue;
            this.label22.Location = new System.Drawing.Point(15, 130);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(360, 182);
            this.label22.TabIndex = 19;
            this.label22.Text = resources.GetString("label22.Text");
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label24.Location = new System.Drawing.Point(15, 77);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(360, 45);
            this.label24.TabIndex = 17;
            this.label24.Text = resources.GetString("label24.Text");
            // 
            // chkSQLErrorTrap
            // 
            this.chkSQLErrorTrap.AutoSize = true;
            this.chkSQLErrorTrap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSQLErrorTrap.Location = new System.Drawing.Point(18, 45);
            this.chkSQLErrorTrap.Name = "chkSQLErrorTrap";
            this.chkSQLErrorTrap.Size = new System.Drawing.Size(145, 19);
            this.chkSQLErrorTrap.TabIndex = 16;
            this.chkSQLErrorTrap.Text = "Enable SQL error trap";
            this.chkSQLErrorTrap.UseVisualStyleBackColor = true;
            this.chkSQLErrorTrap.CheckedChanged += new System.EventHandler(this.chkSQLErrorTrap_CheckedChanged);
            // 
            // pnlTempFileFolder
            // 
            this.pnlTempFileFolder.BackColor = System.Drawing.SystemColors.Window;
            this.pnlTempFileFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTempFileFolder.Controls.Add(this.lblResultsHidden);
            this.pnlTempFileFolder.Controls.Add(this.lbl13_Error);
            this.pnlTempFileFolder.Controls.Add(this.lbl13_Results);
            this.pnlTempFileFolder.Controls.Add(this.btnRunSQRTest);
            this.pnlTempFileFolder.Controls.Add(this.lbl13_1);
            this.pnlTempFileFolder.Controls.Add(this.lblStandardTempFolder);
            this.pnlTempFileFolder.Controls.Add(this.radioTempFolderSpecified);
            this.pnlTempFileFolder.Controls.Add(this.radioTempFolderWindows);
            this.pnlTempFileFolder.Controls.Add(this.label25);
            this.pnlTempFileFolder.Controls.Add(this.txtTempFolder);
            this.pnlTempFileFolder.Controls.Add(this.label15);
            this.pnlTempFileFolder.Location = new System.Drawing.Point(158, 5);
            this.pnlTempFileFolder.Name = "pnlTempFileFolder";
            this.pnlTempFileFolder.Size = new System.Drawing.Size(392, 360);
            this.pnlTempFileFolder.TabIndex = 18;
            // 
            // lblResultsHidden
            // 
            this.lblResultsHidden.AutoSize = true;
            this.lblResultsHidden.Location = new System.Drawing.Point(302, 3);
            this.lblResultsHidden.Name = "lblResultsHidden";
            this.lblResultsHidden.Size = new System.Drawing.Size(86, 13);
            this.lblResultsHidden.TabIndex = 29;
            this.lblResultsHidden.Text = "lblResultsHidden";
            this.lblResultsHidden.Visible = false;
            // 
            // lbl13_Error
            // 
            this.lbl13_Error.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl13_Error.ForeColor = System.Drawing.Color.Red;
            this.lbl13_Error.Location = new System.Drawing.Point(14, 222);
            this.lbl13_Error.Name = "lbl13_Error";
            this.lbl13_Error.Size = new System.Drawing.Size(361, 108);
            this.lbl13_Error.TabIndex = 28;
            this.lbl13_Error.Text = "lbl13_Error";
            // 
            // lbl13_Results
            // 
            this.lbl13_Results.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl13_Results.Location = new System.Drawing.Point(114, 195);
            this.lbl13_Results.Name = "lbl13_Results";
            this.lbl13_Results.Size = new System.Drawing.Size(261, 30);
            this.lbl13_Results.TabIndex = 27;
            this.lbl13_Results.Text = "lbl13_Results";
            // 
            // btnRunSQRTest
            // 
            this.btnRunSQRTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRunSQRTest.Location = new System.Drawing.Point(17, 189);
            this.btnRunSQRTest.Name = "btnRunSQRTest";
            this.btnRunSQRTest.Size = new System.Drawing.Size(83, 25);
            this.btnRunSQRTest.TabIndex = 26;
            this.btnRunSQRTest.Text = "Run the test";
            this.btnRunSQRTest.UseVisualStyleBackColor = true;
            this.btnRunSQRTest.Click += new System.EventHandler(this.btnRunSQRTest_Click);
            // 
            // lbl13_1
            // 
            this.lbl13_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl13_1.Location = new System.Drawing.Point(14, 165);
            this.lbl13_1.Name = "lbl13_1";
            this.lbl13_1.Size = new System.Drawing.Size(371, 23);
            this.lbl13_1.TabIndex = 25;
            this.lbl13_1.Text = "If you specify a folder, please run this test to ensure that SQR can use it.";
            // 
            // lblStandardTempFolder
            // 
            this.lblStandardTempFolder.AutoSize = true;
            this.lblStandardTempFolder.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblStandardTempFolder.Location = new System.Drawing.Point(34, 61);
            this.lblStandardTempFolder.Name = "lblStandardTempFolder";
            this.lblStandardTempFolder.Size = new System.Drawing.Size(0, 13);
            this.lblStandardTempFolder.TabIndex = 7;
            // 
            // radioTempFolderSpecified
            // 
            this.radioTempFolderSpecified.AutoSize = true;
            this.radioTempFolderSpecified.Location = new System.Drawing.Point(16, 85);
            this.radioTempFolderSpecified.Name = "radioTempFolderSpecified";
            this.radioTempFolderSpecified.Size = new System.Drawing.Size(77, 17);
            this.radioTempFolderSpecified.TabIndex = 6;
            this.radioTempFolderSpecified.TabStop = true;
            this.radioTempFolderSpecified.Text = "This folder:";
            this.radioTempFolderSpecified.UseVisualStyleBackColor = true;
            this.radioTempFolderSpecified.Click += new System.EventHandler(this.radioTempFolderSpecified_Click);
            this.radioTempFolderSpecified.CheckedChanged += new System.EventHandler(this.radioTempFolderSpecified_CheckedChanged);
            // 
            // radioTempFolderWindows
            // 
            this.radioTempFolderWindows.AutoSize = true;
            this.radioTempFolderWindows.Location = new System.Drawing.Point(16, 45);
            this.radioTempFolderWindows.Name = "radioTempFolderWindows";
            this.radioTempFolderWindows.Size = new System.Drawing.Size(100, 17);
            this.radioTempFolderWindows.TabIndex = 5;
            this.radioTempFolderWindows.TabStop = true;
            this.radioTempFolderWindows.Text = "Standard folder:";
            this.radioTempFolderWindows.UseVisualStyleBackColor = true;
            this.radioTempFolderWindows.Click += new System.EventHandler(this.radioTempFolderWindows_Click);
            this.radioTempFolderWindows.CheckedChanged += new System.EventHandler(this.radioTempFolderWindows_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label25.Location = new System.Drawing.Point(12, 14);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(143, 18);
            this.label25.TabIndex = 4;
            this.label25.Text = "Temporary file folder";
            // 
            // txtTempFolder
            // 
            this.txtTempFolder.Location = new System.Drawing.Point(117, 82);
            this.txtTempFolder.Name = "txtTempFolder";
            this.txtTempFolder.Size = new System.Drawing.Size(251, 20);
            this.txtTempFolder.TabIndex = 3;
            this.txtTempFolder.TextChanged += new System.EventHandler(this.txtTempFolder_TextChanged);
            this.txtTempFolder.Leave += new System.EventHandler(this.txtTempFolder_Leave);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(13, 128);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(340, 62);
            this.label15.TabIndex = 2;
            this.label15.Text = "The debugger creates temporary files that will reside in this location.\r\nThe standard folder should be used in most cases.";
            // 
            // pnlSQRStartupCode
            // 
            this.pnlSQRStartupCode.BackColor = System.Drawing.SystemColors.Window;
            this.pnlSQRStartupCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSQRStartupCode.Controls.Add(this.label44);
            this.pnlSQRStartupCode.Controls.Add(this.label43);
            this.pnlSQRStartupCode.Controls.Add(this.label42);
            this.pnlSQRStartupCode.Controls.Add(this.label41);
            this.pnlSQRStartupCode.Controls.Add(this.label39);
            this.pnlSQRStartupCode.Controls.Add(this.txtSQRStartupCode);
            this.pnlSQRStartupCode.Controls.Add(this.label38);
            this.pnlSQRStartupCode.Controls.Add(this.label40);
            this.pnlSQRStartupCode.Location = new System.Drawing.Point(158, 5);
            this.pnlSQRStartupCode.Name = "pnlSQRStartupCode";
            this.pnlSQRStartupCode.Size = new System.Drawing.Size(392, 360);
            this.pnlSQRStartupCode.TabIndex = 19;
            // 
            // label44
            // 
            this.label44.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label44.Location = new System.Drawing.Point(30, 295);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(345, 45);
            this.label44.TabIndex = 26;
            this.label44.Text = "BEGIN-SQL\r\n  ALTER SESSION SET CURRENT_SCHEMA = SYSADM\r\nEND-SQL";
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label43.Location = new System.Drawing.Point(15, 276);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(360, 21);
            this.label43.TabIndex = 25;
            this.label43.Text = "Example (Oracle syntax):";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label42.Location = new System.Drawing.Point(16, 155);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(70, 15);
            this.label42.TabIndex = 24;
            this.label42.Text = "END-SETUP";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label41.Location = new System.Drawing.Point(15, 46);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(84, 15);
            this.label41.TabIndex = 23;
            this.label41.Text = "BEGIN-SETUP";
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.Red;
            this.label39.Location = new System.Drawing.Point(15, 221);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(360, 47);
            this.label39.TabIndex = 22;
            this.label39.Text = "Only code that is legal within a BEGIN-SETUP section should be entered here. Any other code, or any code containing syntax errors, will cause errors in your debugging session.";
            // 
            // txtSQRStartupCode
            // 
            this.txtSQRStartupCode.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSQRStartupCode.Location = new System.Drawing.Point(18, 63);
            this.txtSQRStartupCode.Multiline = true;
            this.txtSQRStartupCode.Name = "txtSQRStartupCode";
            this.txtSQRStartupCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSQRStartupCode.Size = new System.Drawing.Size(344, 91);
            this.txtSQRStartupCode.TabIndex = 21;
            this.txtSQRStartupCode.TextChanged += new System.EventHandler(this.txtSQRStartupCode_TextChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label38.Location = new System.Drawing.Point(15, 15);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(127, 18);
            this.label38.TabIndex = 20;
            this.label38.Text = "SQR startup code";
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label40.Location = new System.Drawing.Point(15, 185);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(360, 35);
            this.label40.TabIndex = 17;
            this.label40.Text = "Any SQR code you enter here will be included automatically at the top of every SQR program that you run.";
            // 
            // pnlStartupCodeMessage
            // 
            this.pnlStartupCodeMessage.BackColor = System.Drawing.SystemColors.Window;
            this.pnlStartupCodeMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStartupCodeMessage.Controls.Add(this.label45);
            this.pnlStartupCodeMessage.Controls.Add(this.label47);
            this.pnlStartupCodeMessage.Controls.Add(this.chkStartupCodeMessage);
            this.pnlStartupCodeMessage.Controls.Add(this.label48);
            this.pnlStartupCodeMessage.Location = new System.Drawing.Point(158, 5);
            this.pnlStartupCodeMessage.Name = "pnlStartupCodeMessage";
            this.pnlStartupCodeMessage.Size = new System.Drawing.Size(392, 360);
            this.pnlStartupCodeMessage.TabIndex = 20;
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.DarkBlue;
            this.label47.Location = new System.Drawing.Point(15, 160);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(360, 112);
            this.label47.TabIndex = 17;
            this.label47.Text = resources.GetString("label47.Text");
            // 
            // chkStartupCodeMessage
            // 
            this.chkStartupCodeMessage.AutoSize = true;
            this.chkStartupCodeMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStartupCodeMessage.Location = new System.Drawing.Point(18, 134);
            this.chkStartupCodeMessage.Name = "chkStartupCodeMessage";
            this.chkStartupCodeMessage.Size = new System.Drawing.Size(187, 19);
            this.chkStartupCodeMessage.TabIndex = 16;
            this.chkStartupCodeMessage.Text = "(Clear checkbox to suppress):";
            this.chkStartupCodeMessage.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label48.Location = new System.Drawing.Point(15, 16);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(192, 18);
            this.label48.TabIndex = 9;
            this.label48.Text = "SQR startup code message";
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label45.Location = new System.Drawing.Point(15, 51);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(360, 70);
            this.label45.TabIndex = 18;
            this.label45.Text = resources.GetString("label45.Text");
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(157, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Button";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 402);
            this.Controls.Add(this.pnlStartupCodeMessage);
            this.Controls.Add(this.tvwMenu);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlWarnings);
            this.Controls.Add(this.pnlGeneral);
            this.Controls.Add(this.pnlBackground);
            this.Controls.Add(this.pnlSourceIndicators);
            this.Controls.Add(this.pnlSyntaxHighlighting);
            this.Controls.Add(this.pnlTempFileFolder);
            this.Controls.Add(this.pnlCodeAlerts);
            this.Controls.Add(this.pnlCompatibility);
            this.Controls.Add(this.pnlEnvironment);
            this.Controls.Add(this.pnlWarnings2);
            this.Controls.Add(this.pnlNoneSelected);
            this.Controls.Add(this.pnlSQRStartupCode);
            this.Controls.Add(this.pnlSQLErrorTrap);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Shown += new System.EventHandler(this.frmOptions_Shown);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            this.pnlEnvironment.ResumeLayout(false);
            this.pnlEnvironment.PerformLayout();
            this.pnlCompatibility.ResumeLayout(false);
            this.pnlCompatibility.PerformLayout();
            this.pnlCodeAlerts.ResumeLayout(false);
            this.pnlCodeAlerts.PerformLayout();
            this.pnlSyntaxHighlighting.ResumeLayout(false);
            this.pnlSyntaxHighlighting.PerformLayout();
            this.pnlSyntaxSample.ResumeLayout(false);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.pnlBackgroundSample.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlNoneSelected.ResumeLayout(false);
            this.pnlNoneSelected.PerformLayout();
            this.pnlWarnings.ResumeLayout(false);
            this.pnlWarnings.PerformLayout();
            this.pnlWarnings2.ResumeLayout(false);
            this.pnlWarnings2.PerformLayout();
            this.pnlSourceIndicators.ResumeLayout(false);
            this.pnlSourceIndicators.PerformLayout();
            this.pnlLocalWidth.ResumeLayout(false);
            this.pnlLocalWidth.PerformLayout();
            this.pnlIncludeWidth.ResumeLayout(false);
            this.pnlIncludeWidth.PerformLayout();
            this.pnlIndicatorSample.ResumeLayout(false);
            this.pnlSQLErrorTrap.ResumeLayout(false);
            this.pnlSQLErrorTrap.PerformLayout();
            this.pnlTempFileFolder.ResumeLayout(false);
            this.pnlTempFileFolder.PerformLayout();
            this.pnlSQRStartupCode.ResumeLayout(false);
            this.pnlSQRStartupCode.PerformLayout();
            this.pnlStartupCodeMessage.ResumeLayout(false);
            this.pnlStartupCodeMessage.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TreeView tvwMenu;
        private System.Windows.Forms.Panel pnlGeneral;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlEnvironment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlCompatibility;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlCodeAlerts;
        private System.Windows.Forms.Panel pnlSyntaxHighlighting;
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlBackgroundSample;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnBackgroundSelect;
        private System.Windows.Forms.Panel pnlBackgroundDefault;
        private System.Windows.Forms.Button btnBackgroundDefault;
        private System.Windows.Forms.Panel pnlBackgroundSelect;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlSyntaxKeywordSelect;
        private System.Windows.Forms.Panel pnlSyntaxKeywordDefault;
        private System.Windows.Forms.Button btnSyntaxKeywordSelect;
        private System.Windows.Forms.Button btnSyntaxKeywordDefault;
        private System.Windows.Forms.Button btnSyntaxVariableDefault;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlSyntaxVariableSelect;
        private System.Windows.Forms.Button btnSyntaxVariableSelect;
        private System.Windows.Forms.Panel pnlSyntaxVariableDefault;
        private System.Windows.Forms.Panel pnlSyntaxConstantSelect;
        private System.Windows.Forms.Button btnSyntaxConstantSelect;
        private System.Windows.Forms.Panel pnlSyntaxConstantDefault;
        private System.Windows.Forms.Button btnSyntaxConstantDefault;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnlSyntaxOtherSelect;
        private System.Windows.Forms.Button btnSyntaxOtherSelect;
        private System.Windows.Forms.Panel pnlSyntaxOtherDefault;
        private System.Windows.Forms.Button btnSyntaxOtherDefault;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel pnlSyntaxInactiveSelect;
        private System.Windows.Forms.Button btnSyntaxInactiveSelect;
        private System.Windows.Forms.Panel pnlSyntaxInactiveDefault;
        private System.Windows.Forms.Button btnSyntaxInactiveDefault;
        private System.Windows.Forms.Panel pnlSyntaxCommentSelect;
        private System.Windows.Forms.Button btnSyntaxCommentSelect;
        private System.Windows.Forms.Panel pnlSyntaxCommentDefault;
        private System.Windows.Forms.Button btnSyntaxCommentDefault;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkGeneralCheckVersion;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnGeneralCheckVersion;
        private System.Windows.Forms.CheckBox chkCodeAlertsIncludes;
        private System.Windows.Forms.CheckBox chkCodeAlertsMain;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox chkCompatibilityOption2;
        private System.Windows.Forms.CheckBox chkCompatibilityOption1;
        private System.Windows.Forms.CheckBox chkCompatibilityOption3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblCurrentVersion;
        private ExtendedButton button1;
        private System.Windows.Forms.RadioButton radCDOptionSQRW;
        private System.Windows.Forms.RadioButton radCDOptionFolder;
        private System.Windows.Forms.RadioButton radCDOptionMainPgm;
        private System.Windows.Forms.RadioButton radCDOptionShortcut;
        private System.Windows.Forms.RadioButton radCDOptionEnvVar;
        private System.Windows.Forms.TextBox txtCDOptionFolderValue;
        private System.Windows.Forms.TextBox txtCDOptionEnvVarValue;
        private System.Windows.Forms.Panel pnlSyntaxSample;
        private System.Windows.Forms.RichTextBox rtbSyntaxSample;
        private System.Windows.Forms.Panel pnlNoneSelected;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkFadeEffects;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnBackgroundControl;
        private System.Windows.Forms.Panel pnlBackgroundControl;
        private System.Windows.Forms.Panel pnlWarnings;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckBox chkWarningCommit;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox chkWarningRun;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox chkWarningGo;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel pnlWarnings2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkWarningDebugOff;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel pnlSourceIndicators;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel pnlIndicatorSample;
        private System.Windows.Forms.RichTextBox rtbIndicatorSample;
        private System.Windows.Forms.Panel pnlLocalSelect;
        private System.Windows.Forms.Button btnLocalSelect;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel pnlLocalDefault;
        private System.Windows.Forms.Button btnLocalDefault;
        private System.Windows.Forms.Panel pnlIncludeSelect;
        private System.Windows.Forms.Button btnIncludeSelect;
        private System.Windows.Forms.Panel pnlIncludeDefault;
        private System.Windows.Forms.Button btnIncludeDefault;
        private System.Windows.Forms.Panel pnlCodeMargin;
        private System.Windows.Forms.Panel pnlLocalWidth;
        private System.Windows.Forms.Panel pnlIncludeWidth;
        private System.Windows.Forms.RadioButton radioIncludeWidth0;
        private System.Windows.Forms.RadioButton radioIncludeWidth2;
        private System.Windows.Forms.RadioButton radioIncludeWidth1;
        private System.Windows.Forms.RadioButton radioLocalWidth0;
        private System.Windows.Forms.RadioButton radioLocalWidth2;
        private System.Windows.Forms.RadioButton radioLocalWidth1;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.Panel pnlSQLErrorTrap;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox chkSQLErrorTrap;
        private System.Windows.Forms.Panel pnlTempFileFolder;
        private System.Windows.Forms.RadioButton radioTempFolderWindows;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtTempFolder;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblStandardTempFolder;
        private System.Windows.Forms.RadioButton radioTempFolderSpecified;
        private System.Windows.Forms.Label lbl13_Error;
        private System.Windows.Forms.Label lbl13_Results;
        private System.Windows.Forms.Button btnRunSQRTest;
        private System.Windows.Forms.Label lbl13_1;
        private System.Windows.Forms.Label lblResultsHidden;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel pnlSQRStartupCode;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtSQRStartupCode;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel pnlStartupCodeMessage;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.CheckBox chkStartupCodeMessage;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label45;
    }
}
