/*
 * Runs a step-by-step setup dialog whose pages are panels stacked in one place. positionAtStep
 * makes one page visible and returns false for step numbers that have no page, so showNextPrevStep
 * keeps moving past them. Progress persists as a bitmask in RegistrySettings.WizardStatus, where
 * bit N set means step N is done, and each forward move sets the bit of every step it leaves,
 * skipped ones included. Start must run before the form is shown: it finds the last completed
 * step, copies the main form's stored values into the controls and picks the opening step.
 * TextChanged handlers copy their text straight into main-form properties, while Leave handlers
 * validate paths and set _validationFailed, which makes the next Next or Back click do nothing
 * once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SQRDebug
{
    /// <summary>
    /// Displays a wizard that assists the user with settings.
    /// </summary>
    public class frmWizard : Form
    {
        /// <summary>
        /// Highest step number. Steps 0 to LAST_STEP are bit positions in
        /// RegistrySettings.WizardStatus, and moving forward past it closes the form. Keeping it at
        /// 29 keeps 2^step within an int (2^29 = 536870912).
        /// </summary>
        private const int LAST_STEP = 29;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlWizard0;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel pnl0_1;
        private System.Windows.Forms.Label lbl0_2;
        private System.Windows.Forms.Label lbl0_1;
        private System.Windows.Forms.Panel pnlWizard3;
        private System.Windows.Forms.Label lbl3_1;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Docked left and holding the step links; positionAtStep hides it on step 0 so the
        /// full-width welcome panel shows alone.
        /// </summary>
        private System.Windows.Forms.Panel pnlBaseLeft;
        /// <summary>
        /// Holds the lblStepN links, whose Tag strings are parsed by lblStep_Click into the step
        /// number to jump to.
        /// </summary>
        private System.Windows.Forms.Panel pnlSteps;
        private System.Windows.Forms.PictureBox picWizardBase;
        private System.Windows.Forms.Label lblStep0;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep5;
        private System.Windows.Forms.Label lblStep7;
        private System.Windows.Forms.Label lblStep9;
        private System.Windows.Forms.Label lblStep13;
        private System.Windows.Forms.Label lblStep10;
        private System.Windows.Forms.Label lblStep16;
        private System.Windows.Forms.Label lblStep19;
        private System.Windows.Forms.Label lblStep21;
        private System.Windows.Forms.Label lblStep26;
        private System.Windows.Forms.Label lblStep23;
        private System.Windows.Forms.Panel pnlWizard7;
        private System.Windows.Forms.Panel pnlWizard9;
        private System.Windows.Forms.Label lbl9_1;
        private System.Windows.Forms.Panel pnlWizard5;
        private System.Windows.Forms.RadioButton rad3_N;
        private System.Windows.Forms.RadioButton rad3_Y;
        private System.Windows.Forms.Panel pnlWizard10;
        private System.Windows.Forms.Panel pnlWizard13;
        private System.Windows.Forms.Label lbl13_1;
        private System.Windows.Forms.Panel pnlWizard16;
        private System.Windows.Forms.Label lbl16_1;
        private System.Windows.Forms.Panel pnlWizard19;
        private System.Windows.Forms.Panel pnlWizard21;
        private System.Windows.Forms.Panel pnlWizard23;
        private System.Windows.Forms.Label lbl23_1;
        private System.Windows.Forms.Panel pnlWizard26;
        private System.Windows.Forms.Label lbl26_1;
        private System.Windows.Forms.Panel pnlWizard29;
        private System.Windows.Forms.Label lbl29_2;
        private System.Windows.Forms.Label lbl9_2;
        private System.Windows.Forms.TextBox txtLisFolder;
        private System.Windows.Forms.Label lbl9_Error;
        private System.Windows.Forms.FolderBrowserDialog dlgSelectFolder;
        private System.Windows.Forms.Button btnSelectLisFolder;
        private System.Windows.Forms.Button btnSelectLogFile;
        private System.Windows.Forms.Label lbl10_Error;
        private System.Windows.Forms.Label lbl10_3;
        private System.Windows.Forms.TextBox txtLogFile;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.Label lbl10_4;
        private System.Windows.Forms.Label lbl5_3;
        private System.Windows.Forms.Button btnSelectSQRFolder;
        private System.Windows.Forms.Label lbl5_Error;
        private System.Windows.Forms.Label lbl5_2;
        private System.Windows.Forms.TextBox txtSQRFolder;
        private System.Windows.Forms.Label lbl5_1;
        private System.Windows.Forms.Label lbl19_1;
        private System.Windows.Forms.Label lbl19_2;
        private System.Windows.Forms.Label lbl19_Error;
        private System.Windows.Forms.Button btn19_CreateFile;
        private System.Windows.Forms.Label lbl19_CreateFile;
        private System.Windows.Forms.Label lbl10_5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl7_1;
        private System.Windows.Forms.Button btnSelectZIF;
        private System.Windows.Forms.Label lbl7_Error;
        private System.Windows.Forms.Label lbl7_2;
        private System.Windows.Forms.TextBox txtZIF;
        private System.Windows.Forms.OpenFileDialog dlgSelectFile;
        private System.Windows.Forms.Button btnSelectInclude1;
        private System.Windows.Forms.Label lbl21_Error;
        private System.Windows.Forms.Label lbl21_I1;
        private System.Windows.Forms.TextBox txtInclude1;
        private System.Windows.Forms.Label lbl21_1;
        private System.Windows.Forms.Button btnSelectInclude4;
        private System.Windows.Forms.Label lbl21_I4;
        private System.Windows.Forms.TextBox txtInclude4;
        private System.Windows.Forms.Button btnSelectInclude3;
        private System.Windows.Forms.Label lbl21_I3;
        private System.Windows.Forms.TextBox txtInclude3;
        private System.Windows.Forms.Button btnSelectInclude2;
        private System.Windows.Forms.Label lbl21_I2;
        private System.Windows.Forms.TextBox txtInclude2;
        private System.Windows.Forms.Button btnRunSQRTest;
        private System.Windows.Forms.Label lbl13_Results;
        private System.Windows.Forms.Label lbl13_Error;
        private System.Windows.Forms.Button btn26_CreateFileAssn;
        private System.Windows.Forms.Label lbl26_2;
        private System.Windows.Forms.Label lblStep17;
        /// <summary>
        /// The item texts are compared literally elsewhere ("No Database Login", "Sybase", "ODBC"),
        /// so renaming an item changes which branches run. Start also copies a numeric index from
        /// the main form into SelectedIndex, so the item order decides which type that index
        /// selects.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDatabaseType;
        private System.Windows.Forms.Label lbl16_2;
        private System.Windows.Forms.Label lbl16_3;
        private System.Windows.Forms.Label lbl16_4;
        /// <summary>
        /// Holds only the value part of a -V entry in the main form's flags;
        /// txtDBServerName_TextChanged writes it back into those flags.
        /// </summary>
        private System.Windows.Forms.TextBox txtDBServerName;
        private System.Windows.Forms.Panel pnlWizard17;
        private System.Windows.Forms.Label lbl17_3;
        private System.Windows.Forms.TextBox txtDatabaseName;
        private System.Windows.Forms.Label lbl17_2;
        private System.Windows.Forms.Label lbl17_1;
        private System.Windows.Forms.CheckBox chkNTAuthentication;
        private System.Windows.Forms.Label lblStep24;
        private System.Windows.Forms.Panel pnlWizard24;
        private System.Windows.Forms.Label lbl24_1;
        private System.Windows.Forms.Label lbl24_2;
        private System.Windows.Forms.TextBox txtFlags;
        private System.Windows.Forms.Label lbl24_3;
        private System.Windows.Forms.Label lbl17_5;
        private System.Windows.Forms.Label lbl17_4;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl23_3;
        private System.Windows.Forms.Button btnTutorial;

        // For call-backs
        private frmMain _frmMain;

        /// <summary>
        /// Most recent step that was shown to the user.
        /// </summary>
        private int _currStep;

        /// <summary>
        /// Last step completed by the user. Basically, this is the
        /// highest numbered step for which wizard_step[N] == 'Y'.
        /// </summary>
        private int _lastCompletedStep = -1;

        /// <summary>
        /// If Next or Back is clicked and we remain on the same step because
        /// of a problem, this is true.
        /// </summary>
        private bool _validationFailed;

        /// <summary>
        /// Full path to system directory\SQR.INI.
        /// </summary>
        private string _viewerIniFilePath;

        /// <summary>
        /// Controls whether TextChanged event is handled on txtDBServerName
        /// (used to prevent events on server name when other arguments are changed).
        /// </summary>
        private bool _processServerNameChange = true;

        /// <summary>
        /// True while the form is running.
        /// </summary>
        private bool _running;

        /// <summary>
        /// Only stores the main form, which is both the source and the destination of every setting
        /// edited here; no values are loaded until Start is called.
        /// </summary>
        public frmWizard(frmMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Every step panel except pnlWizard0 sits at (140,0) with the same size, so they overlap
        /// and only the Visible flags set by positionAtStep decide which one shows; pnlWizard0 sits
        /// at (0,0) and spans the full width. The Tag on each lblStepN must equal the step number
        /// its panel is handled under in positionAtStep. AcceptButton makes Enter act as Next, and
        /// CancelButton makes Escape act as Exit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWizard));
            this.pnlWizard0 = new System.Windows.Forms.Panel();
            this.pnl0_1 = new System.Windows.Forms.Panel();
            this.lbl0_2 = new System.Windows.Forms.Label();
            this.lbl0_1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlWizard3 = new System.Windows.Forms.Panel();
            this.rad3_N = new System.Windows.Forms.RadioButton();
            this.rad3_Y = new System.Windows.Forms.RadioButton();
            this.lbl3_1 = new System.Windows.Forms.Label();
            this.pnlBaseLeft = new System.Windows.Forms.Panel();
            this.pnlSteps = new System.Windows.Forms.Panel();
            this.lblStep24 = new System.Windows.Forms.Label();
            this.lblStep17 = new System.Windows.Forms.Label();
            this.lblStep26 = new System.Windows.Forms.Label();
            this.lblStep23 = new System.Windows.Forms.Label();
            this.lblStep21 = new System.Windows.Forms.Label();
            this.lblStep19 = new System.Windows.Forms.Label();
            this.lblStep16 = new System.Windows.Forms.Label();
            this.lblStep13 = new System.Windows.Forms.Label();
            this.lblStep10 = new System.Windows.Forms.Label();
            this.lblStep9 = new System.Windows.Forms.Label();
            this.lblStep7 = new System.Windows.Forms.Label();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep0 = new System.Windows.Forms.Label();
            this.pnlWizard7 = new System.Windows.Forms.Panel();
            this.lbl7_1 = new System.Windows.Forms.Label();
            this.btnSelectZIF = new System.Windows.Forms.Button();
            this.lbl7_Error = new System.Windows.Forms.Label();
            this.lbl7_2 = new System.Windows.Forms.Label();
            this.txtZIF = new System.Windows.Forms.TextBox();
            this.pnlWizard9 = new System.Windows.Forms.Panel();
            this.btnSelectLisFolder = new System.Windows.Forms.Button();
            this.lbl9_Error = new System.Windows.Forms.Label();
            this.lbl9_2 = new System.Windows.Forms.Label();
            this.txtLisFolder = new System.Windows.Forms.TextBox();
            this.lbl9_1 = new System.Windows.Forms.Label();
            this.pnlWizard5 = new System.Windows.Forms.Panel();
            this.lbl5_3 = new System.Windows.Forms.Label();
            this.btnSelectSQRFolder = new System.Windows.Forms.Button();
            this.lbl5_Error = new System.Windows.Forms.Label();
            this.lbl5_2 = new System.Windows.Forms.Label();
            this.txtSQRFolder = new System.Windows.Forms.TextBox();
            this.lbl5_1 = new System.Windows.Forms.Label();
            this.pnlWizard10 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl10_5 = new System.Windows.Forms.Label();
            this.lbl10_4 = new System.Windows.Forms.Label();
            this.btnSelectLogFile = new System.Windows.Forms.Button();
            this.lbl10_Error = new System.Windows.Forms.Label();
            this.lbl10_3 = new System.Windows.Forms.Label();
            this.txtLogFile = new System.Windows.Forms.TextBox();
            this.pnlWizard13 = new System.Windows.Forms.Panel();
            this.lbl13_Error = new System.Windows.Forms.Label();
            this.lbl13_Results = new System.Windows.Forms.Label();
            this.btnRunSQRTest = new System.Windows.Forms.Button();
            this.lbl13_1 = new System.Windows.Forms.Label();
            this.pnlWizard16 = new System.Windows.Forms.Panel();
            this.lbl16_3 = new System.Windows.Forms.Label();
            this.lbl16_4 = new System.Windows.Forms.Label();
            this.txtDBServerName = new System.Windows.Forms.TextBox();
            this.lbl16_2 = new System.Windows.Forms.Label();
            this.cboDatabaseType = new System.Windows.Forms.ComboBox();
            this.lbl16_1 = new System.Windows.Forms.Label();
            this.pnlWizard19 = new System.Windows.Forms.Panel();
            this.lbl19_CreateFile = new System.Windows.Forms.Label();
            this.btn19_CreateFile = new System.Windows.Forms.Button();
            this.lbl19_Error = new System.Windows.Forms.Label();
            this.lbl19_2 = new System.Windows.Forms.Label();
            this.lbl19_1 = new System.Windows.Forms.Label();
            this.pnlWizard21 = new System.Windows.Forms.Panel();
            this.btnSelectInclude4 = new System.Windows.Forms.Button();
            this.lbl21_I4 = new System.Windows.Forms.Label();
            this.txtInclude4 = new System.Windows.Forms.TextBox();
            this.btnSelectInclude3 = new System.Windows.Forms.Button();
            this.lbl21_I3 = new System.Windows.Forms.Label();
            this.txtInclude3 = new System.Windows.Forms.TextBox();
            this.btnSelectInclude2 = new System.Windows.Forms.Button();
            this.lbl21_I2 = new System.Windows.Forms.Label();
            this.txtInclude2 = new System.Windows.Forms.TextBox();
            this.btnSelectInclude1 = new System.Windows.Forms.Button();
            this.lbl21_Error = new System.Windows.Forms.Label();
            this.lbl21_I1 = new System.Windows.Forms.Label();
            this.txtInclude1 = new System.Windows.Forms.TextBox();
            this.lbl21_1 = new System.Windows.Forms.Label();
            this.pnlWizard23 = new System.Windows.Forms.Panel();
            this.lbl23_3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl23_1 = new System.Windows.Forms.Label();
            this.pnlWizard26 = new System.Windows.Forms.Panel();
            this.lbl26_2 = new System.Windows.Forms.Label();
            this.btn26_CreateFileAssn = new System.Windows.Forms.Button();
            this.lbl26_1 = new System.Windows.Forms.Label();
            this.pnlWizard29 = new System.Windows.Forms.Panel();
            this.lbl29_2 = new System.Windows.Forms.Label();
            this.dlgSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.dlgSelectFile = new System.Windows.Forms.OpenFileDialog();
            this.pnlWizard17 = new System.Windows.Forms.Panel();
            this.lbl17_5 = new System.Windows.Forms.Label();
            this.lbl17_4 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.chkNTAuthentication = new System.Windows.Forms.CheckBox();
            this.lbl17_3 = new System.Windows.Forms.Label();
            this.txtDatabaseName = new System.Windows.Forms.TextBox();
            this.lbl17_2 = new System.Windows.Forms.Label();
            this.lbl17_1 = new System.Windows.Forms.Label();
            this.pnlWizard24 = new System.Windows.Forms.Panel();
            this.lbl24_3 = new System.Windows.Forms.Label();
            this.lbl24_2 = new System.Windows.Forms.Label();
            this.txtFlags = new System.Windows.Forms.TextBox();
            this.lbl24_1 = new System.Windows.Forms.Label();
            this.picWizardBase = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnTutorial = new System.Windows.Forms.Button();
            this.pnlWizard0.SuspendLayout();
            this.pnl0_1.SuspendLayout();
            this.pnlWizard3.SuspendLayout();
            this.pnlBaseLeft.SuspendLayout();
            this.pnlSteps.SuspendLayout();
            this.pnlWizard7.SuspendLayout();
            this.pnlWizard9.SuspendLayout();
            this.pnlWizard5.SuspendLayout();
            this.pnlWizard10.SuspendLayout();
            this.pnlWizard13.SuspendLayout();
            this.pnlWizard16.SuspendLayout();
            this.pnlWizard19.SuspendLayout();
            this.pnlWizard21.SuspendLayout();
            this.pnlWizard23.SuspendLayout();
            this.pnlWizard26.SuspendLayout();
            this.pnlWizard29.SuspendLayout();
            this.pnlWizard17.SuspendLayout();
            this.pnlWizard24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWizard0
            // 
            this.pnlWizard0.Controls.Add(this.pnl0_1);
            this.pnlWizard0.Controls.Add(this.pictureBox1);
            this.pnlWizard0.Location = new System.Drawing.Point(0, 0);
            this.pnlWizard0.Name = "pnlWizard0";
            this.pnlWizard0.Size = new System.Drawing.Size(554, 346);
            this.pnlWizard0.TabIndex = 0;
            // 
            // pnl0_1
            // 
            this.pnl0_1.Controls.Add(this.lbl0_2);
            this.pnl0_1.Controls.Add(this.lbl0_1);
            this.pnl0_1.Location = new System.Drawing.Point(128, 134);
            this.pnl0_1.Name = "pnl0_1";
            this.pnl0_1.Size = new System.Drawing.Size(414, 205);
            this.pnl0_1.TabIndex = 1;
            // 
            // lbl0_2
            // 
            this.lbl0_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl0_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbl0_2.Location = new System.Drawing.Point(4, 47);
            this.lbl0_2.Name = "lbl0_2";
            this.lbl0_2.Size = new System.Drawing.Size(407, 165);
            this.lbl0_2.TabIndex = 1;
            this.lbl0_2.Text = resources.GetString("lbl0_2.Text");
            // 
            // lbl0_1
            // 
            this.lbl0_1.AutoSize = true;
            this.lbl0_1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl0_1.ForeColor = System.Drawing.Color.Green;
            this.lbl0_1.Location = new System.Drawing.Point(4, 18);
            this.lbl0_1.Name = "lbl0_1";
            this.lbl0_1.Size = new System.Drawing.Size(272, 19);
            this.lbl0_1.TabIndex = 0;
            this.lbl0_1.Text = "Welcome to SP Debugger for SQR!";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(467, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Exit";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNext.Location = new System.Drawing.Point(366, 352);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBack.Location = new System.Drawing.Point(285, 352);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlWizard3
            // 
            this.pnlWizard3.Controls.Add(this.rad3_N);
            this.pnlWizard3.Controls.Add(this.rad3_Y);
            this.pnlWizard3.Controls.Add(this.lbl3_1);
            this.pnlWizard3.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard3.Name = "pnlWizard3";
            this.pnlWizard3.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard3.TabIndex = 5;
            // 
            // rad3_N
            // 
            this.rad3_N.AutoSize = true;
            this.rad3_N.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad3_N.Location = new System.Drawing.Point(19, 116);
            this.rad3_N.Name = "rad3_N";
            this.rad3_N.Size = new System.Drawing.Size(371, 18);
            this.rad3_N.TabIndex = 2;
            this.rad3_N.TabStop = true;
            this.rad3_N.Text = "I use another version (Brio, Hyperion, Oracle Production Reporting, etc.)";
            this.rad3_N.UseVisualStyleBackColor = true;
            this.rad3_N.Click += new System.EventHandler(this.rad3_N_Click);
            // 
            // rad3_Y
            // 
            this.rad3_Y.AutoSize = true;
            this.rad3_Y.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad3_Y.Location = new System.Drawing.Point(19, 93);
            this.rad3_Y.Name = "rad3_Y";
            this.rad3_Y.Size = new System.Drawing.Size(145, 18);
            this.rad3_Y.TabIndex = 1;
            this.rad3_Y.TabStop = true;
            this.rad3_Y.Text = "I use SQR for PeopleSoft";
            this.rad3_Y.UseVisualStyleBackColor = true;
            this.rad3_Y.Click += new System.EventHandler(this.rad3_Y_Click);
            // 
            // lbl3_1
            // 
            this.lbl3_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl3_1.Location = new System.Drawing.Point(3, 26);
            this.lbl3_1.Name = "lbl3_1";
            this.lbl3_1.Size = new System.Drawing.Size(396, 61);
            this.lbl3_1.TabIndex = 0;
            this.lbl3_1.Text = resources.GetString("lbl3_1.Text");
            // 
            // pnlBaseLeft
            // 
            this.pnlBaseLeft.BackColor = System.Drawing.Color.Gray;
            this.pnlBaseLeft.Controls.Add(this.pnlSteps);
            this.pnlBaseLeft.Controls.Add(this.picWizardBase);
            this.pnlBaseLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBaseLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlBaseLeft.Name = "pnlBaseLeft";
            this.pnlBaseLeft.Size = new System.Drawing.Size(131, 387);
            this.pnlBaseLeft.TabIndex = 6;
            // 
            // pnlSteps
            // 
            this.pnlSteps.BackColor = System.Drawing.SystemColors.Window;
            this.pnlSteps.Controls.Add(this.lblStep24);
            this.pnlSteps.Controls.Add(this.lblStep17);
            this.pnlSteps.Controls.Add(this.lblStep26);
            this.pnlSteps.Controls.Add(this.lblStep23);
            this.pnlSteps.Controls.Add(this.lblStep21);
            this.pnlSteps.Controls.Add(this.lblStep19);
            this.pnlSteps.Controls.Add(this.lblStep16);
            this.pnlSteps.Controls.Add(this.lblStep13);
            this.pnlSteps.Controls.Add(this.lblStep10);
            this.pnlSteps.Controls.Add(this.lblStep9);
            this.pnlSteps.Controls.Add(this.lblStep7);
            this.pnlSteps.Controls.Add(this.lblStep5);
            this.pnlSteps.Controls.Add(this.lblStep3);
            this.pnlSteps.Controls.Add(this.lblStep0);
            this.pnlSteps.Location = new System.Drawing.Point(0, 0);
            this.pnlSteps.Name = "pnlSteps";
            this.pnlSteps.Size = new System.Drawing.Size(130, 243);
            this.pnlSteps.TabIndex = 8;
            // 
            // lblStep24
            // 
            this.lblStep24.BackColor = System.Drawing.SystemColors.Window;
            this.lblStep24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep24.Location = new System.Drawing.Point(11, 202);
            this.lblStep24.Name = "lblStep24";
            this.lblStep24.Size = new System.Drawing.Size(118, 14);
            this.lblStep24.TabIndex = 27;
            this.lblStep24.Tag = "24";
            this.lblStep24.Text = "Command-line flags";
            this.lblStep24.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep24.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep24.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep17
            // 
            this.lblStep17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep17.Location = new System.Drawing.Point(11, 138);
            this.lblStep17.Name = "lblStep17";
            this.lblStep17.Size = new System.Drawing.Size(118, 14);
            this.lblStep17.TabIndex = 26;
            this.lblStep17.Tag = "17";
            this.lblStep17.Text = "DB connectivity";
            this.lblStep17.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep17.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep17.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep26
            // 
            this.lblStep26.BackColor = System.Drawing.SystemColors.Window;
            this.lblStep26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep26.Location = new System.Drawing.Point(11, 218);
            this.lblStep26.Name = "lblStep26";
            this.lblStep26.Size = new System.Drawing.Size(118, 14);
            this.lblStep26.TabIndex = 25;
            this.lblStep26.Tag = "26";
            this.lblStep26.Text = "SQD association";
            this.lblStep26.Visible = false;
            this.lblStep26.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep26.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep26.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep23
            // 
            this.lblStep23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep23.Location = new System.Drawing.Point(11, 186);
            this.lblStep23.Name = "lblStep23";
            this.lblStep23.Size = new System.Drawing.Size(118, 14);
            this.lblStep23.TabIndex = 24;
            this.lblStep23.Tag = "23";
            this.lblStep23.Text = "PS run control";
            this.lblStep23.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep23.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep23.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep21
            // 
            this.lblStep21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep21.Location = new System.Drawing.Point(11, 170);
            this.lblStep21.Name = "lblStep21";
            this.lblStep21.Size = new System.Drawing.Size(118, 14);
            this.lblStep21.TabIndex = 23;
            this.lblStep21.Tag = "21";
            this.lblStep21.Text = "#Include folders";
            this.lblStep21.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep21.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep21.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep19
            // 
            this.lblStep19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep19.Location = new System.Drawing.Point(11, 154);
            this.lblStep19.Name = "lblStep19";
            this.lblStep19.Size = new System.Drawing.Size(118, 14);
            this.lblStep19.TabIndex = 22;
            this.lblStep19.Tag = "19";
            this.lblStep19.Text = "SQR Viewer INI";
            this.lblStep19.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep19.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep19.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep16
            // 
            this.lblStep16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep16.Location = new System.Drawing.Point(11, 122);
            this.lblStep16.Name = "lblStep16";
            this.lblStep16.Size = new System.Drawing.Size(118, 14);
            this.lblStep16.TabIndex = 21;
            this.lblStep16.Tag = "16";
            this.lblStep16.Text = "Database type";
            this.lblStep16.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep16.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep16.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep13
            // 
            this.lblStep13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep13.Location = new System.Drawing.Point(11, 106);
            this.lblStep13.Name = "lblStep13";
            this.lblStep13.Size = new System.Drawing.Size(118, 14);
            this.lblStep13.TabIndex = 20;
            this.lblStep13.Tag = "13";
            this.lblStep13.Text = "SQR test";
            this.lblStep13.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep13.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep13.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep10
            // 
            this.lblStep10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep10.Location = new System.Drawing.Point(11, 90);
            this.lblStep10.Name = "lblStep10";
            this.lblStep10.Size = new System.Drawing.Size(118, 14);
            this.lblStep10.TabIndex = 19;
            this.lblStep10.Tag = "10";
            this.lblStep10.Text = "Log file";
            this.lblStep10.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep10.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep10.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep9
            // 
            this.lblStep9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep9.Location = new System.Drawing.Point(11, 74);
            this.lblStep9.Name = "lblStep9";
            this.lblStep9.Size = new System.Drawing.Size(118, 14);
            this.lblStep9.TabIndex = 18;
            this.lblStep9.Tag = "9";
            this.lblStep9.Text = "Report folder";
            this.lblStep9.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep9.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep9.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep7
            // 
            this.lblStep7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep7.Location = new System.Drawing.Point(11, 58);
            this.lblStep7.Name = "lblStep7";
            this.lblStep7.Size = new System.Drawing.Size(118, 14);
            this.lblStep7.TabIndex = 17;
            this.lblStep7.Tag = "7";
            this.lblStep7.Text = "Initialization file";
            this.lblStep7.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep7.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep7.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep5
            // 
            this.lblStep5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep5.Location = new System.Drawing.Point(11, 42);
            this.lblStep5.Name = "lblStep5";
            this.lblStep5.Size = new System.Drawing.Size(118, 14);
            this.lblStep5.TabIndex = 16;
            this.lblStep5.Tag = "5";
            this.lblStep5.Text = "Binaries folder";
            this.lblStep5.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep5.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep5.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep3
            // 
            this.lblStep3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep3.Location = new System.Drawing.Point(11, 26);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(118, 14);
            this.lblStep3.TabIndex = 15;
            this.lblStep3.Tag = "3";
            this.lblStep3.Text = "SQR variant";
            this.lblStep3.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep3.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep3.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // lblStep0
            // 
            this.lblStep0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStep0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep0.Location = new System.Drawing.Point(11, 10);
            this.lblStep0.Name = "lblStep0";
            this.lblStep0.Size = new System.Drawing.Size(118, 14);
            this.lblStep0.TabIndex = 14;
            this.lblStep0.Tag = "0";
            this.lblStep0.Text = "Introduction";
            this.lblStep0.MouseLeave += new System.EventHandler(this.lblStep_MouseLeave);
            this.lblStep0.Click += new System.EventHandler(this.lblStep_Click);
            this.lblStep0.MouseEnter += new System.EventHandler(this.lblStep_MouseEnter);
            // 
            // pnlWizard7
            // 
            this.pnlWizard7.Controls.Add(this.lbl7_1);
            this.pnlWizard7.Controls.Add(this.btnSelectZIF);
            this.pnlWizard7.Controls.Add(this.lbl7_Error);
            this.pnlWizard7.Controls.Add(this.lbl7_2);
            this.pnlWizard7.Controls.Add(this.txtZIF);
            this.pnlWizard7.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard7.Name = "pnlWizard7";
            this.pnlWizard7.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard7.TabIndex = 7;
            // 
            // lbl7_1
            // 
            this.lbl7_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl7_1.Location = new System.Drawing.Point(3, 26);
            this.lbl7_1.Name = "lbl7_1";
            this.lbl7_1.Size = new System.Drawing.Size(396, 37);
            this.lbl7_1.TabIndex = 29;
            this.lbl7_1.Text = "lbl7_1";
            // 
            // btnSelectZIF
            // 
            this.btnSelectZIF.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelectZIF.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectZIF.Location = new System.Drawing.Point(353, 67);
            this.btnSelectZIF.Name = "btnSelectZIF";
            this.btnSelectZIF.Size = new System.Drawing.Size(22, 21);
            this.btnSelectZIF.TabIndex = 28;
            this.btnSelectZIF.Text = "...";
            this.btnSelectZIF.UseVisualStyleBackColor = true;
            this.btnSelectZIF.Click += new System.EventHandler(this.btnSelectZIF_Click);
            // 
            // lbl7_Error
            // 
            this.lbl7_Error.BackColor = System.Drawing.SystemColors.Window;
            this.lbl7_Error.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl7_Error.ForeColor = System.Drawing.Color.Red;
            this.lbl7_Error.Location = new System.Drawing.Point(3, 105);
            this.lbl7_Error.Name = "lbl7_Error";
            this.lbl7_Error.Size = new System.Drawing.Size(395, 40);
            this.lbl7_Error.TabIndex = 27;
            this.lbl7_Error.Text = "File not found.\r\nPlease correct this entry (or move to the next step and return later).\r\n";
            // 
            // lbl7_2
            // 
            this.lbl7_2.AutoSize = true;
            this.lbl7_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl7_2.Location = new System.Drawing.Point(18, 73);
            this.lbl7_2.Name = "lbl7_2";
            this.lbl7_2.Size = new System.Drawing.Size(131, 14);
            this.lbl7_2.TabIndex = 26;
            this.lbl7_2.Text = "Initialization file path/name";
            // 
            // txtZIF
            // 
            this.txtZIF.Location = new System.Drawing.Point(155, 68);
            this.txtZIF.Name = "txtZIF";
            this.txtZIF.Size = new System.Drawing.Size(192, 20);
            this.txtZIF.TabIndex = 25;
            this.txtZIF.TextChanged += new System.EventHandler(this.txtZIF_TextChanged);
            this.txtZIF.Leave += new System.EventHandler(this.txtZIF_Leave);
            // 
            // pnlWizard9
            // 
            this.pnlWizard9.Controls.Add(this.btnSelectLisFolder);
            this.pnlWizard9.Controls.Add(this.lbl9_Error);
            this.pnlWizard9.Controls.Add(this.lbl9_2);
            this.pnlWizard9.Controls.Add(this.txtLisFolder);
            this.pnlWizard9.Controls.Add(this.lbl9_1);
            this.pnlWizard9.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard9.Name = "pnlWizard9";
            this.pnlWizard9.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard9.TabIndex = 8;
            // 
            // btnSelectLisFolder
            // 
            this.btnSelectLisFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelectLisFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectLisFolder.Location = new System.Drawing.Point(325, 66);
            this.btnSelectLisFolder.Name = "btnSelectLisFolder";
            this.btnSelectLisFolder.Size = new System.Drawing.Size(22, 21);
            this.btnSelectLisFolder.TabIndex = 15;
            this.btnSelectLisFolder.Text = "...";
            this.btnSelectLisFolder.UseVisualStyleBackColor = true;
            this.btnSelectLisFolder.Click += new System.EventHandler(this.btnSelectLisFolder_Click);
            // 
            // lbl9_Error
            // 
            this.lbl9_Error.BackColor = System.Drawing.SystemColors.Window;
            this.lbl9_Error.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl9_Error.ForeColor = System.Drawing.Color.Red;
            this.lbl9_Error.Location = new System.Drawing.Point(3, 106);
            this.lbl9_Error.Name = "lbl9_Error";
            this.lbl9_Error.Size = new System.Drawing.Size(409, 39);
            this.lbl9_Error.TabIndex = 3;
            this.lbl9_Error.Text = "Folder not found.\r\nPlease correct this entry (or move to the next step and return later).\r\n";
            // 
            // lbl9_2
            // 
            this.lbl9_2.AutoSize = true;
            this.lbl9_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl9_2.Location = new System.Drawing.Point(19, 72);
            this.lbl9_2.Name = "lbl9_2";
            this.lbl9_2.Size = new System.Drawing.Size(103, 14);
            this.lbl9_2.TabIndex = 2;
            this.lbl9_2.Text = "Report output folder";
            // 
            // txtLisFolder
            // 
            this.txtLisFolder.Location = new System.Drawing.Point(126, 67);
            this.txtLisFolder.Name = "txtLisFolder";
            this.txtLisFolder.Size = new System.Drawing.Size(193, 20);
            this.txtLisFolder.TabIndex = 1;
            this.txtLisFolder.TextChanged += new System.EventHandler(this.txtLisFolder_TextChanged);
            this.txtLisFolder.Leave += new System.EventHandler(this.txtLisFolder_Leave);
            // 
            // lbl9_1
            // 
            this.lbl9_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl9_1.Location = new System.Drawing.Point(3, 26);
            this.lbl9_1.Name = "lbl9_1";
            this.lbl9_1.Size = new System.Drawing.Size(396, 38);
            this.lbl9_1.TabIndex = 0;
            this.lbl9_1.Text = "Enter the path to the folder that will contain the report output (.LIS) files. These files will receive the output from PRINT statements.";
            // 
            // pnlWizard5
            // 
            this.pnlWizard5.Controls.Add(this.lbl5_3);
            this.pnlWizard5.Controls.Add(this.btnSelectSQRFolder);
            this.pnlWizard5.Controls.Add(this.lbl5_Error);
            this.pnlWizard5.Controls.Add(this.lbl5_2);
            this.pnlWizard5.Controls.Add(this.txtSQRFolder);
            this.pnlWizard5.Controls.Add(this.lbl5_1);
            this.pnlWizard5.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard5.Name = "pnlWizard5";
            this.pnlWizard5.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard5.TabIndex = 9;
            // 
            // lbl5_3
            // 
            this.lbl5_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl5_3.ForeColor = System.Drawing.Color.Green;
            this.lbl5_3.Location = new System.Drawing.Point(3, 139);
            this.lbl5_3.Name = "lbl5_3";
            this.lbl5_3.Size = new System.Drawing.Size(396, 102);
            this.lbl5_3.TabIndex = 21;
            this.lbl5_3.Text = resources.GetString("lbl5_3.Text");
            // 
            // btnSelectSQRFolder
            // 
            this.btnSelectSQRFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelectSQRFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectSQRFolder.Location = new System.Drawing.Point(325, 66);
            this.btnSelectSQRFolder.Name = "btnSelectSQRFolder";
            this.btnSelectSQRFolder.Size = new System.Drawing.Size(22, 21);
            this.btnSelectSQRFolder.TabIndex = 20;
            this.btnSelectSQRFolder.Text = "...";
            this.btnSelectSQRFolder.UseVisualStyleBackColor = true;
            this.btnSelectSQRFolder.Click += new System.EventHandler(this.btnSelectSQRFolder_Click);
            // 
            // lbl5_Error
            // 
            this.lbl5_Error.BackColor = System.Drawing.SystemColors.Window;
            this.lbl5_Error.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl5_Error.ForeColor = System.Drawing.Color.Red;
            this.lbl5_Error.Location = new System.Drawing.Point(3, 99);
            this.lbl5_Error.Name = "lbl5_Error";
            this.lbl5_Error.Size = new System.Drawing.Size(409, 32);
            this.lbl5_Error.TabIndex = 19;
            this.lbl5_Error.Text = "Folder not found.\r\nPlease correct this entry (or move to the next step and return later).\r\n";
            // 
            // lbl5_2
            // 
            this.lbl5_2.AutoSize = true;
            this.lbl5_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl5_2.Location = new System.Drawing.Point(19, 72);
            this.lbl5_2.Name = "lbl5_2";
            this.lbl5_2.Size = new System.Drawing.Size(101, 14);
            this.lbl5_2.TabIndex = 18;
            this.lbl5_2.Text = "SQR binaries folder";
            // 
            // txtSQRFolder
            // 
            this.txtSQRFolder.Location = new System.Drawing.Point(126, 67);
            this.txtSQRFolder.Name = "txtSQRFolder";
            this.txtSQRFolder.Size = new System.Drawing.Size(193, 20);
            this.txtSQRFolder.TabIndex = 17;
            this.txtSQRFolder.TextChanged += new System.EventHandler(this.txtSQRFolder_TextChanged);
            this.txtSQRFolder.Leave += new System.EventHandler(this.txtSQRFolder_Leave);
            // 
            // lbl5_1
            // 
            this.lbl5_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl5_1.Location = new System.Drawing.Point(3, 26);
            this.lbl5_1.Name = "lbl5_1";
            this.lbl5_1.Size = new System.Drawing.Size(396, 38);
            this.lbl5_1.TabIndex = 16;
            this.lbl5_1.Text = "Enter the path to the folder containing the SQR binaries (SQRW.EXE and/or SQR.EXE.)";
            // 
            // pnlWizard10
            // 
            this.pnlWizard10.Controls.Add(this.label1);
            this.pnlWizard10.Controls.Add(this.lbl10_5);
            this.pnlWizard10.Controls.Add(this.lbl10_4);
            this.pnlWizard10.Controls.Add(this.btnSelectLogFile);
            this.pnlWizard10.Controls.Add(this.lbl10_Error);
            this.pnlWizard10.Controls.Add(this.lbl10_3);
            this.pnlWizard10.Controls.Add(this.txtLogFile);
            this.pnlWizard10.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard10.Name = "pnlWizard10";
            this.pnlWizard10.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard10.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(396, 124);
            this.label1.TabIndex = 24;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // lbl10_5
            // 
            this.lbl10_5.AutoSize = true;
            this.lbl10_5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10_5.ForeColor = System.Drawing.Color.Green;
            this.lbl10_5.Location = new System.Drawing.Point(138, 181);
            this.lbl10_5.Name = "lbl10_5";
            this.lbl10_5.Size = new System.Drawing.Size(41, 14);
            this.lbl10_5.TabIndex = 23;
            this.lbl10_5.Text = "lbl10_5";
            // 
            // lbl10_4
            // 
            this.lbl10_4.AutoSize = true;
            this.lbl10_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10_4.ForeColor = System.Drawing.Color.Green;
            this.lbl10_4.Location = new System.Drawing.Point(18, 181);
            this.lbl10_4.Name = "lbl10_4";
            this.lbl10_4.Size = new System.Drawing.Size(75, 14);
            this.lbl10_4.TabIndex = 22;
            this.lbl10_4.Text = "Sample result:";
            // 
            // btnSelectLogFile
            // 
            this.btnSelectLogFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelectLogFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectLogFile.Location = new System.Drawing.Point(353, 152);
            this.btnSelectLogFile.Name = "btnSelectLogFile";
            this.btnSelectLogFile.Size = new System.Drawing.Size(22, 21);
            this.btnSelectLogFile.TabIndex = 20;
            this.btnSelectLogFile.Text = "...";
            this.btnSelectLogFile.UseVisualStyleBackColor = true;
            this.btnSelectLogFile.Click += new System.EventHandler(this.btnSelectLogFile_Click);
            // 
            // lbl10_Error
            // 
            this.lbl10_Error.BackColor = System.Drawing.SystemColors.Window;
            this.lbl10_Error.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10_Error.ForeColor = System.Drawing.Color.Red;
            this.lbl10_Error.Location = new System.Drawing.Point(3, 214);
            this.lbl10_Error.Name = "lbl10_Error";
            this.lbl10_Error.Size = new System.Drawing.Size(409, 41);
            this.lbl10_Error.TabIndex = 19;
            this.lbl10_Error.Text = "Folder not found.\r\nPlease correct this entry (or move to the next step and return later).";
            // 
            // lbl10_3
            // 
            this.lbl10_3.AutoSize = true;
            this.lbl10_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10_3.Location = new System.Drawing.Point(18, 158);
            this.lbl10_3.Name = "lbl10_3";
            this.lbl10_3.Size = new System.Drawing.Size(116, 14);
            this.lbl10_3.TabIndex = 18;
            this.lbl10_3.Text = "Log path and file name";
            // 
            // txtLogFile
            // 
            this.txtLogFile.Location = new System.Drawing.Point(139, 153);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.Size = new System.Drawing.Size(208, 20);
            this.txtLogFile.TabIndex = 17;
            this.txtLogFile.TextChanged += new System.EventHandler(this.txtLogFile_TextChanged);
            this.txtLogFile.Leave += new System.EventHandler(this.txtLogFile_Leave);
            // 
            // pnlWizard13
            // 
            this.pnlWizard13.Controls.Add(this.lbl13_Error);
            this.pnlWizard13.Controls.Add(this.lbl13_Results);
            this.pnlWizard13.Controls.Add(this.btnRunSQRTest);
            this.pnlWizard13.Controls.Add(this.lbl13_1);
            this.pnlWizard13.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard13.Name = "pnlWizard13";
            this.pnlWizard13.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard13.TabIndex = 11;
            // 
            // lbl13_Error
            // 
            this.lbl13_Error.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl13_Error.ForeColor = System.Drawing.Color.Red;
            this.lbl13_Error.Location = new System.Drawing.Point(3, 143);
            this.lbl13_Error.Name = "lbl13_Error";
            this.lbl13_Error.Size = new System.Drawing.Size(399, 152);
            this.lbl13_Error.TabIndex = 24;
            this.lbl13_Error.Text = "lbl13_Error";
            // 
            // lbl13_Results
            // 
            this.lbl13_Results.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl13_Results.Location = new System.Drawing.Point(3, 113);
            this.lbl13_Results.Name = "lbl13_Results";
            this.lbl13_Results.Size = new System.Drawing.Size(399, 26);
            this.lbl13_Results.TabIndex = 23;
            this.lbl13_Results.Text = "lbl13_Results";
            // 
            // btnRunSQRTest
            // 
            this.btnRunSQRTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRunSQRTest.Location = new System.Drawing.Point(22, 67);
            this.btnRunSQRTest.Name = "btnRunSQRTest";
            this.btnRunSQRTest.Size = new System.Drawing.Size(85, 23);
            this.btnRunSQRTest.TabIndex = 22;
            this.btnRunSQRTest.Text = "Run the test";
            this.btnRunSQRTest.UseVisualStyleBackColor = true;
            this.btnRunSQRTest.Click += new System.EventHandler(this.btnRunSQRTest_Click);
            // 
            // lbl13_1
            // 
            this.lbl13_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl13_1.Location = new System.Drawing.Point(3, 26);
            this.lbl13_1.Name = "lbl13_1";
            this.lbl13_1.Size = new System.Drawing.Size(399, 39);
            this.lbl13_1.TabIndex = 0;
            this.lbl13_1.Text = "Now let's run a test to ensure that SQR can be called using the settings you have entered and can communicate with the debugger.";
            // 
            // pnlWizard16
            // 
            this.pnlWizard16.Controls.Add(this.lbl16_3);
            this.pnlWizard16.Controls.Add(this.lbl16_4);
            this.pnlWizard16.Controls.Add(this.txtDBServerName);
            this.pnlWizard16.Controls.Add(this.lbl16_2);
            this.pnlWizard16.Controls.Add(this.cboDatabaseType);
            this.pnlWizard16.Controls.Add(this.lbl16_1);
            this.pnlWizard16.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard16.Name = "pnlWizard16";
            this.pnlWizard16.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard16.TabIndex = 12;
            // 
            // lbl16_3
            // 
            this.lbl16_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl16_3.Location = new System.Drawing.Point(3, 112);
            this.lbl16_3.Name = "lbl16_3";
            this.lbl16_3.Size = new System.Drawing.Size(384, 45);
            this.lbl16_3.TabIndex = 26;
            this.lbl16_3.Text = "For this database type, SQR requires a database server name. This will be added to the command-line flags as a -V flag. Please enter your database server name (do not include the -V).";
            // 
            // lbl16_4
            // 
            this.lbl16_4.AutoSize = true;
            this.lbl16_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl16_4.Location = new System.Drawing.Point(19, 177);
            this.lbl16_4.Name = "lbl16_4";
            this.lbl16_4.Size = new System.Drawing.Size(88, 14);
            this.lbl16_4.TabIndex = 25;
            this.lbl16_4.Text = "Database server";
            // 
            // txtDBServerName
            // 
            this.txtDBServerName.Location = new System.Drawing.Point(111, 174);
            this.txtDBServerName.Name = "txtDBServerName";
            this.txtDBServerName.Size = new System.Drawing.Size(112, 20);
            this.txtDBServerName.TabIndex = 24;
            this.txtDBServerName.TextChanged += new System.EventHandler(this.txtDBServerName_TextChanged);
            // 
            // lbl16_2
            // 
            this.lbl16_2.AutoSize = true;
            this.lbl16_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl16_2.Location = new System.Drawing.Point(19, 65);
            this.lbl16_2.Name = "lbl16_2";
            this.lbl16_2.Size = new System.Drawing.Size(77, 14);
            this.lbl16_2.TabIndex = 23;
            this.lbl16_2.Text = "Database type";
            // 
            // cboDatabaseType
            // 
            this.cboDatabaseType.FormattingEnabled = true;
            this.cboDatabaseType.Items.AddRange(new object[] {
            "MS SQL Server",
            "ODBC",
            "Oracle",
            "Sybase",
            "Informix",
            "No Database Login"});
            this.cboDatabaseType.Location = new System.Drawing.Point(111, 62);
            this.cboDatabaseType.Name = "cboDatabaseType";
            this.cboDatabaseType.Size = new System.Drawing.Size(121, 21);
            this.cboDatabaseType.TabIndex = 22;
            this.cboDatabaseType.SelectedIndexChanged += new System.EventHandler(this.cboDatabaseType_SelectedIndexChanged);
            // 
            // lbl16_1
            // 
            this.lbl16_1.AutoSize = true;
            this.lbl16_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl16_1.Location = new System.Drawing.Point(3, 26);
            this.lbl16_1.Name = "lbl16_1";
            this.lbl16_1.Size = new System.Drawing.Size(185, 14);
            this.lbl16_1.TabIndex = 0;
            this.lbl16_1.Text = "Select the type of database you use.";
            // 
            // pnlWizard19
            // 
            this.pnlWizard19.Controls.Add(this.lbl19_CreateFile);
            this.pnlWizard19.Controls.Add(this.btn19_CreateFile);
            this.pnlWizard19.Controls.Add(this.lbl19_Error);
            this.pnlWizard19.Controls.Add(this.lbl19_2);
            this.pnlWizard19.Controls.Add(this.lbl19_1);
            this.pnlWizard19.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard19.Name = "pnlWizard19";
            this.pnlWizard19.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard19.TabIndex = 13;
            // 
            // lbl19_CreateFile
            // 
            this.lbl19_CreateFile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl19_CreateFile.Location = new System.Drawing.Point(104, 152);
            this.lbl19_CreateFile.Name = "lbl19_CreateFile";
            this.lbl19_CreateFile.Size = new System.Drawing.Size(295, 19);
            this.lbl19_CreateFile.TabIndex = 22;
            this.lbl19_CreateFile.Text = "lbl19_CreateFile";
            // 
            // btn19_CreateFile
            // 
            this.btn19_CreateFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn19_CreateFile.Location = new System.Drawing.Point(22, 148);
            this.btn19_CreateFile.Name = "btn19_CreateFile";
            this.btn19_CreateFile.Size = new System.Drawing.Size(76, 23);
            this.btn19_CreateFile.TabIndex = 21;
            this.btn19_CreateFile.Text = "Create file";
            this.btn19_CreateFile.UseVisualStyleBackColor = true;
            this.btn19_CreateFile.Click += new System.EventHandler(this.btn19_CreateFile_Click);
            // 
            // lbl19_Error
            // 
            this.lbl19_Error.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl19_Error.ForeColor = System.Drawing.Color.Red;
            this.lbl19_Error.Location = new System.Drawing.Point(3, 189);
            this.lbl19_Error.Name = "lbl19_Error";
            this.lbl19_Error.Size = new System.Drawing.Size(396, 47);
            this.lbl19_Error.TabIndex = 20;
            this.lbl19_Error.Text = resources.GetString("lbl19_Error.Text");
            // 
            // lbl19_2
            // 
            this.lbl19_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl19_2.Location = new System.Drawing.Point(3, 121);
            this.lbl19_2.Name = "lbl19_2";
            this.lbl19_2.Size = new System.Drawing.Size(396, 14);
            this.lbl19_2.TabIndex = 19;
            this.lbl19_2.Text = "lbl19_2";
            // 
            // lbl19_1
            // 
            this.lbl19_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl19_1.Location = new System.Drawing.Point(3, 26);
            this.lbl19_1.Name = "lbl19_1";
            this.lbl19_1.Size = new System.Drawing.Size(396, 94);
            this.lbl19_1.TabIndex = 17;
            this.lbl19_1.Text = resources.GetString("lbl19_1.Text");
            // 
            // pnlWizard21
            // 
            this.pnlWizard21.Controls.Add(this.btnSelectInclude4);
            this.pnlWizard21.Controls.Add(this.lbl21_I4);
            this.pnlWizard21.Controls.Add(this.txtInclude4);
            this.pnlWizard21.Controls.Add(this.btnSelectInclude3);
            this.pnlWizard21.Controls.Add(this.lbl21_I3);
            this.pnlWizard21.Controls.Add(this.txtInclude3);
            this.pnlWizard21.Controls.Add(this.btnSelectInclude2);
            this.pnlWizard21.Controls.Add(this.lbl21_I2);
            this.pnlWizard21.Controls.Add(this.txtInclude2);
            this.pnlWizard21.Controls.Add(this.btnSelectInclude1);
            this.pnlWizard21.Controls.Add(this.lbl21_Error);
            this.pnlWizard21.Controls.Add(this.lbl21_I1);
            this.pnlWizard21.Controls.Add(this.txtInclude1);
            this.pnlWizard21.Controls.Add(this.lbl21_1);
            this.pnlWizard21.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard21.Name = "pnlWizard21";
            this.pnlWizard21.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard21.TabIndex = 14;
            // 
            // btnSelectInclude4
            // 
            this.btnSelectInclude4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelectInclude4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectInclude4.Location = new System.Drawing.Point(328, 253);
            this.btnSelectInclude4.Name = "btnSelectInclude4";
            this.btnSelectInclude4.Size = new System.Drawing.Size(22, 21);
            this.btnSelectInclude4.TabIndex = 34;
            this.btnSelectInclude4.Text = "...";
            this.btnSelectInclude4.UseVisualStyleBackColor = true;
            this.btnSelectInclude4.Click += new System.EventHandler(this.btnSelectInclude4_Click);
            // 
            // lbl21_I4
            // 
            this.lbl21_I4.AutoSize = true;
            this.lbl21_I4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl21_I4.Location = new System.Drawing.Point(19, 259);
            this.lbl21_I4.Name = "lbl21_I4";
            this.lbl21_I4.Size = new System.Drawing.Size(93, 14);
            this.lbl21_I4.TabIndex = 33;
            this.lbl21_I4.Text = "#Include folder #4";
            // 
            // txtInclude4
            // 
            this.txtInclude4.Location = new System.Drawing.Point(118, 254);
            this.txtInclude4.Name = "txtInclude4";
            this.txtInclude4.Size = new System.Drawing.Size(204, 20);
            this.txtInclude4.TabIndex = 32;
            this.txtInclude4.TextChanged += new System.EventHandler(this.txtInclude4_TextChanged);
            this.txtInclude4.Leave += new System.EventHandler(this.txtInclude4_Leave);
            // 
            // btnSelectInclude3
            // 
            this.btnSelectInclude3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelectInclude3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectInclude3.Location = new System.Drawing.Point(328, 227);
            this.btnSelectInclude3.Name = "btnSelectInclude3";
            this.btnSelectInclude3.Size = new System.Drawing.Size(22, 21);
            this.btnSelectInclude3.TabIndex = 31;
            this.btnSelectInclude3.Text = "...";
            this.btnSelectInclude3.UseVisualStyleBackColor = true;
            this.btnSelectInclude3.Click += new System.EventHandler(this.btnSelectInclude3_Click);
            // 
            // lbl21_I3
            // 
            this.lbl21_I3.AutoSize = true;
            this.lbl21_I3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl21_I3.Location = new System.Drawing.Point(19, 233);
            this.lbl21_I3.Name = "lbl21_I3";
            this.lbl21_I3.Size = new System.Drawing.Size(93, 14);
            this.lbl21_I3.TabIndex = 30;
            this.lbl21_I3.Text = "#Include folder #3";
            // 
            // txtInclude3
            // 
            this.txtInclude3.Location = new System.Drawing.Point(118, 228);
            this.txtInclude3.Name = "txtInclude3";
            this.txtInclude3.Size = new System.Drawing.Size(204, 20);
            this.txtInclude3.TabIndex = 29;
            this.txtInclude3.TextChanged += new System.EventHandler(this.txtInclude3_TextChanged);
            this.txtInclude3.Leave += new System.EventHandler(this.txtInclude3_Leave);
            // 
            // btnSelectInclude2
            // 
            this.btnSelectInclude2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelectInclude2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectInclude2.Location = new System.Drawing.Point(328, 201);
            this.btnSelectInclude2.Name = "btnSelectInclude2";
            this.btnSelectInclude2.Size = new System.Drawing.Size(22, 21);
            this.btnSelectInclude2.TabIndex = 28;
            this.btnSelectInclude2.Text = "...";
            this.btnSelectInclude2.UseVisualStyleBackColor = true;
            this.btnSelectInclude2.Click += new System.EventHandler(this.btnSelectInclude2_Click);
            // 
            // lbl21_I2
            // 
            this.lbl21_I2.AutoSize = true;
            this.lbl21_I2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl21_I2.Location = new System.Drawing.Point(19, 207);
            this.lbl21_I2.Name = "lbl21_I2";
            this.lbl21_I2.Size = new System.Drawing.Size(93, 14);
            this.lbl21_I2.TabIndex = 27;
            this.lbl21_I2.Text = "#Include folder #2";
            // 
            // txtInclude2
            // 
            this.txtInclude2.Location = new System.Drawing.Point(118, 202);
            this.txtInclude2.Name = "txtInclude2";
            this.txtInclude2.Size = new System.Drawing.Size(204, 20);
            this.txtInclude2.TabIndex = 26;
            this.txtInclude2.TextChanged += new System.EventHandler(this.txtInclude2_TextChanged);
            this.txtInclude2.Leave += new System.EventHandler(this.txtInclude2_Leave);
            // 
            // btnSelectInclude1
            // 
            this.btnSelectInclude1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelectInclude1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectInclude1.Location = new System.Drawing.Point(328, 175);
            this.btnSelectInclude1.Name = "btnSelectInclude1";
            this.btnSelectInclude1.Size = new System.Drawing.Size(22, 21);
            this.btnSelectInclude1.TabIndex = 25;
            this.btnSelectInclude1.Text = "...";
            this.btnSelectInclude1.UseVisualStyleBackColor = true;
            this.btnSelectInclude1.Click += new System.EventHandler(this.btnSelectInclude1_Click);
            // 
            // lbl21_Error
            // 
            this.lbl21_Error.BackColor = System.Drawing.SystemColors.Window;
            this.lbl21_Error.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl21_Error.ForeColor = System.Drawing.Color.Red;
            this.lbl21_Error.Location = new System.Drawing.Point(3, 295);
            this.lbl21_Error.Name = "lbl21_Error";
            this.lbl21_Error.Size = new System.Drawing.Size(409, 44);
            this.lbl21_Error.TabIndex = 24;
            this.lbl21_Error.Text = "Folder not found.\r\nPlease correct this entry (or move to the next step and return later).\r\n";
            // 
            // lbl21_I1
            // 
            this.lbl21_I1.AutoSize = true;
            this.lbl21_I1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl21_I1.Location = new System.Drawing.Point(19, 181);
            this.lbl21_I1.Name = "lbl21_I1";
            this.lbl21_I1.Size = new System.Drawing.Size(93, 14);
            this.lbl21_I1.TabIndex = 23;
            this.lbl21_I1.Text = "#Include folder #1";
            // 
            // txtInclude1
            // 
            this.txtInclude1.Location = new System.Drawing.Point(118, 176);
            this.txtInclude1.Name = "txtInclude1";
            this.txtInclude1.Size = new System.Drawing.Size(204, 20);
            this.txtInclude1.TabIndex = 22;
            this.txtInclude1.TextChanged += new System.EventHandler(this.txtInclude1_TextChanged);
            this.txtInclude1.Leave += new System.EventHandler(this.txtInclude1_Leave);
            // 
            // lbl21_1
            // 
            this.lbl21_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl21_1.Location = new System.Drawing.Point(3, 26);
            this.lbl21_1.Name = "lbl21_1";
            this.lbl21_1.Size = new System.Drawing.Size(396, 145);
            this.lbl21_1.TabIndex = 21;
            this.lbl21_1.Text = "lbl21_1";
            // 
            // pnlWizard23
            // 
            this.pnlWizard23.Controls.Add(this.lbl23_3);
            this.pnlWizard23.Controls.Add(this.label2);
            this.pnlWizard23.Controls.Add(this.lbl23_1);
            this.pnlWizard23.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard23.Name = "pnlWizard23";
            this.pnlWizard23.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard23.TabIndex = 15;
            // 
            // lbl23_3
            // 
            this.lbl23_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl23_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl23_3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbl23_3.Location = new System.Drawing.Point(3, 318);
            this.lbl23_3.Name = "lbl23_3";
            this.lbl23_3.Size = new System.Drawing.Size(399, 19);
            this.lbl23_3.TabIndex = 2;
            this.lbl23_3.Text = "How to specify run control information automatically";
            this.lbl23_3.Click += new System.EventHandler(this.lbl23_3_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(399, 268);
            this.label2.TabIndex = 1;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // lbl23_1
            // 
            this.lbl23_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl23_1.Location = new System.Drawing.Point(3, 26);
            this.lbl23_1.Name = "lbl23_1";
            this.lbl23_1.Size = new System.Drawing.Size(399, 14);
            this.lbl23_1.TabIndex = 0;
            this.lbl23_1.Text = "PeopleSoft Run Control\r\n";
            // 
            // pnlWizard26
            // 
            this.pnlWizard26.Controls.Add(this.lbl26_2);
            this.pnlWizard26.Controls.Add(this.btn26_CreateFileAssn);
            this.pnlWizard26.Controls.Add(this.lbl26_1);
            this.pnlWizard26.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard26.Name = "pnlWizard26";
            this.pnlWizard26.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard26.TabIndex = 16;
            // 
            // lbl26_2
            // 
            this.lbl26_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl26_2.Location = new System.Drawing.Point(3, 137);
            this.lbl26_2.Name = "lbl26_2";
            this.lbl26_2.Size = new System.Drawing.Size(372, 20);
            this.lbl26_2.TabIndex = 24;
            this.lbl26_2.Text = "lbl26_2";
            // 
            // btn26_CreateFileAssn
            // 
            this.btn26_CreateFileAssn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn26_CreateFileAssn.Location = new System.Drawing.Point(22, 160);
            this.btn26_CreateFileAssn.Name = "btn26_CreateFileAssn";
            this.btn26_CreateFileAssn.Size = new System.Drawing.Size(127, 22);
            this.btn26_CreateFileAssn.TabIndex = 23;
            this.btn26_CreateFileAssn.Text = "Create file association";
            this.btn26_CreateFileAssn.UseVisualStyleBackColor = true;
            this.btn26_CreateFileAssn.Click += new System.EventHandler(this.btn26_CreateFileAssn_Click);
            // 
            // lbl26_1
            // 
            this.lbl26_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl26_1.Location = new System.Drawing.Point(3, 26);
            this.lbl26_1.Name = "lbl26_1";
            this.lbl26_1.Size = new System.Drawing.Size(374, 110);
            this.lbl26_1.TabIndex = 0;
            this.lbl26_1.Text = resources.GetString("lbl26_1.Text");
            // 
            // pnlWizard29
            // 
            this.pnlWizard29.Controls.Add(this.btnTutorial);
            this.pnlWizard29.Controls.Add(this.lbl29_2);
            this.pnlWizard29.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard29.Name = "pnlWizard29";
            this.pnlWizard29.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard29.TabIndex = 17;
            // 
            // lbl29_2
            // 
            this.lbl29_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl29_2.Location = new System.Drawing.Point(3, 26);
            this.lbl29_2.Name = "lbl29_2";
            this.lbl29_2.Size = new System.Drawing.Size(396, 152);
            this.lbl29_2.TabIndex = 0;
            this.lbl29_2.Text = resources.GetString("lbl29_2.Text");
            // 
            // dlgSelectFolder
            // 
            this.dlgSelectFolder.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.dlgSelectFolder.ShowNewFolderButton = false;
            // 
            // dlgSelectFile
            // 
            this.dlgSelectFile.FileName = "openFileDialog1";
            // 
            // pnlWizard17
            // 
            this.pnlWizard17.Controls.Add(this.lbl17_5);
            this.pnlWizard17.Controls.Add(this.lbl17_4);
            this.pnlWizard17.Controls.Add(this.txtPassword);
            this.pnlWizard17.Controls.Add(this.txtUserID);
            this.pnlWizard17.Controls.Add(this.chkNTAuthentication);
            this.pnlWizard17.Controls.Add(this.lbl17_3);
            this.pnlWizard17.Controls.Add(this.txtDatabaseName);
            this.pnlWizard17.Controls.Add(this.lbl17_2);
            this.pnlWizard17.Controls.Add(this.lbl17_1);
            this.pnlWizard17.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard17.Name = "pnlWizard17";
            this.pnlWizard17.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard17.TabIndex = 18;
            // 
            // lbl17_5
            // 
            this.lbl17_5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl17_5.Location = new System.Drawing.Point(20, 223);
            this.lbl17_5.Name = "lbl17_5";
            this.lbl17_5.Size = new System.Drawing.Size(87, 20);
            this.lbl17_5.TabIndex = 30;
            this.lbl17_5.Text = "Password";
            // 
            // lbl17_4
            // 
            this.lbl17_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl17_4.Location = new System.Drawing.Point(20, 197);
            this.lbl17_4.Name = "lbl17_4";
            this.lbl17_4.Size = new System.Drawing.Size(87, 20);
            this.lbl17_4.TabIndex = 29;
            this.lbl17_4.Text = "User ID";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.txtPassword.ForeColor = System.Drawing.Color.DimGray;
            this.txtPassword.Location = new System.Drawing.Point(111, 221);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = 'w';
            this.txtPassword.Size = new System.Drawing.Size(112, 20);
            this.txtPassword.TabIndex = 26;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(111, 195);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(112, 20);
            this.txtUserID.TabIndex = 25;
            this.txtUserID.TextChanged += new System.EventHandler(this.txtUserID_TextChanged);
            // 
            // chkNTAuthentication
            // 
            this.chkNTAuthentication.AutoSize = true;
            this.chkNTAuthentication.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNTAuthentication.Location = new System.Drawing.Point(22, 82);
            this.chkNTAuthentication.Name = "chkNTAuthentication";
            this.chkNTAuthentication.Size = new System.Drawing.Size(111, 18);
            this.chkNTAuthentication.TabIndex = 27;
            this.chkNTAuthentication.Text = "NT Authentication";
            this.chkNTAuthentication.UseVisualStyleBackColor = true;
            this.chkNTAuthentication.Click += new System.EventHandler(this.chkNTAuthentication_Click);
            // 
            // lbl17_3
            // 
            this.lbl17_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl17_3.Location = new System.Drawing.Point(20, 172);
            this.lbl17_3.Name = "lbl17_3";
            this.lbl17_3.Size = new System.Drawing.Size(87, 20);
            this.lbl17_3.TabIndex = 26;
            this.lbl17_3.Text = "lbl17_3";
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Location = new System.Drawing.Point(111, 169);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(112, 20);
            this.txtDatabaseName.TabIndex = 24;
            this.txtDatabaseName.TextChanged += new System.EventHandler(this.txtDatabaseName_TextChanged);
            // 
            // lbl17_2
            // 
            this.lbl17_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl17_2.Location = new System.Drawing.Point(3, 121);
            this.lbl17_2.Name = "lbl17_2";
            this.lbl17_2.Size = new System.Drawing.Size(384, 31);
            this.lbl17_2.TabIndex = 23;
            this.lbl17_2.Text = "lbl17_2";
            // 
            // lbl17_1
            // 
            this.lbl17_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl17_1.Location = new System.Drawing.Point(3, 26);
            this.lbl17_1.Name = "lbl17_1";
            this.lbl17_1.Size = new System.Drawing.Size(395, 53);
            this.lbl17_1.TabIndex = 0;
            this.lbl17_1.Text = "Do you use NT Authentication (also called Windows Authentication) to connect to your database? If yes, please check the box. If no or you are not sure, leave the box cleared.";
            // 
            // pnlWizard24
            // 
            this.pnlWizard24.Controls.Add(this.lbl24_3);
            this.pnlWizard24.Controls.Add(this.lbl24_2);
            this.pnlWizard24.Controls.Add(this.txtFlags);
            this.pnlWizard24.Controls.Add(this.lbl24_1);
            this.pnlWizard24.Location = new System.Drawing.Point(140, 0);
            this.pnlWizard24.Name = "pnlWizard24";
            this.pnlWizard24.Size = new System.Drawing.Size(414, 346);
            this.pnlWizard24.TabIndex = 19;
            // 
            // lbl24_3
            // 
            this.lbl24_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl24_3.Location = new System.Drawing.Point(3, 246);
            this.lbl24_3.Name = "lbl24_3";
            this.lbl24_3.Size = new System.Drawing.Size(399, 74);
            this.lbl24_3.TabIndex = 3;
            this.lbl24_3.Text = resources.GetString("lbl24_3.Text");
            // 
            // lbl24_2
            // 
            this.lbl24_2.AutoSize = true;
            this.lbl24_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl24_2.Location = new System.Drawing.Point(20, 199);
            this.lbl24_2.Name = "lbl24_2";
            this.lbl24_2.Size = new System.Drawing.Size(33, 14);
            this.lbl24_2.TabIndex = 2;
            this.lbl24_2.Text = "Flags";
            // 
            // txtFlags
            // 
            this.txtFlags.Location = new System.Drawing.Point(64, 196);
            this.txtFlags.Name = "txtFlags";
            this.txtFlags.Size = new System.Drawing.Size(283, 20);
            this.txtFlags.TabIndex = 1;
            this.txtFlags.TextChanged += new System.EventHandler(this.txtFlags_TextChanged);
            // 
            // lbl24_1
            // 
            this.lbl24_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl24_1.Location = new System.Drawing.Point(3, 26);
            this.lbl24_1.Name = "lbl24_1";
            this.lbl24_1.Size = new System.Drawing.Size(399, 168);
            this.lbl24_1.TabIndex = 0;
            this.lbl24_1.Text = resources.GetString("lbl24_1.Text");
            // 
            // picWizardBase
            // 
            this.picWizardBase.BackColor = System.Drawing.SystemColors.Window;
            this.picWizardBase.BackgroundImage = global::SQRDebug.Properties.Resources.wizard2;
            this.picWizardBase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picWizardBase.Location = new System.Drawing.Point(0, 242);
            this.picWizardBase.Name = "picWizardBase";
            this.picWizardBase.Size = new System.Drawing.Size(130, 152);
            this.picWizardBase.TabIndex = 5;
            this.picWizardBase.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SQRDebug.Properties.Resources.wizard1;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(386, 255);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnTutorial
            // 
            this.btnTutorial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTutorial.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTutorial.Location = new System.Drawing.Point(6, 150);
            this.btnTutorial.Name = "btnTutorial";
            this.btnTutorial.Size = new System.Drawing.Size(102, 23);
            this.btnTutorial.TabIndex = 1;
            this.btnTutorial.Text = "Run Tutorial";
            this.btnTutorial.UseVisualStyleBackColor = true;
            this.btnTutorial.Click += new System.EventHandler(this.btnTutorial_Click);
            // 
            // frmWizard
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(554, 387);
            this.Controls.Add(this.pnlBaseLeft);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWizard29);
            this.Controls.Add(this.pnlWizard24);
            this.Controls.Add(this.pnlWizard26);
            this.Controls.Add(this.pnlWizard23);
            this.Controls.Add(this.pnlWizard21);
            this.Controls.Add(this.pnlWizard19);
            this.Controls.Add(this.pnlWizard17);
            this.Controls.Add(this.pnlWizard16);
            this.Controls.Add(this.pnlWizard13);
            this.Controls.Add(this.pnlWizard10);
            this.Controls.Add(this.pnlWizard5);
            this.Controls.Add(this.pnlWizard9);
            this.Controls.Add(this.pnlWizard7);
            this.Controls.Add(this.pnlWizard3);
            this.Controls.Add(this.pnlWizard0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SP Debugger for SQR - Setup Wizard";
            this.Load += new System.EventHandler(this.frmWizard_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWizard_FormClosed);
            this.pnlWizard0.ResumeLayout(false);
            this.pnl0_1.ResumeLayout(false);
            this.pnl0_1.PerformLayout();
            this.pnlWizard3.ResumeLayout(false);
            this.pnlWizard3.PerformLayout();
            this.pnlBaseLeft.ResumeLayout(false);
            this.pnlSteps.ResumeLayout(false);
            this.pnlWizard7.ResumeLayout(false);
            this.pnlWizard7.PerformLayout();
            this.pnlWizard9.ResumeLayout(false);
            this.pnlWizard9.PerformLayout();
            this.pnlWizard5.ResumeLayout(false);
            this.pnlWizard5.PerformLayout();
            this.pnlWizard10.ResumeLayout(false);
            this.pnlWizard10.PerformLayout();
            this.pnlWizard13.ResumeLayout(false);
            this.pnlWizard16.ResumeLayout(false);
            this.pnlWizard16.PerformLayout();
            this.pnlWizard19.ResumeLayout(false);
            this.pnlWizard21.ResumeLayout(false);
            this.pnlWizard21.PerformLayout();
            this.pnlWizard23.ResumeLayout(false);
            this.pnlWizard26.ResumeLayout(false);
            this.pnlWizard29.ResumeLayout(false);
            this.pnlWizard17.ResumeLayout(false);
            this.pnlWizard17.PerformLayout();
            this.pnlWizard24.ResumeLayout(false);
            this.pnlWizard24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Returns true if the wizard has been completed.
        /// </summary>
        /// <returns>True if completed.</returns>
        public bool WizardFinished()
        {
            // Returns true when bit 29 or bit 28 of the stored bitmask is set. Clicking Finish on
            // step 29 sets bit 29 through showNextPrevStep before the form closes.
            return stepCompleted(LAST_STEP) || stepCompleted(28);
        }

        /// <summary>
        /// Set true by Start; cleared when moving forward past the last step and again by
        /// frmWizard_FormClosed.
        /// </summary>
        public bool IsRunning
        {
            get { return _running; }
        }

        /// <summary>
        /// Initializes variables to the current state and displays the form.
        /// </summary>
        public void Start(bool runFromMenu)
        {
            _running = true;

            // Determine last completed step
            for (int ii = 0; ii <= LAST_STEP; ii++)
            {
                // Keeps the highest set bit, even when lower bits are missing. Example:
                // WizardStatus 41 (binary 101001, bits 0, 3 and 5) leaves _lastCompletedStep at 5.
                if (stepCompleted(ii) == true)
                {
                    _lastCompletedStep = ii;
                }
            }

            // Setting Checked in code does not raise Click, so the dependent labels are refreshed
            // later when Start calls chkNTAuthentication_Click directly.
            chkNTAuthentication.Checked = _frmMain.chkNTAuthentication_Checked;

            // A menu launch always opens at the welcome page and ignores saved progress; the
            // placeholder in the welcome text is removed without a message.
            if (runFromMenu == true)
            {
                // Starting the wizard from the menu starts with step 0.
                lbl0_2.Text = lbl0_2.Text.Replace("[VER1-MSG]", "");
                _currStep = 0;
                positionAtStep(_currStep);
            }
            else
            {
                // Starting the wizard when the application was first launched
                _currStep = _lastCompletedStep;
                // A launch that is not from the menu sets _currStep to the last completed step,
                // then showNextPrevStep(1) re-marks that step and moves forward. Fresh example:
                // _currStep is -1, marking -1 sets no bit (2^-1 casts to 0), and the move lands on
                // step 0. With 5 completed it re-marks 5, passes hidden step 6 (marking it) and
                // stops on 7. With 29 completed it reaches 30, sets _running false and calls
                // Close, and the rest of Start still runs.
                string origText = lbl0_2.Text;
                if (_lastCompletedStep == -1)
                {
                    // On a first run, makes sure one of the main form's run-mode radio buttons is
                    // selected, defaulting to the debug one.
                    if (_frmMain.radRunDebug.Checked == false && _frmMain.radRunNoDebug.Checked == false)
                    {
                        _frmMain.radRunDebug.Checked = true;
                    }

                    // Check for settings from version 1
                    if (version1SettingsLoaded() == true)
                    {
                        // Matches version 1; convert settings to new format
                        this.lbl0_2.Text = origText.Replace("[VER1-MSG]", "\nSince you have used SP Debugger for SQR version 1, we can use most of the same settings. Your settings have been loaded. This will save some time.\n");
                    }
                    else
                    {
                        // The placeholder is removed either way; it only becomes a message when an
                        // older configuration file referenced in the registry was loaded.
                        this.lbl0_2.Text = origText.Replace("[VER1-MSG]", "");
                    }
                }

                // Begin at first incomplete step
                showNextPrevStep(1);
            }

            // Greys out step links beyond the last completed step. This must come after the
            // opening step is chosen, because the current step's link is always enabled.
            enableDisableStepLinks();

            // Initialize controls to stored values

            cboDatabaseType.SelectedIndex = _frmMain.cboDatabaseType_SelectedIndex;
            // The handler call below first clears txtDBServerName.Text, and with processing on
            // that clear would remove the -V entry from the main form's flags. Example: flags
            // "-Vsrv -XB" with "srv" in the box become "-XB" after the clear, and the refill then
            // finds no -V. Turning processing off keeps the stored flags intact while the box is
            // refilled.
            _processServerNameChange = false;
            cboDatabaseType_SelectedIndexChanged(null, null);
            _processServerNameChange = true;
            // Re-reads the main form's value and calls the Click handler directly, since only a
            // user click raises Click; this sets the step 17 wording and enables or disables the
            // login fields.
            chkNTAuthentication.Checked = _frmMain.chkNTAuthentication_Checked;
            chkNTAuthentication_Click(null, null);

            // Step 3

            if (RegistrySettings.UsePS == "Y")
            {
                // Setting Checked in code does not raise Click, so RegistrySettings.UsePS is not
                // rewritten here; adjustForPS then updates the texts and the step 23 link for the
                // stored value.
                rad3_Y.Checked = true;
            }
            else
            {
                rad3_N.Checked = true;
            }
            // Only the exact value "Y" checks the PS option; any other stored value, including
            // empty, selects the other radio button.
            adjustForPS();

            // Step 5
            txtSQRFolder.Text = _frmMain.txtSQRFolder_Text;
            // The assignment above raises txtSQRFolder_TextChanged, which writes the same text
            // back to the main form. Error labels start hidden whatever the stored path is,
            // because validation runs only when a box loses focus.
            lbl5_Error.Visible = false;

            // Step 7
            txtZIF.Text = _frmMain.txtZIF_Text;
            lbl7_Error.Visible = false;

            // Step 9
            txtLisFolder.Text = _frmMain.txtLisFolder_Text;
            lbl9_Error.Visible = false;

            // Step 10
            txtLogFile.Text = _frmMain.txtLogFile_Text;
            lbl10_Error.Visible = false;
            // The assignment above has already raised txtLogFile_TextChanged, which filled this
            // label using "x:myprogram.sqr"; this line replaces that preview with one built from a
            // different sample argument.
            lbl10_5.Text = FileSystemValidator.GetResultLogPath(txtLogFile.Text, @"\myprogram.sqr");

            // Step 13
            lbl13_Results.Text = "";
            // Output of an earlier communication test is cleared so step 13 opens blank.
            lbl13_Error.Text = "";

            // Step 17
            txtDatabaseName.Text = _frmMain.txtDatabaseName_Text;
            // Each assignment here raises its TextChanged handler, which copies the value straight
            // back to the main form.
            txtUserID.Text = _frmMain.txtUserID_Text;
            txtPassword.Text = _frmMain.txtPassword_Text;

            // Step 21
            txtInclude1.Text = _frmMain.txtInclude1_Text;
            txtInclude2.Text = _frmMain.txtInclude2_Text;
            txtInclude3.Text = _frmMain.txtInclude3_Text;
            txtInclude4.Text = _frmMain.txtInclude4_Text;
            // One error label serves all four include boxes.
            lbl21_Error.Visible = false;

            // Step 24
            txtFlags.Text = _frmMain.txtFlags_Text;

            // Find full path to SQR.INI for step 19 if Windows\System folder
            int backslashIndex;
            // Builds the viewer INI path from the part of the system directory up to its second
            // backslash. Example: "C:\Windows\System32" has its next backslash at index 10
            // (searching from 4), giving "C:\Windows\SQR.INI". With no backslash after index 4,
            // the whole directory is kept.
            string dir = Environment.SystemDirectory;
            // The length check keeps the start index 4 within the string for IndexOf; shorter
            // paths take the "could not determine" branch below.
            if (dir.Length > 4)
            {
                backslashIndex = dir.IndexOf("\\", 4);
                // IndexOf returns -1 when no backslash follows, and a backslash exactly at index 4
                // also fails this test, so in both cases the full directory is used.
                if (backslashIndex > 4)
                {
                    dir = dir.Substring(0, backslashIndex);
                }
                _viewerIniFilePath = dir + "\\SQR.INI";
                bool fileExists = false;
                // The FileInfo constructor throws on a malformed path. The catch nulls
                // _viewerIniFilePath, which both blocks the create button and makes
                // btn19_CreateFile_Click do nothing.
                try
                {
                    FileInfo iniFile = new FileInfo(_viewerIniFilePath);
                    fileExists = iniFile.Exists;
                }
                catch
                {
                    lbl19_2.Text = "Could not determine the system folder path. Click Next to continue.";
                    lbl19_CreateFile.Text = "";
                    this.btn19_CreateFile.Enabled = false;
                    _viewerIniFilePath = null;
                }
                // The path is null here only when the catch above ran.
                if (_viewerIniFilePath != null)
                {
                    if (fileExists == true)
                    {
                        // When the file already exists the explanation is greyed and creation is
                        // disabled, so step 19 never overwrites an existing file unless the button
                        // is enabled again.
                        this.lbl19_1.ForeColor = System.Drawing.Color.Gray;
                        this.lbl19_2.Text = "The file already exists. Click Next to continue.";
                        this.lbl19_CreateFile.Text = "";
                        this.btn19_CreateFile.Enabled = false;
                    }
                    else
                    {
                        this.lbl19_2.Text = "I can create this file for you now.";
                        this.lbl19_CreateFile.Text = "Create file " + _viewerIniFilePath + "   (Recommended)";
                        this.btn19_CreateFile.Enabled = true;
                    }
                }
            }
            else
            {
                this.lbl19_2.Text = "Could not determine the system folder path. Click Next to continue.";
                this.lbl19_CreateFile.Text = "";
                this.btn19_CreateFile.Enabled = false;
            }
            // The error label is shown only after a failed create in btn19_CreateFile_Click.
            this.lbl19_Error.Visible = false;
        }

        #region Framework methods

        /// <summary>
        /// Moves to the next/previous incomplete step.
        /// </summary>
        /// <param name="direction">Next (+1) or Previous (-1)</param>
        private void showNextPrevStep(int direction)
        {
            // Direction: -1=previous 1=next
            do
            {
                // Only forward moves mark steps done, and each pass through the loop marks the
                // step being left. Example, forward from 13: marks 13 and goes to 14 (no page),
                // marks 14 and goes to 15 (no page), marks 15 and stops on 16. Backward from 16
                // marks nothing and steps 15, 14, then stops on 13.
                if (direction > 0)
                {
                    // Upon moving forward, the current step is complete.
                    markStepCompleted(_currStep);
                }

                // A backward move from step 0 would give -1, but positionAtStep clamps that to 0
                // and shows step 0; in practice Back is hidden there.
                _currStep = _currStep + direction;
                // Clicking Finish on step 29 marks 29 and reaches 30, which closes the form
                // instead of positioning.
                if (_currStep > LAST_STEP)
                {
                    // Closing the wizard later should signal that the wizard has been completed.
                    // Setting _running to false will allow it to be signaled later.
                    _running = false;

                    // Close raises FormClosed, whose handler sets _running to false again; the
                    // return stops the loop from calling positionAtStep with 30.
                    Close();
                    return;
                }
            } while (positionAtStep(_currStep) == false);
        }

        /// <summary>
        /// Controls the placement of the wizard panels and makes the proper one visible.
        /// </summary>
        /// <param name="step">Step number</param>
        private bool positionAtStep(int step)
        {
            // FORMAT: 
            // if (_currStep == X) {
            //     pnlWizardX.Visible = true;
            //     btnNext.Text = "Finish"    // Optional
            //     lblStepX.BackColor = Color.AntiqueWhite; // This step
            //     lbl_N.Visible = true/false  // Optional

            _currStep = step;

            // Every call first resets the shared buttons, then hides every panel and whitens every
            // link before the switch shows one. A new step panel must be added to this hide list
            // as well as to the switch, or it stays visible under the next page.
            btnBack.Visible = true;
            btnNext.Text = "Next >";
            btnCancel.Visible = true;
            pnlBaseLeft.Visible = true;

            // I really hate to do this, but I cannot think of a better way.
            pnlWizard0.Visible = false;
            lblStep0.BackColor = Color.White;
            pnlWizard3.Visible = false;
            lblStep3.BackColor = Color.White;
            pnlWizard5.Visible = false;
            lblStep5.BackColor = Color.White;
            pnlWizard7.Visible = false;
            lblStep7.BackColor = Color.White;
            pnlWizard9.Visible = false;
            lblStep9.BackColor = Color.White;
            pnlWizard10.Visible = false;
            lblStep10.BackColor = Color.White;
            pnlWizard13.Visible = false;
            lblStep13.BackColor = Color.White;
            pnlWizard16.Visible = false;
            lblStep16.BackColor = Color.White;
            pnlWizard17.Visible = false;
            lblStep17.BackColor = Color.White;
            pnlWizard19.Visible = false;
            lblStep19.BackColor = Color.White;
            pnlWizard21.Visible = false;
            lblStep21.BackColor = Color.White;
            pnlWizard23.Visible = false;
            lblStep23.BackColor = Color.White;
            pnlWizard24.Visible = false;
            lblStep24.BackColor = Color.White;
            pnlWizard26.Visible = false;
            lblStep26.BackColor = Color.White;
            pnlWizard29.Visible = false;

            // Stays false for any step that does not reach a branch setting it true, which tells
            // showNextPrevStep to keep moving.
            bool retVal = false;

            // A negative step becomes 0, so the welcome page is the floor of backward navigation.
            if (_currStep < 0)
            {
                _currStep = 0;
            }

            // Set before the switch because the reset above always restores "Next >".
            if (_currStep == LAST_STEP)
            {
                btnNext.Text = "Finish";
            }

            switch (_currStep)
            {
                // The welcome page is full width, so the left link panel and Back are hidden; Back
                // would have nowhere earlier to go.
                case 0:
                    btnBack.Visible = false;
                    pnlBaseLeft.Visible = false;

                    pnlWizard0.Visible = true;
                    retVal = true;
                    break;
                case 3:
                    pnlWizard3.Visible = true;
                    lblStep3.BackColor = Color.AntiqueWhite;
                    retVal = true;
                    break;
                case 5:
                    pnlWizard5.Visible = true;
                    lblStep5.BackColor = Color.AntiqueWhite;
                    retVal = true;
                    break;
                case 7:
                    pnlWizard7.Visible = true;
                    lblStep7.BackColor = Color.AntiqueWhite;
                    retVal = true;
                    break;
                case 9:
                    pnlWizard9.Visible = true;
                    lblStep9.BackColor = Color.AntiqueWhite;
                    retVal = true;
                    break;
                case 10:
                    pnlWizard10.Visible = true;
                    lblStep10.BackColor = Color.AntiqueWhite;
                    retVal = true;
                    break;
                case 13:
                    pnlWizard13.Visible = true;
                    lblStep13.BackColor = Color.AntiqueWhite;
                    retVal = true;
                    break;
                case 16:
                    pnlWizard16.Visible = true;
                    lblStep16.BackColor = Color.AntiqueWhite;
                    retVal = true;
                    break;
                // Shown when no type is selected or any type other than "No Database Login"; with
                // that one selected this step counts as absent and navigation passes it.
                case 17:
                    if (cboDatabaseType.SelectedItem == null
                        || cboDatabaseType.SelectedItem.ToString() != "No Database Login")
                    {
                        pnlWizard17.Visible = true;
                        lblStep17.BackColor = Color.AntiqueWhite;
                        retVal = true;
                    }
                    break;
                case 19:
                    pnlWizard19.Visible = true;
                    lblStep19.BackColor = Color.AntiqueWhite;
                    retVal = true;
                    break;
                case 21:
                    pnlWizard21.Visible = true;
                    lblStep21.BackColor = Color.AntiqueWhite;
                    retVal = true;
                    break;
                // Run-control instructions appear only when RegistrySettings.UsePS is exactly "Y";
                // otherwise navigation skips the step.
                case 23:
                    if (RegistrySettings.UsePS == "Y")
                    {
                        pnlWizard23.Visible = true;
                        lblStep23.BackColor = Color.AntiqueWhite;
                        retVal = true;
                    }
                    break;
                case 24:
                    pnlWizard24.Visible = true;
                    lblStep24.BackColor = Color.AntiqueWhite;
                    retVal = true;
                    break;
                // The final page hides Exit, so Finish is the button offered for leaving, and
                // clicking it marks step 29.
                case 29:
                    pnlWizard29.Visible = true;
                    this.btnCancel.Visible = false;
                    retVal = true;
                    break;

                // The following steps are currently not seen; as we know from now
                // we can install without user intervention.
                // These steps return false, so they are skipped.
                // I am leaving these places in the code so we can easily build the
                // step later if we find that we need more help from the user for these
                // steps. We may also start using them again if new versions come along.
                // (The case statements are empty...)
                case 1:
                    // Not used: Do you want the wizard to search for SQR binaries?
                    break;
                // The cases from here on, and any step number with no case at all, leave retVal
                // false, so showNextPrevStep passes over them while still marking them complete
                // when moving forward.
                case 2:
                    // Not used: SQR not found - Please wait while we search
                    break;
                case 4:
                    // Not used: SQR found at x - Proceed / Look elsewhere
                    break;
                case 6:
                    // Not used: Using default ZIF
                    break;
                case 8:
                    // Not used: Using default LST path
                    break;
                case 11:
                    // Not used: Using default log file - Specify location
                    break;
                case 12:
                    // Not used: SQR found / Not found 
                    break;
                case 14:
                    // Not used: DB login - Prompt / Windows Authentication
                    break;
                case 15:
                    // Not used: Friendly name
                    break;
                case 18:
                    // Not used: Automatic / Manual
                    break;
                case 20:
                    // Not used: Reformat include path?
                    break;
                case 22:
                    // Not used: Specify -R (runid) or Prompt
                    break;
            }

            // Links are refreshed only when a page was actually shown, so the current step's link
            // gets enabled and highlighted.
            if (retVal == true)
            {
                enableDisableStepLinks();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Determines if the indicated step has been completed.
        /// </summary>
        /// <param name="step">Step number</param>
        /// <returns>True if the step has been completed.</returns>
        private static bool stepCompleted(int step)
        {
            // For step N, return TRUE if bit 2^N is set in the registry value

            int pwr = (int)Math.Pow(2, step);
            // Reads the stored bitmask on every call. Example for step 5: pwr is 32; WizardStatus
            // 41 & 32 = 32 gives true, while step 4 gives 41 & 16 = 0 and false.
            if ((RegistrySettings.WizardStatus & pwr) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Sets a step as completed.
        /// </summary>
        /// <param name="step">Step number.</param>
        private void markStepCompleted(int step)
        {
            // Mark the step as complete by setting bit 2^step (bitwise OR)

            RegistrySettings.WizardStatus |= (int)Math.Pow(2, step);

            // Update the last completed step
            if (step > _lastCompletedStep)
            {
                // Only ever raises the value, since bits are only added. For step -1, reached on a
                // fresh start, Math.Pow gives 0.5, which casts to 0, so no bit is set and this
                // test is false.
                _lastCompletedStep = step;
            }
        }
        #endregion

        #region Step-specific internal methods
        /// <summary>
        /// Steps 17 and 23 go through adjustForDBType and adjustForPS instead of a plain call,
        /// because they can also be struck through. adjustForPS also rewrites the step 7 and step
        /// 21 wording and refreshes the step 17 wording, so every link refresh updates those texts.
        /// </summary>
        private void enableDisableStepLinks()
        {
            // Enable or disable the links on the left panel for jumping to steps

            enableDisableLink(lblStep0, 0);
            enableDisableLink(lblStep3, 3);
            enableDisableLink(lblStep5, 5);
            enableDisableLink(lblStep7, 7);
            enableDisableLink(lblStep9, 9);
            enableDisableLink(lblStep10, 10);
            enableDisableLink(lblStep13, 13);
            enableDisableLink(lblStep16, 16);
            adjustForDBType();
            enableDisableLink(lblStep19, 19);
            enableDisableLink(lblStep21, 21);
            adjustForPS();
            enableDisableLink(lblStep24, 24);
        }

        /// <summary>
        /// A link is usable when its step is at or below the last completed step, or is the current
        /// one. Example: last completed 12 and current 13 enables 0 to 10 and 13, and greys 16 and
        /// later.
        /// </summary>
        private void enableDisableLink(Label link, int step)
        {
            // Enable or disable a particular step link

            if (_lastCompletedStep >= step || step == _currStep)
            {
                // This blue is the same one MouseLeave restores, so a hovered link returns to its
                // enabled colour.
                link.ForeColor = Color.FromArgb(255, 0, 100, 200);
                link.Enabled = true;
            }
            else
            {
                link.ForeColor = Color.FromArgb(255, 230, 230, 230);
                link.Enabled = false;
            }
        }

        private void frmWizard_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes without marking the current step; edits already copied to the main form by
        /// TextChanged handlers stay there.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Leave on the focused text box runs before this Click. If it failed validation it set
        /// _validationFailed, so this click is swallowed and the page stays with its error shown.
        /// The flag is then reset, so a second click moves on. Example: a bad folder on step 5
        /// takes two Next clicks to leave.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (_validationFailed == false)
            {
                // Test output is cleared so returning to step 13 does not show an earlier result.
                this.lbl13_Results.Text = "";
                showNextPrevStep(1);
            }
            _validationFailed = false;
        }

        /// <summary>
        /// Follows the same swallow-once rule as Next; moving back never marks any step complete.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (_validationFailed == false)
            {
                this.lbl13_Results.Text = "";
                showNextPrevStep(-1);
            }
            _validationFailed = false;
        }

        private void lblStep_MouseEnter(object sender, EventArgs e)
        {
            // Only enabled links get the red hover colour, so greyed links give no feedback.
            Label l = sender as Label;
            if (l.Enabled == true)
            {
                l.ForeColor = Color.FromArgb(255, 255, 0, 0);
            }
        }

        private void lblStep_MouseLeave(object sender, EventArgs e)
        {
            Label l = sender as Label;
            if (l.Enabled == true)
            {
                l.ForeColor = Color.FromArgb(255, 0, 100, 200);
            }
        }

        /// <summary>
        /// Writes the PS choice to RegistrySettings at once rather than on Finish, and the refresh
        /// below updates the step 23 link and the wording that depends on it.
        /// </summary>
        private void rad3_Y_Click(object sender, EventArgs e)
        {
            // We want to call PS
            RegistrySettings.UsePS = "Y";
            enableDisableStepLinks();
        }

        /// <summary>
        /// Stores "N", the only value adjustForPS treats as turning the PS option off.
        /// </summary>
        private void rad3_N_Click(object sender, EventArgs e)
        {
            // We do not want to call PS
            RegistrySettings.UsePS = "N";
            enableDisableStepLinks();
        }

        /// <summary>
        /// Called on every link refresh and on every database-type change; each call builds a new
        /// Font from the label's current one with the chosen style.
        /// </summary>
        private void adjustForDBType()
        {
            // Adjust links in left panel to enable or disable step 17 (login to database).

            if (cboDatabaseType.SelectedItem != null
                && cboDatabaseType.SelectedItem.ToString() == "No Database Login")
            {
                // Disable/strikethrough
                Font newFont = new Font(lblStep17.Font, FontStyle.Italic | FontStyle.Strikeout);
                lblStep17.Font = newFont;
                // The alpha component here is 0, unlike the opaque grey used by enableDisableLink.
                lblStep17.ForeColor = Color.FromArgb(0, 230, 230, 230);
                lblStep17.Enabled = false;
            }
            else
            {
                // Enable/remove strikethrough
                Font newFont = new Font(lblStep17.Font, FontStyle.Italic);
                lblStep17.Font = newFont;
                // Once the strikethrough is removed, step 17 follows the normal
                // completed-or-current rule.
                enableDisableLink(lblStep17, 17);
            }
        }

        /// <summary>
        /// The green hint on step 5 shows only for exactly "Y", while only exactly "N" takes the
        /// strikethrough branch below.
        /// </summary>
        private void adjustForPS()
        {
            // Adjust links in left panel to enable or disable step 23 (PS run control).

            lbl5_3.Visible = (RegistrySettings.UsePS == "Y");
            if (RegistrySettings.UsePS == "N")
            {
                // Do not want to call PS
                // Disable/strikethrough
                Font newFont = new Font(lblStep23.Font, FontStyle.Italic | FontStyle.Strikeout);
                lblStep23.Font = newFont;
                lblStep23.ForeColor = Color.FromArgb(0, 230, 230, 230);
                lblStep23.Enabled = false;
                lbl7_1.Text = "Enter the fully qualified path and file name of the SQR initialization file. This file is specified by the -ZIF command line parameter and is generally called SQR.INI.";
                lbl21_1.Text = "Specify the folder(s) containing your include files. These contain SQR code and are copied into your program through the #INCLUDE statement. The first folder is searched first, and if a file is not found there then the second folder is searched and so on.\r\n\r\nThis is optional. You do not need to specify folders here if you do not use #INCLUDE or if you specify the full path to the file in your #INCLUDE statement.\r\n\r\nSpecify up to 4 folders.";
            }
            else
            {
                // Do want to call PS
                // Enable/remove strikethrough
                Font newFont = new Font(lblStep23.Font, FontStyle.Italic);
                lblStep23.Font = newFont;
                enableDisableLink(lblStep23, 23);
                lbl7_1.Text = "Enter the fully qualified path and file name of the SQR initialization file. This file is specified by the -ZIF command line parameter and is generally called PSSQR.INI.";
                lbl21_1.Text = "Specify the folder(s) containing your include (SQC) files. These contain SQR code and are copied into your program through the #INCLUDE statement. The first folder is searched first, and if a file is not found there then the second folder is searched and so on.\r\n\r\nThis is optional. You do not need to specify folders here if you do not use #INCLUDE or if you specify the full path to the file in your #INCLUDE statement.\r\n\r\nSpecify up to 4 folders.";
            }
            // The step 17 wording names the PS option or a generic application depending on UsePS,
            // so it is rebuilt after every change here.
            chkNTAuthentication_Click(null, null);
        }

        /// <summary>
        /// Jumps straight to the tagged step without marking the current one complete and without
        /// checking _validationFailed; disabled links raise no Click, so only enabled steps can be
        /// reached this way.
        /// </summary>
        private void lblStep_Click(object sender, EventArgs e)
        {
            // A link on the left panel was clicked
            Label link = sender as Label;
            this.positionAtStep(Convert.ToInt32(link.Tag.ToString()));
        }
        #endregion

        #region Controls for specific steps

        #region lis path
        /// <summary>
        /// The main form's Unquote runs on the box before validation. A failure shows the error and
        /// sets _validationFailed, which the Next or Back click that moved focus here then
        /// consumes.
        /// </summary>
        private void txtLisFolder_Leave(object sender, EventArgs e)
        {
            _frmMain.Unquote(txtLisFolder);
            if (FileSystemValidator.ValidateFolder(txtLisFolder) == true)
            {
                lbl9_Error.Visible = false;
            }
            else
            {
                lbl9_Error.Visible = true;
                _validationFailed = true;
            }
        }

        /// <summary>
        /// Each keystroke goes straight to the main form; the wizard keeps no copy of its own to
        /// roll back.
        /// </summary>
        private void txtLisFolder_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtLisFolder_Text = txtLisFolder.Text;
        }

        /// <summary>
        /// The dialog opens at the current text. On OK the new path raises TextChanged, so the main
        /// form is updated even though no Leave validation runs for a dialog choice.
        /// </summary>
        private void btnSelectLisFolder_Click(object sender, EventArgs e)
        {
            dlgSelectFolder.Description = "Select the folder to receive the output from PRINT statements in your program.";
            dlgSelectFolder.SelectedPath = this.txtLisFolder.Text;
            if (dlgSelectFolder.ShowDialog() == DialogResult.OK)
            {
                // OK button was clicked
                this.txtLisFolder.Text = dlgSelectFolder.SelectedPath;
                this.txtLisFolder.BackColor = System.Drawing.Color.White;
            }
        }
        #endregion

        #region Step 10: Log path

        /// <summary>
        /// The log path is checked with ValidateFolder rather than ValidateFile; a failure takes
        /// the same swallow-once route as the other Leave handlers.
        /// </summary>
        private void txtLogFile_Leave(object sender, EventArgs e)
        {
            _frmMain.Unquote(txtLogFile);
            if (FileSystemValidator.ValidateFolder(txtLogFile) == true)
            {
                lbl10_Error.Visible = false;
            }
            else
            {
                lbl10_Error.Visible = true;
                _validationFailed = true;
            }
        }

        private void txtLogFile_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtLogFile_Text = txtLogFile.Text;
            // Refreshes the sample result label as the user types, using a fixed sample program
            // name.
            lbl10_5.Text = FileSystemValidator.GetResultLogPath(txtLogFile.Text, @"x:myprogram.sqr");
        }

        private void btnSelectLogFile_Click(object sender, EventArgs e)
        {
            // Specify an output path and file
            dlgSaveFile.Title = "Save File As";
            dlgSaveFile.Filter = "Log files (*.LOG)|*.LOG|All files (*.*)|*.*";
            // OverwritePrompt is off, so choosing an existing log file does not ask before
            // accepting it.
            dlgSaveFile.OverwritePrompt = false;
            dlgSaveFile.FileName = this.txtLogFile.Text;
            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                // OK button was clicked
                this.txtLogFile.Text = dlgSaveFile.FileName;
                this.txtLogFile.BackColor = System.Drawing.Color.White;
            }
        }

        #endregion

        #region Step 5: SQR Configuration
        private void btnSelectSQRFolder_Click(object sender, EventArgs e)
        {
            dlgSelectFolder.Description = "Select the folder containing SQR binaries (SQRW.EXE and/or SQR.EXE).";
            dlgSelectFolder.SelectedPath = this.txtSQRFolder.Text;
            if (dlgSelectFolder.ShowDialog() == DialogResult.OK)
            {
                // OK button was clicked
                this.txtSQRFolder.Text = dlgSelectFolder.SelectedPath;
                this.txtSQRFolder.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Step 5 uses the same Unquote, validate and flag pattern as the other path boxes.
        /// </summary>
        private void txtSQRFolder_Leave(object sender, EventArgs e)
        {
            _frmMain.Unquote(txtSQRFolder);
            if (FileSystemValidator.ValidateFolder(txtSQRFolder) == true)
            {
                lbl5_Error.Visible = false;
            }
            else
            {
                lbl5_Error.Visible = true;
                _validationFailed = true;
            }
        }

        private void txtSQRFolder_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtSQRFolder_Text = txtSQRFolder.Text;
        }

        /// <summary>
        /// Writes a two-line INI: a section header and an SQRDIR entry taken from the main form's
        /// binaries folder at the moment of the click, so step 5 should be set first. The
        /// StreamWriter replaces any file already at that path.
        /// </summary>
        private void btn19_CreateFile_Click(object sender, EventArgs e)
        {
            // Create the SQR viewer INI file
            if (_viewerIniFilePath != null)
            {
                this.lbl19_Error.Visible = false;
                try
                {
                    using (StreamWriter sw = new StreamWriter(_viewerIniFilePath))
                    {
                        sw.WriteLine("[Environment:Common]");
                        sw.WriteLine("SQRDIR=" + _frmMain.txtSQRFolder_Text);
                        sw.Close();
                    }
                    this.lbl19_2.Text = "The file has been created. Click Next to continue.";
                    this.btn19_CreateFile.Enabled = false;
                    this.lbl19_CreateFile.Text = "";
                }
                catch
                {
                    // Any failure disables the button, shows the error, and sets
                    // _validationFailed, so the next Next or Back click is swallowed.
                    this.btn19_CreateFile.Enabled = false;
                    this.lbl19_Error.Visible = true;
                    _validationFailed = true;
                }
            }
        }
        #endregion

        #region Step 7:  ZIF
        private void txtZIF_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtZIF_Text = txtZIF.Text;
        }

        private void txtZIF_Leave(object sender, EventArgs e)
        {
            _frmMain.Unquote(txtZIF);
            // Step 7 uses ValidateFile, unlike the folder steps.
            if (FileSystemValidator.ValidateFile(txtZIF) == true)
            {
                lbl7_Error.Visible = false;
            }
            else
            {
                lbl7_Error.Visible = true;
                _validationFailed = true;
            }
        }

        private void btnSelectZIF_Click(object sender, EventArgs e)
        {
            dlgSelectFile.Title = "Select File";
            // The dialog opens at the current text; choosing a file raises TextChanged, which
            // stores it in the main form.
            dlgSelectFile.Filter = "Initialization files (*.INI)|*.INI|All files (*.*)|*.*";
            dlgSelectFile.FileName = this.txtZIF.Text;
            if (dlgSelectFile.ShowDialog() == DialogResult.OK)
            {
                // OK button was clicked
                this.txtZIF.Text = dlgSelectFile.FileName;
                this.txtZIF.BackColor = System.Drawing.Color.White;
            }
        }
        #endregion

        #region Step 21:  #INCLUDE
        private void txtInclude1_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtInclude1_Text = txtInclude1.Text;
        }

        private void txtInclude1_Leave(object sender, EventArgs e)
        {
            _frmMain.Unquote(txtInclude1);
            // All four include boxes share lbl21_Error, so a later valid box hides an error left
            // by an earlier one while _validationFailed stays set.
            if (FileSystemValidator.ValidateAndReformatListOfFolders(txtInclude1) == true)
            {
                lbl21_Error.Visible = false;
            }
            else
            {
                lbl21_Error.Visible = true;
                _validationFailed = true;
            }
        }

        private void txtInclude2_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtInclude2_Text = txtInclude2.Text;
        }

        private void txtInclude2_Leave(object sender, EventArgs e)
        {
            _frmMain.Unquote(txtInclude2);
            if (FileSystemValidator.ValidateAndReformatListOfFolders(txtInclude2) == true)
            {
                lbl21_Error.Visible = false;
            }
            else
            {
                lbl21_Error.Visible = true;
                _validationFailed = true;
            }
        }

        private void txtInclude3_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtInclude3_Text = txtInclude3.Text;
        }

        private void txtInclude3_Leave(object sender, EventArgs e)
        {
            _frmMain.Unquote(txtInclude3);
            if (FileSystemValidator.ValidateAndReformatListOfFolders(txtInclude3) == true)
            {
                lbl21_Error.Visible = false;
            }
            else
            {
                lbl21_Error.Visible = true;
                _validationFailed = true;
            }
        }

        private void txtInclude4_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtInclude4_Text = txtInclude4.Text;
        }

        private void txtInclude4_Leave(object sender, EventArgs e)
        {
            _frmMain.Unquote(txtInclude4);
            if (FileSystemValidator.ValidateAndReformatListOfFolders(txtInclude4) == true)
            {
                lbl21_Error.Visible = false;
            }
            else
            {
                lbl21_Error.Visible = true;
                _validationFailed = true;
            }
        }

        /// <summary>
        /// Each of the four include buttons reuses the one folder dialog, changing only its
        /// description and the box it fills.
        /// </summary>
        private void btnSelectInclude1_Click(object sender, EventArgs e)
        {
            dlgSelectFolder.Description = "Select the first #INCLUDE folder.";
            dlgSelectFolder.SelectedPath = this.txtInclude1.Text;
            if (dlgSelectFolder.ShowDialog() == DialogResult.OK)
            {
                // OK button was clicked
                this.txtInclude1.Text = dlgSelectFolder.SelectedPath;
                this.txtInclude1.BackColor = System.Drawing.Color.White;
            }
        }

        private void btnSelectInclude2_Click(object sender, EventArgs e)
        {
            dlgSelectFolder.Description = "Select the second #INCLUDE folder.";
            dlgSelectFolder.SelectedPath = this.txtInclude2.Text;
            if (dlgSelectFolder.ShowDialog() == DialogResult.OK)
            {
                // OK button was clicked
                this.txtInclude2.Text = dlgSelectFolder.SelectedPath;
                this.txtInclude2.BackColor = System.Drawing.Color.White;
            }
        }

        private void btnSelectInclude3_Click(object sender, EventArgs e)
        {
            dlgSelectFolder.Description = "Select the third #INCLUDE folder.";
            dlgSelectFolder.SelectedPath = this.txtInclude3.Text;
            if (dlgSelectFolder.ShowDialog() == DialogResult.OK)
            {
                // OK button was clicked
                this.txtInclude3.Text = dlgSelectFolder.SelectedPath;
                this.txtInclude3.BackColor = System.Drawing.Color.White;
            }
        }

        private void btnSelectInclude4_Click(object sender, EventArgs e)
        {
            dlgSelectFolder.Description = "Select the fourth #INCLUDE folder.";
            dlgSelectFolder.SelectedPath = this.txtInclude4.Text;
            if (dlgSelectFolder.ShowDialog() == DialogResult.OK)
            {
                // OK button was clicked
                this.txtInclude4.Text = dlgSelectFolder.SelectedPath;
                this.txtInclude4.BackColor = System.Drawing.Color.White;
            }
        }
        #endregion

        #region Step 13: Test SQR executable and program communication
        /// <summary>
        /// Runs only the communication-file test, with the database check off, and writes its
        /// outcome into the step 13 result and error labels.
        /// </summary>
        private void btnRunSQRTest_Click(object sender, EventArgs e)
        {
            // This test sequence only tests communication files because we do
            // not want to require the user to enter a good database ID/password
            // on the wizard.
            SQRExecTest sqrExecTest = new SQRExecTest(_frmMain);
            sqrExecTest.TestCommunicationFiles = true;
            sqrExecTest.TestDatabaseConnectivity = false;
            sqrExecTest.RunTest(this.lbl13_Results, this.lbl13_Error);
        }
        #endregion

        #region Step 26: File association
        private void btn26_CreateFileAssn_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Step 16: DB Configuration
        /// <summary>
        /// Every change hides and clears the server-name field before deciding what to show. When
        /// the box held a name and processing is on, that clear also removes the -V entry from the
        /// main form's flags through txtDBServerName_TextChanged.
        /// </summary>
        private void cboDatabaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl16_3.Visible = false;
            lbl16_4.Visible = false;
            txtDBServerName.Visible = false;
            txtDBServerName.Text = "";
            adjustForDBType();
            if (this.cboDatabaseType.SelectedItem != null)
            {
                // The main form is told the new type before the Sybase branch reads its flags.
                _frmMain.SetDatabaseType(cboDatabaseType.SelectedItem.ToString());

                switch (cboDatabaseType.SelectedItem.ToString())
                {
                    case "Sybase":
                        lbl16_3.Visible = true;
                        lbl16_4.Visible = true;
                        txtDBServerName.Visible = true;
                        // Extract existing server name from flags
                        string flags = " " + _frmMain.txtFlags_Text + " ";
                        int ind = flags.ToUpper().IndexOf(" -V");
                        if (ind >= 0)
                        {
                            // Found it
                            ind += 3;
                            txtDBServerName.Text = flags.Substring(ind, flags.IndexOf(" ", ind) - ind);
                        }
                        break;
                    // Clearing these boxes raises their TextChanged handlers, which also clear the
                    // main form's stored name, user ID and password.
                    case "No Database Login":
                        txtDatabaseName.Text = "";
                        txtUserID.Text = "";
                        txtPassword.Text = "";
                        break;
                }
            }
            // Refreshes the step 17 wording, since a switch to or from ODBC changes "name" to
            // "DSN".
            chkNTAuthentication_Click(null, null);
        }

        /// <summary>
        /// Replaces the value after the first -V in the main form's flags. Example: "-XB -VOLD
        /// -ZIF" with "NEW" finds -V at 4 and the next space at 10, building " -XB " + "-VNEW" + "
        /// -ZIF " and trimming to "-XB -VNEW -ZIF". An empty box drops the -V entry. With no -V
        /// present, "-V" plus the name is put in front.
        /// </summary>
        private void txtDBServerName_TextChanged(object sender, EventArgs e)
        {
            if (_processServerNameChange == true)
            {
                // Insert the server name into the flags, overwriting the existing value.
                string flags = " " + _frmMain.txtFlags_Text + " ";
                int ind = flags.ToUpper().IndexOf(" -V");
                if (ind >= 0)
                {
                    // Found it
                    int ind2 = flags.IndexOf(" ", ind + 3);
                    // Substring(ind + 1, 2) reuses the existing flag letters, so a lowercase "-v"
                    // keeps its case.
                    string serverFlag = (txtDBServerName.Text.Trim().Length == 0 ? "" :
                        flags.Substring(ind + 1, 2) + txtDBServerName.Text.Trim());
                    _frmMain.txtFlags_Text = (flags.Substring(0, (ind + 1)) + serverFlag + flags.Substring(ind2)).Trim();
                }
                else
                {
                    _frmMain.txtFlags_Text = ("-V" + txtDBServerName.Text.Trim() + " "
                        + _frmMain.txtFlags_Text).Trim();
                }
            }
        }
        #endregion

        #region Step 24: Flags
        /// <summary>
        /// Flags go straight to the main form; txtDBServerName_TextChanged also edits the main
        /// form's copy of these flags.
        /// </summary>
        private void txtFlags_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtFlags_Text = txtFlags.Text;
        }
        #endregion

        #region Step 17: DB Login

        /// <summary>
        /// Called directly with null arguments from Start, adjustForPS and the database-type
        /// handler to refresh texts. Checking the box clears the user ID and password, and their
        /// TextChanged handlers clear the main form's stored values too.
        /// </summary>
        private void chkNTAuthentication_Click(object sender, EventArgs e)
        {
            _frmMain.chkNTAuthentication_Checked = this.chkNTAuthentication.Checked;
            string dbNameTerm;
            if (this.cboDatabaseType.SelectedItem != null
                && this.cboDatabaseType.SelectedItem.ToString() == "ODBC")
            {
                // ODBC
                dbNameTerm = "DSN";
            }
            else
            {
                // Only ODBC calls the database field a DSN; every other type, including no
                // selection, uses "name".
                dbNameTerm = "name";
            }
            this.lbl17_3.Text = "Database " + dbNameTerm;
            if (chkNTAuthentication.Checked == true)
            {
                // Selected NT Auth
                this.lbl17_2.Text = "Enter your database " + dbNameTerm + ". Since you use NT Authentication, we won't need a user ID or password.";
                txtUserID.Text = "";
                txtUserID.Enabled = false;
                txtPassword.Text = "";
                txtPassword.Enabled = false;
                lbl17_4.Enabled = false;
                lbl17_5.Enabled = false;
            }
            else
            {
                // Normal selection
                string envText;
                // Only an exact "Y" names the PS option in the prompt.
                if (RegistrySettings.UsePS == "Y")
                {
                    envText = "PeopleSoft";
                }
                else
                {
                    envText = "application";
                }
                this.lbl17_2.Text = "Enter your database " + dbNameTerm + ", database user ID (for logging into the database, NOT your "
                    + envText + " user ID) and database password.";
                txtUserID.Enabled = true;
                txtPassword.Enabled = true;
                lbl17_4.Enabled = true;
                lbl17_5.Enabled = true;
            }
        }

        /// <summary>
        /// Login fields are copied to the main form on each keystroke, like the path boxes.
        /// </summary>
        private void txtDatabaseName_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtDatabaseName_Text = txtDatabaseName.Text;
        }

        private void txtUserID_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtUserID_Text = txtUserID.Text;
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            _frmMain.txtPassword_Text = txtPassword.Text;
        }

        #endregion
        #endregion


        #region Table loading and settings
        /// <summary>
        /// Attempts to load the version 1 configuration file.
        /// </summary>
        /// <returns>True if the settings were loaded; otherwise false.</returns>
        private bool version1SettingsLoaded()
        {
            // If you have already started entering changes on the wizard, we will
            // not overwrite them (or will assume you don't want them).
            if (_lastCompletedStep != -1)
            {
                // Loading is refused once any step is done, so imported values never replace ones
                // already entered; Start calls this only when no step is complete.
                return false;
            }

            RegistryKey rk;
            try
            {
                // Opens a fixed chain of subkeys under HKEY_CURRENT_USER\Software, the first with
                // write access. A missing intermediate key returns null, and the next OpenSubKey
                // call then throws, which the catch turns into false; only the last key needs the
                // null check below.
                rk = Registry.CurrentUser.OpenSubKey("Software", true).OpenSubKey("VB and VBA Program Settings").OpenSubKey("SP Debugger for SQR").OpenSubKey("Settings");
            }
            catch
            {
                return false;
            }
            if (rk == null)
            {
                return false;
            }
            // GetValue returns the empty default when the value is absent, so a missing setting
            // and an empty one both end up here as length 0.
            string file = rk.GetValue("ConfigFile", "").ToString();

            // Load the configuration file if it exists.
            if (file.Length == 0)
            {
                // No configuration file specified
                return false;
            }

            // Each control assignment below raises its TextChanged handler, so the imported values
            // also reach the main form.
            if (ConfigurationFile.Load(file, true) == true)
            {
                // Success!
                RegistrySettings.ConfigFile = file;

                txtSQRFolder.Text = ConfigurationFile.BinFolder;

                txtZIF.Text = ConfigurationFile.InitializationFile;
                // The PS option is turned on when the initialization file name ends in
                // "pssqr.ini", ignoring case; nothing here sets it to "N".
                if (txtZIF.Text.ToLower().Trim().EndsWith("pssqr.ini") == true)
                {
                    RegistrySettings.UsePS = "Y";
                }

                txtLisFolder.Text = ConfigurationFile.ReportFolder;
                txtLogFile.Text = ConfigurationFile.LogFile;
                // Selects the first item whose trimmed upper-case text equals the stored type.
                // With no match the current selection is kept.
                string dbType = ConfigurationFile.DatabaseType.ToUpper().Trim();
                    for (int ii4 = 0; ii4 < cboDatabaseType.Items.Count; ii4++)
                    {
                        if (cboDatabaseType.Items[ii4].ToString().ToUpper().Trim() == dbType)
                        {
                            cboDatabaseType.SelectedIndex = ii4;
                            break;
                        }
                    }
                    // Extract server name from flags
                    string flags = " " + ConfigurationFile.Flags + " ";
                    // Uses the same padded " -V" extraction as the database-type handler, here on
                    // the imported flags.
                    int ind = flags.ToUpper().IndexOf(" -V");
                    if (ind >= 0)
                    {
                        // Found it
                        ind += 3;
                        txtDBServerName.Text = flags.Substring(ind, flags.IndexOf(" ", ind) - ind);
                    }
                    txtDatabaseName.Text = ConfigurationFile.DatabaseName;
                    txtUserID.Text = ConfigurationFile.UserID;
                    // Setting Checked does not raise Click, and the password is not read here,
                    // unlike the user ID.
                    chkNTAuthentication.Checked = ConfigurationFile.NTAuthentication;
                
                txtInclude1.Text = ConfigurationFile.Include1;
                txtInclude2.Text = ConfigurationFile.Include2;
                txtInclude3.Text = ConfigurationFile.Include3;
                txtInclude4.Text = ConfigurationFile.Include4;

                // Assigned after the server name so that, through txtFlags_TextChanged, the
                // imported flags replace whatever the server-name handler wrote into the main
                // form's flags.
                txtFlags.Text = ConfigurationFile.Flags;

                // The input parameters have no wizard control, so they go straight to the main
                // form.
                _frmMain.txtParms_Text = ConfigurationFile.InputParms;
                return true;
            }
            return false;
        }
        #endregion

        private void lbl23_3_Click(object sender, EventArgs e)
        {
            // Opens the help topic about filling in run-control values automatically.
            Global.showHelpFile(sender as Label, "c_ps_rc.htm");
        }

        private void frmWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the flag for every close path (Exit, Finish, the tutorial button or the
            // window's close box).
            _running = false;
        }

        /// <summary>
        /// Hides the wizard, shows the tutorial form tied to the same main form, then closes the
        /// wizard without marking the current step.
        /// </summary>
        private void btnTutorial_Click(object sender, EventArgs e)
        {
            // Hide the wizard
            this.Hide();

            // Show the tutorial
            frmTutorial f = new frmTutorial(_frmMain);
            f.Show();

            Close();
        }
    }
}
