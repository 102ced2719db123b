using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// The Configuration Panel: the main window. It holds the run settings in its controls; the
    /// runtime, the debugger, the wizard and the Options dialog read and write them through the
    /// *_Text / *_Checked members, whose setters write the control at once. It loads and saves
    /// configuration files, and starts runs with or without debugging.
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        private const string PRODUCT_NAME = "SP Debugger for SQR";
        private const string CONFIG_FILTER = "Configuration files (*.sqd)|*.sqd|All files (*.*)|*.*";

        // Names the SQR executable may have, in the order they are looked for.
        private static readonly string[] SQR_EXE_NAMES = { "SQRW.EXE", "SQR.EXE" };

        private static string[] _fixedPitchFonts;

        private bool _dirty;
        private string _exeName = "";

        // Kept across runs: the statistics tell whether the program must be parsed again, the
        // runtime carries the breakpoints and the rerun requests from one run to the next.
        private SourceStatistics _sourceStatistics = new SourceStatistics();
        private SQRRuntimeEnvironment _runtime;
        private ParameterCollection _parameterCollection;
        private TargetProgram _targetProgram;

        private frmWizard _wizard;

        public frmMain()
        {
            InitializeComponent();

            // The combo always has a selection, because the runtime calls ToString on it.
            cboDatabaseType.SelectedIndex = 0;
            enableLoginBoxes();

            SetBackgroundColor();

            string lastFile = RegistrySettings.ConfigFile;
            // A last file that has gone since is not worth a message at start: the panel opens
            // empty.
            if (lastFile.Trim().Length > 0 && File.Exists(lastFile))
            {
                LoadConfiguration(lastFile);
            }
            SetDirty(false);
        }

        // ---------- SETTINGS, READ AND WRITTEN BY THE OTHER CLASSES ----------

        public string txtProgram_Text
        {
            get { return txtProgram.Text; }
            set { txtProgram.Text = value; }
        }

        /// <summary>
        /// The non-empty include folder boxes 1 to 4 joined with ";", in search order.
        /// </summary>
        public string txtIncludes_Text
        {
            get
            {
                List<string> parts = new List<string>(4);
                foreach (TextBox box in new TextBox[] { txtInclude1, txtInclude2, txtInclude3, txtInclude4 })
                {
                    string s = box.Text.Trim();
                    if (s.Length > 0)
                        parts.Add(s);
                }
                return string.Join(";", parts.ToArray());
            }
        }

        public string txtInclude1_Text { get { return txtInclude1.Text; } set { txtInclude1.Text = value; } }
        public string txtInclude2_Text { get { return txtInclude2.Text; } set { txtInclude2.Text = value; } }
        public string txtInclude3_Text { get { return txtInclude3.Text; } set { txtInclude3.Text = value; } }
        public string txtInclude4_Text { get { return txtInclude4.Text; } set { txtInclude4.Text = value; } }
        public string txtLogFile_Text { get { return txtLogFile.Text; } set { txtLogFile.Text = value; } }
        public string txtLisFolder_Text { get { return txtLisFolder.Text; } set { txtLisFolder.Text = value; } }
        public string txtZIF_Text { get { return txtZIF.Text; } set { txtZIF.Text = value; } }
        public string txtSQRFolder_Text { get { return txtSQRFolder.Text; } set { txtSQRFolder.Text = value; } }
        public string txtFlags_Text { get { return txtFlags.Text; } set { txtFlags.Text = value; } }
        public string txtParms_Text { get { return txtParms.Text; } set { txtParms.Text = value; } }
        public string txtDatabaseName_Text { get { return txtDatabaseName.Text; } set { txtDatabaseName.Text = value; } }
        public string txtUserID_Text { get { return txtUserID.Text; } set { txtUserID.Text = value; } }
        public string txtPassword_Text { get { return txtPassword.Text; } set { txtPassword.Text = value; } }

        public object cboDatabaseType_SelectedItem
        {
            get { return cboDatabaseType.SelectedItem; }
        }

        public int cboDatabaseType_SelectedIndex
        {
            get { return cboDatabaseType.SelectedIndex; }
        }

        public bool chkNTAuthentication_Checked
        {
            get { return chkNTAuthentication.Checked; }
            set { chkNTAuthentication.Checked = value; }
        }

        public bool chkLaunchViewer_Checked
        {
            get { return chkLaunchViewer.Checked; }
        }

        /// <summary>
        /// "D" for a debug run, "N" for a run without debugging, "" while neither is chosen.
        /// </summary>
        public string RunType
        {
            get
            {
                if (radRunDebug.Checked)
                    return "D";
                if (radRunNoDebug.Checked)
                    return "N";
                return "";
            }
        }

        /// <summary>
        /// Full path of the SQR executable that the last successful GetExeName found.
        /// </summary>
        public string ExeName
        {
            get { return _exeName; }
        }

        /// <summary>
        /// Installed fixed-pitch font families, for the debugger's code font list.
        /// </summary>
        public string[] FixedPitchFonts
        {
            get { return BuildFixedPitchFontList(); }
        }

        /// <summary>
        /// Looks for SQRW.EXE, then SQR.EXE, in the SQR folder. Sets ExeName to the full path and
        /// returns true when one is there. Shows nothing: the callers word their own messages.
        /// </summary>
        public bool GetExeName()
        {
            string folder = CleanPath(txtSQRFolder.Text);
            if (folder.Length == 0)
                return false;
            foreach (string name in SQR_EXE_NAMES)
            {
                string path = Path.Combine(folder, name);
                if (File.Exists(path))
                {
                    _exeName = path;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the quotes that pasted paths often carry, from the whole text and from each
        /// ";"-separated entry, and the blanks around them. The box is changed only when its text
        /// changes.
        /// </summary>
        public void Unquote(TextBox box)
        {
            string[] entries = box.Text.Split(';');
            for (int i = 0; i < entries.Length; i++)
            {
                entries[i] = CleanPath(entries[i]);
            }
            string result = string.Join(";", entries).Trim();
            if (result != box.Text)
            {
                box.Text = result;
            }
        }

        /// <summary>
        /// Marks whether the settings differ from the configuration file; the title shows a "*"
        /// while they do.
        /// </summary>
        public void SetDirty(bool dirty)
        {
            _dirty = dirty;
            string file = ConfigurationFile.ConfigFileName;
            string name = (file.Length == 0) ? "(no configuration file)" : Path.GetFileName(file);
            this.Text = PRODUCT_NAME + " - Configuration Panel - " + name + (dirty ? " *" : "");
        }

        /// <summary>
        /// Selects the database type whose text matches, ignoring case and surrounding blanks.
        /// With no match the selection stays as it is.
        /// </summary>
        public void SetDatabaseType(string databaseType)
        {
            string wanted = databaseType.Trim().ToUpper();
            for (int i = 0; i < cboDatabaseType.Items.Count; i++)
            {
                if (cboDatabaseType.Items[i].ToString().Trim().ToUpper() == wanted)
                {
                    cboDatabaseType.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the background colour chosen in Options.
        /// </summary>
        public void SetBackgroundColor()
        {
            this.BackColor = RegistrySettings.BackgroundColor;
        }

        // ---------- HELPERS ----------

        /// <summary>
        /// Trims blanks and removes the quotes (" or ') that enclose a path.
        /// </summary>
        private static string CleanPath(string text)
        {
            string s = text.Trim();
            while (s.Length >= 2 && ((s[0] == '"' && s[s.Length - 1] == '"') || (s[0] == '\'' && s[s.Length - 1] == '\'')))
            {
                s = s.Substring(1, s.Length - 2).Trim();
            }
            // A quote left at one end alone is a paste mistake too; paths cannot hold '"'.
            return s.Trim('"').Trim();
        }

        private static string[] BuildFixedPitchFontList()
        {
            if (_fixedPitchFonts != null)
                return _fixedPitchFonts;

            List<string> names = new List<string>();
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                foreach (FontFamily family in FontFamily.Families)
                {
                    try
                    {
                        if (!family.IsStyleAvailable(FontStyle.Regular))
                            continue;
                        using (Font f = new Font(family, 10f, FontStyle.Regular))
                        {
                            // A fixed-pitch font gives narrow and wide letters the same width.
                            float narrow = g.MeasureString("iiiiiiiiii", f, PointF.Empty, StringFormat.GenericTypographic).Width;
                            float wide = g.MeasureString("WWWWWWWWWW", f, PointF.Empty, StringFormat.GenericTypographic).Width;
                            if (narrow > 0 && Math.Abs(wide - narrow) < 0.5f)
                                names.Add(family.Name);
                        }
                    }
                    catch
                    {
                        // A font that can't be measured is left out.
                    }
                }
            }
            names.Sort(StringComparer.CurrentCultureIgnoreCase);
            _fixedPitchFonts = names.ToArray();
            return _fixedPitchFonts;
        }

        private void enableLoginBoxes()
        {
            bool login = cboDatabaseType.SelectedItem.ToString() != "No Database Login";
            txtDatabaseName.Enabled = login;
            chkNTAuthentication.Enabled = login;
            txtUserID.Enabled = login && !chkNTAuthentication.Checked;
            txtPassword.Enabled = login && !chkNTAuthentication.Checked;
        }

        // ---------- CONFIGURATION FILES ----------

        /// <summary>
        /// Reads a configuration file into the controls; shows why when the file can't be read.
        /// </summary>
        private void LoadConfiguration(string path)
        {
            if (!ConfigurationFile.Load(path, true))
            {
                SetDirty(_dirty);
                TopMostMessageBox.Show("The configuration file \"" + path + "\" could not be read.",
                    "Open Configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            txtProgram.Text = ConfigurationFile.Program;
            txtInclude1.Text = ConfigurationFile.Include1;
            txtInclude2.Text = ConfigurationFile.Include2;
            txtInclude3.Text = ConfigurationFile.Include3;
            txtInclude4.Text = ConfigurationFile.Include4;
            txtLogFile.Text = ConfigurationFile.LogFile;
            txtLisFolder.Text = ConfigurationFile.ReportFolder;
            txtZIF.Text = ConfigurationFile.InitializationFile;
            txtSQRFolder.Text = ConfigurationFile.BinFolder;
            txtFlags.Text = ConfigurationFile.Flags;
            txtParms.Text = ConfigurationFile.InputParms;
            SetDatabaseType(ConfigurationFile.DatabaseType);
            txtDatabaseName.Text = ConfigurationFile.DatabaseName;
            txtUserID.Text = ConfigurationFile.UserID;
            chkNTAuthentication.Checked = ConfigurationFile.NTAuthentication;
            chkLaunchViewer.Checked = ConfigurationFile.LaunchViewer;
            switch (ConfigurationFile.RunMode.Trim().ToUpper())
            {
                case "D":
                    radRunDebug.Checked = true;
                    break;
                case "N":
                    radRunNoDebug.Checked = true;
                    break;
                default:
                    radRunDebug.Checked = false;
                    radRunNoDebug.Checked = false;
                    break;
            }
            // The password belongs to the session, not to the file.
            if (!ConfigurationFile.KeepPassword)
                txtPassword.Text = "";
            foreach (Control c in pnlSettings.Controls)
            {
                if (c is TextBox)
                    c.BackColor = SystemColors.Window;
            }
            enableLoginBoxes();
            SetDirty(false);
        }

        /// <summary>
        /// Copies the controls into ConfigurationFile's settings (all but the password).
        /// </summary>
        private void copySettingsToConfiguration()
        {
            ConfigurationFile.Program = txtProgram.Text;
            ConfigurationFile.Include1 = txtInclude1.Text;
            ConfigurationFile.Include2 = txtInclude2.Text;
            ConfigurationFile.Include3 = txtInclude3.Text;
            ConfigurationFile.Include4 = txtInclude4.Text;
            ConfigurationFile.LogFile = txtLogFile.Text;
            ConfigurationFile.ReportFolder = txtLisFolder.Text;
            ConfigurationFile.InitializationFile = txtZIF.Text;
            ConfigurationFile.BinFolder = txtSQRFolder.Text;
            ConfigurationFile.Flags = txtFlags.Text;
            ConfigurationFile.InputParms = txtParms.Text;
            ConfigurationFile.DatabaseType = cboDatabaseType.SelectedItem.ToString();
            ConfigurationFile.DatabaseName = txtDatabaseName.Text;
            ConfigurationFile.UserID = txtUserID.Text;
            ConfigurationFile.NTAuthentication = chkNTAuthentication.Checked;
            ConfigurationFile.LaunchViewer = chkLaunchViewer.Checked;
            ConfigurationFile.RunMode = RunType;
        }

        /// <summary>
        /// Saves to the current configuration file, or asks for a name when there is none yet.
        /// Returns false when nothing was saved.
        /// </summary>
        private bool SaveConfiguration()
        {
            if (ConfigurationFile.ConfigFileName.Length == 0)
                return SaveConfigurationAs(null);
            return saveTo(ConfigurationFile.ConfigFileName);
        }

        /// <summary>
        /// Saves under a new name. With a null name the user is asked for one.
        /// </summary>
        internal bool SaveConfigurationAs(string newFileName)
        {
            if (newFileName == null)
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Title = "Save Configuration As";
                    dlg.Filter = CONFIG_FILTER;
                    dlg.DefaultExt = "sqd";
                    string current = ConfigurationFile.ConfigFileName;
                    if (current.Length > 0)
                    {
                        try
                        {
                            dlg.InitialDirectory = Path.GetDirectoryName(current);
                            dlg.FileName = Path.GetFileName(current);
                        }
                        catch (ArgumentException) { }
                    }
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return false;
                    newFileName = dlg.FileName;
                }
            }
            return saveTo(newFileName);
        }

        private bool saveTo(string path)
        {
            copySettingsToConfiguration();
            ConfigurationFile.Save(path);
            SetDirty(false);
            return true;
        }

        /// <summary>
        /// Asks whether to save unsaved changes. Returns false when the user cancels, so the
        /// action that would lose them must stop.
        /// </summary>
        internal bool ConfirmLoseChanges()
        {
            if (!_dirty)
                return true;
            DialogResult answer = TopMostMessageBox.Show(
                "The settings have changed. Save the changes to the configuration file?",
                "Configuration Panel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel)
                return false;
            if (answer == DialogResult.Yes)
                return SaveConfiguration();
            return true;
        }

        // ---------- CONTROL EVENTS ----------

        private void setting_Changed(object sender, EventArgs e)
        {
            SetDirty(true);
        }

        private void cboDatabaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            enableLoginBoxes();
            setting_Changed(sender, e);
        }

        private void chkNTAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            enableLoginBoxes();
            setting_Changed(sender, e);
        }

        /// <summary>
        /// Path boxes are unquoted and checked as they are left; a bad path turns yellow.
        /// </summary>
        private void pathBox_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            Unquote(box);
            if (box == txtProgram || box == txtZIF)
                FileSystemValidator.ValidateFile(box);
            else if (box == txtSQRFolder || box == txtLisFolder || box == txtLogFile)
                FileSystemValidator.ValidateFolder(box);
            else
                FileSystemValidator.ValidateAndReformatListOfFolders(box);
        }

        private void browseFile(TextBox box, string title, string filter)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = title;
                dlg.Filter = filter;
                dlg.FileName = box.Text.Trim();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    box.Text = dlg.FileName;
                    box.BackColor = SystemColors.Window;
                }
            }
        }

        private void browseFolder(TextBox box, string description)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = description;
                dlg.SelectedPath = box.Text.Trim();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    box.Text = dlg.SelectedPath;
                    box.BackColor = SystemColors.Window;
                }
            }
        }

        private void btnBrowseProgram_Click(object sender, EventArgs e)
        {
            browseFile(txtProgram, "Select the SQR program", "SQR programs (*.sqr)|*.sqr|All files (*.*)|*.*");
        }

        private void btnBrowseSQRFolder_Click(object sender, EventArgs e)
        {
            browseFolder(txtSQRFolder, "Select the folder containing SQR binaries (SQRW.EXE and/or SQR.EXE).");
        }

        private void btnBrowseZIF_Click(object sender, EventArgs e)
        {
            browseFile(txtZIF, "Select the SQR initialization file", "Initialization files (*.ini)|*.ini|All files (*.*)|*.*");
        }

        private void btnBrowseLisFolder_Click(object sender, EventArgs e)
        {
            browseFolder(txtLisFolder, "Select the folder for report output.");
        }

        private void btnBrowseInclude1_Click(object sender, EventArgs e) { browseFolder(txtInclude1, "Select include folder 1."); }
        private void btnBrowseInclude2_Click(object sender, EventArgs e) { browseFolder(txtInclude2, "Select include folder 2."); }
        private void btnBrowseInclude3_Click(object sender, EventArgs e) { browseFolder(txtInclude3, "Select include folder 3."); }
        private void btnBrowseInclude4_Click(object sender, EventArgs e) { browseFolder(txtInclude4, "Select include folder 4."); }

        // ---------- MENU: FILE ----------

        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            if (!ConfirmLoseChanges())
                return;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Open Configuration";
                dlg.Filter = CONFIG_FILTER;
                string current = ConfigurationFile.ConfigFileName;
                if (current.Length > 0)
                {
                    try { dlg.InitialDirectory = Path.GetDirectoryName(current); } catch (ArgumentException) { }
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    LoadConfiguration(dlg.FileName);
            }
        }

        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            SaveConfiguration();
        }

        private void mnuFileSaveAs_Click(object sender, EventArgs e)
        {
            SaveConfigurationAs(null);
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !ConfirmLoseChanges())
                e.Cancel = true;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            TempFileCleaner.DeleteFiles();
        }
        private void frmMain_Shown(object sender, EventArgs e)
        {
            if (RegistrySettings.CheckVersion == "Y")
                StartVersionCheck();

            // Until the wizard is finished it opens by itself at every start, resuming after its
            // highest completed step.
            frmWizard wizard = new frmWizard(this);
            if (!wizard.WizardFinished())
                openWizard(wizard, false);
            else
                wizard.Dispose();
        }

        /// <summary>
        /// Asks for the current version in the background; a newer one is announced on the
        /// panel. Without a connection nothing is shown.
        /// </summary>
        internal Thread StartVersionCheck()
        {
            Thread t = new Thread(delegate ()
            {
                string version = Global.GetCurrentVersion();
                Version newer;
                if (!Version.TryParse(version, out newer) || newer <= new Version(Global.VERSION))
                    return;
                try
                {
                    BeginInvoke(new Action(delegate { ShowNewVersion(version); }));
                }
                catch (InvalidOperationException)
                {
                    // The panel was closed meanwhile.
                }
            });
            t.IsBackground = true;
            t.Start();
            return t;
        }

        internal void ShowNewVersion(string version)
        {
            lnkNewVersion.Text = "Version " + version + " is now available." + (License.Licensed ? " Click here to download it." : "");
            lnkNewVersion.LinkArea = License.Licensed ? new LinkArea(lnkNewVersion.Text.Length - 26, 26) : new LinkArea(0, 0);
            lnkNewVersion.Visible = true;
        }

        // Only a licensed user gets a link to click (ShowNewVersion).
        private void lnkNewVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Global.GetDownloadURL());
        }

        // ---------- SETUP WIZARD ----------

        private void mnuToolsWizard_Click(object sender, EventArgs e)
        {
            if (_wizard != null && _wizard.IsRunning)
            {
                _wizard.Activate();
                return;
            }
            openWizard(new frmWizard(this), true);
        }

        /// <summary>
        /// Opens the wizard beside the panel. Each step writes straight into the panel's
        /// settings; when the wizard ends the panel comes to the front.
        /// </summary>
        private void openWizard(frmWizard wizard, bool fromMenu)
        {
            _wizard = wizard;
            wizard.FormClosed += wizard_FormClosed;
            wizard.Start(fromMenu);
            wizard.Show();
            wizard.Activate();
        }

        private void wizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmWizard wizard = (frmWizard)sender;
            bool finished = wizard.WizardFinished();
            if (IsDisposed)
                return;

            // The wizard's settings go to the current configuration file; without one they stay
            // marked as unsaved, and Save asks for a name.
            if (finished && _dirty && ConfigurationFile.ConfigFileName.Length > 0)
            {
                saveTo(ConfigurationFile.ConfigFileName);
            }
            ReShowPanel();
        }

        // ---------- OPTIONS ----------

        private void mnuToolsOptions_Click(object sender, EventArgs e)
        {
            openOptions(string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Opens Options, on a panel with a warning when given. OK has already applied the
        /// background colour (frmOptions calls SetBackgroundColor); parse-related changes make the
        /// next debug run parse the program again.
        /// </summary>
        private void openOptions(string panelName, string errorText, string errorCaption)
        {
            using (frmOptions options = new frmOptions(this, null, panelName, errorText, errorCaption))
            {
                if (options.ShowDialog(this) == DialogResult.OK && options.ParseRelatedChangesMade)
                    _sourceStatistics.ForceReInit();
            }
        }

        // ---------- COMMAND LINE AND RUNS ----------

        /// <summary>
        /// Checks what a run needs: a program file that exists, the SQR executable in the SQR
        /// folder, a run mode, and for debugging an initialization file. Shows what is wrong and
        /// returns false.
        /// </summary>
        private bool checkRunSettings(bool forRun)
        {
            string message = null;
            Control focus = null;
            string program = txtProgram.Text.Trim();
            if (program.Length == 0)
            {
                message = "Please enter the SQR program file to run.";
                focus = txtProgram;
            }
            else if (!File.Exists(program))
            {
                message = "The SQR program file \"" + program + "\" does not exist.";
                focus = txtProgram;
            }
            else if (forRun && !GetExeName())
            {
                message = "Error:  Could not find SQRW.EXE or SQR.EXE in folder \"" + txtSQRFolder.Text + "\". Check this folder and make changes to the binaries folder setting if needed.";
                focus = txtSQRFolder;
            }
            else if (forRun && RunType.Length == 0)
            {
                message = "Please choose Debug or Run without debugging.";
                focus = radRunDebug;
            }
            else if (forRun && RunType == "D" && !File.Exists(txtZIF.Text.Trim()))
            {
                message = (txtZIF.Text.Trim().Length == 0)
                    ? "Please enter the SQR initialization file (for example SQR.INI); the debugger reads its processing limits."
                    : "The initialization file \"" + txtZIF.Text.Trim() + "\" does not exist.";
                focus = txtZIF;
            }

            if (message == null)
                return true;
            TopMostMessageBox.Show(message, "Configuration Panel", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            if (focus.CanFocus)
                focus.Focus();
            return false;
        }

        private void mnuRunViewCommandLine_Click(object sender, EventArgs e)
        {
            if (!checkRunSettings(false))
                return;
            string commandLine = GetDisplayCommandLine();
            TopMostMessageBox.Show(commandLine, "Command Line", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The command line a run would use, with the password masked.
        /// </summary>
        private string GetDisplayCommandLine()
        {
            SQRRuntimeEnvironment runtime = new SQRRuntimeEnvironment(this, null, new ParameterCollection());
            string exe = GetExeName() ? ExeName : Path.Combine(CleanPath(txtSQRFolder.Text), SQR_EXE_NAMES[0]);
            return "\"" + exe + "\" " + runtime.getCommandLine(CommandLineType.Displayable);
        }

        /// <summary>
        /// The folder a run starts in, as Options "Current directory" says. Returns null and the
        /// reason when it can't be resolved.
        /// </summary>
        private string ResolveCurrentDirectory(out string error)
        {
            error = null;
            string dir;
            string option = RegistrySettings.CDOption.Trim().ToUpper();
            string value = RegistrySettings.CDValue.Trim();
            switch (option)
            {
                case "X":
                    // Run has found the executable already.
                    dir = Path.GetDirectoryName(ExeName);
                    break;
                case "P":
                    dir = Path.GetDirectoryName(txtProgram.Text.Trim());
                    if (string.IsNullOrEmpty(dir))
                    {
                        error = "The current directory is set to the folder of the main SQR program, but the program file \"" + txtProgram.Text.Trim() + "\" has no folder.";
                        return null;
                    }
                    break;
                case "F":
                    if (value.Length == 0)
                    {
                        error = "The current directory is set to a fixed folder, but no folder has been entered.";
                        return null;
                    }
                    dir = value;
                    break;
                case "E":
                    if (value.Length == 0)
                    {
                        error = "The current directory is set to the value of an environment variable, but no variable name has been entered.";
                        return null;
                    }
                    dir = Environment.GetEnvironmentVariable(value);
                    if (string.IsNullOrEmpty(dir))
                    {
                        error = "The current directory is set to the value of the environment variable \"" + value + "\", but that variable is not defined.";
                        return null;
                    }
                    dir = dir.Trim().Trim('"');
                    break;
                default:
                    // "S": the folder the debugger was started from.
                    dir = Global.CurrentDirectory;
                    if (string.IsNullOrEmpty(dir))
                        dir = Directory.GetCurrentDirectory();
                    break;
            }
            if (!Directory.Exists(dir))
            {
                error = "The current directory \"" + dir + "\" does not exist.";
                return null;
            }
            return dir;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            Run();
        }

        /// <summary>
        /// Runs the program as the run mode says: through the debugger, or straight through SQR.
        /// Returns false when the run could not start.
        /// </summary>
        internal bool Run()
        {
            if (!checkRunSettings(true))
                return false;

            string error;
            string dir = ResolveCurrentDirectory(out error);
            if (dir == null)
            {
                openOptions("Environment", error + "\r\n\r\nPlease choose another current directory.", "Current Directory");
                return false;
            }
            try
            {
                Directory.SetCurrentDirectory(dir);
            }
            catch (Exception ex)
            {
                openOptions("Environment", "The current directory \"" + dir + "\" could not be set: " + ex.Message, "Current Directory");
                return false;
            }

            ParameterCollection parameters = new ParameterCollection();
            if (!parameters.Load(txtParms.Text, dir))
            {
                TopMostMessageBox.Show("An input parameter file named with @ in \"" + txtParms.Text.Trim() + "\" could not be read (relative names are looked for in \"" + dir + "\").",
                    "Input Parameters", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (RunType == "D")
            {
                _parameterCollection = parameters;
                // Breakpoints carry over from the previous run; the new runtime reads the panel's
                // settings as they are now.
                _runtime = new SQRRuntimeEnvironment(this, _runtime == null ? null : _runtime.Breakpoints, parameters);
                return StartDebugSession(false);
            }
            return runWithoutDebugging(parameters);
        }

        /// <summary>
        /// Starts SQR on the program itself, in the current directory; the panel stays.
        /// </summary>
        private bool runWithoutDebugging(ParameterCollection parameters)
        {
            SQRRuntimeEnvironment runtime = new SQRRuntimeEnvironment(this, null, parameters);
            string arguments = runtime.getCommandLine(CommandLineType.Executable);
            Process process = new Process();
            process.StartInfo.FileName = ExeName;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.UseShellExecute = false;
            process.EnableRaisingEvents = true;
            process.Exited += noDebugProcess_Exited;
            try
            {
                process.Start();
            }
            catch (Exception ex)
            {
                process.Dispose();
                TopMostMessageBox.Show("Error:  The SQR process \"" + ExeName + "\" could not be started.\r\n\r\n" + ex.Message,
                    "Run", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            lblStatus.Text = "SQR is running " + Path.GetFileName(txtProgram.Text.Trim()) + "; its log goes to " + runtime.LogFile + ".";
            return true;
        }

        private void noDebugProcess_Exited(object sender, EventArgs e)
        {
            Process process = (Process)sender;
            int code;
            try { code = process.ExitCode; } catch { return; }
            try
            {
                BeginInvoke(new Action(delegate
                {
                    lblStatus.Text = "SQR ended with return code " + code + ".";
                }));
            }
            catch (InvalidOperationException)
            {
                // The panel is gone.
            }
        }

        /// <summary>
        /// Parses the program (or reuses the last parse when nothing changed), hides the panel and
        /// opens the debugger on it. A rerun uses the same runtime with fresh communication file
        /// names.
        /// </summary>
        private bool StartDebugSession(bool rerun)
        {
            if (rerun)
                _runtime.RandomizeTempFilePathPrefix();

            // isSameInput is asked on every run: it also consumes a pending ForceReInit.
            bool same = _sourceStatistics.isSameInput(txtProgram_Text, txtIncludes_Text, txtFlags_Text, txtParms_Text, _parameterCollection);
            bool reused = same && !_runtime.RetryParse && _targetProgram != null;
            if (!reused)
            {
                if (_targetProgram != null)
                    _targetProgram.Dispose();
                _targetProgram = null;
                _sourceStatistics.Init(txtProgram_Text, txtIncludes_Text, txtFlags_Text, txtParms_Text, _parameterCollection);
                TargetProgram target = new TargetProgram(_runtime, _sourceStatistics, cboDatabaseType_SelectedItem.ToString());
                Cursor = Cursors.WaitCursor;
                try
                {
                    target.Build();
                }
                catch (SQRCodeException ex)
                {
                    TopMostMessageBox.Show(ex.ExceptionMessage, "SQR Program", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ReShowPanel();
                    return false;
                }
                catch (Exception ex)
                {
                    TopMostMessageBox.Show(ex.Message, "SQR Program", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ReShowPanel();
                    return false;
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
                _targetProgram = target;
            }

            Hide();
            try
            {
                frmDebug debugger = new frmDebug(this, _runtime);
                debugger.Start(_targetProgram, ExeName, _runtime.getCommandLine(CommandLineType.Executable),
                    _runtime.SQRProgramFullName, reused, true);
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show("The debugger could not be started.\r\n\r\n" + ex.Message,
                    "Debug", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ReShowPanel();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called by the debugger as it closes: starts the next run when it asked for a rerun (or
        /// a retry with a new parse), otherwise brings the panel back.
        /// </summary>
        public void ReShow()
        {
            if (_runtime.Rerun)
            {
                _runtime.Rerun = false;
                // The debugger is still inside its closing handler: the next run starts after it.
                BeginInvoke(new Action(delegate { StartDebugSession(true); }));
                return;
            }
            ReShowPanel();
        }

        private void ReShowPanel()
        {
            Show();
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Activate();
        }

        // ---------- HELP ----------

        private void mnuHelpPanel_Click(object sender, EventArgs e)
        {
            Global.showHelpFile(this, "configuration.htm");
        }

        private void mnuHelpContents_Click(object sender, EventArgs e)
        {
            Global.showHelpNavigation(this, HelpNavigator.TableOfContents);
        }

        private void mnuHelpIndex_Click(object sender, EventArgs e)
        {
            Global.showHelpNavigation(this, HelpNavigator.Index);
        }

        private void mnuHelpSearch_Click(object sender, EventArgs e)
        {
            Global.showHelpNavigation(this, HelpNavigator.Find);
        }

        private void mnuHelpRegister_Click(object sender, EventArgs e)
        {
            frmRegister register = new frmRegister();
            register.Show();
        }

        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            frmAbout about = new frmAbout();
            about.Show();
        }
    }
}
