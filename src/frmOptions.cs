/*
 * Runs the Options dialog. The constructor copies each stored setting from RegistrySettings into
 * the controls. The user then edits them across panels that all sit at the same location. Only the
 * OK path writes the values back, through Save, and then asks the owning forms to apply the
 * background color. A tree of category names picks which panel is brought to the front. Chosen
 * colors live only in the BackColor of small swatch panels until Save reads them, and the syntax
 * and indicator samples are rebuilt from those swatches after each change. Handlers for options
 * that affect parsing set a flag the caller can read once the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;


/// <summary>
/// Class for displaying and handling the Options window
/// </summary>
namespace SQRDebug
{
    public partial class frmOptions : System.Windows.Forms.Form
    {
        //--------------------------------------------------------------------------------
        // Instance variables
        //--------------------------------------------------------------------------------

        private frmMain _frmMain;
        /// <summary>
        /// Either owner reference may be null. btnOK_Click checks each one before asking it to
        /// reapply the background color.
        /// </summary>
        private frmDebug _frmDebug;
        /// <summary>
        /// The constructor clears this flag as its last step. Setting Checked and Text on the
        /// controls there raises the same CheckedChanged and TextChanged handlers that set it, so
        /// without the reset it would start out true.
        /// </summary>
        private bool _parseRelatedChangesMade;                          // Sets whenever an option changes that might cause a program to need to be re-parsed


        /// <summary>
        /// Shown once by frmOptions_Shown and then cleared, so the warning appears only on the
        /// first display.
        /// </summary>
        private string _errorText = String.Empty;                       // To store error message text to be displayed when form is loaded
        private string _errorCaption = String.Empty;                    // To store error message caption to be displayed when form is loaded

        //--------------------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------------------
        public frmOptions(frmMain frmMain, frmDebug frmDebug, string panelName, string errorText, string errorCaption)

        {
            // panelName chooses the panel that is in front when the dialog opens. errorText and
            // errorCaption hold an optional warning that is shown after the form appears.
            this._frmMain = frmMain;
            this._frmDebug = frmDebug;
            _errorText = errorText;
            _errorCaption = errorCaption;           

            // InitializeComponent must run before any control is touched, because it creates the
            // controls and wires their handlers. Every value assigned below therefore raises the
            // matching change events.
            InitializeComponent();


            // The dialog itself is painted in the stored background color, so it already reflects
            // the current choice when it opens.
            this.BackColor = RegistrySettings.BackgroundColor;
            //--------------------------------------------------------------------------------
            // Set intial values
            //--------------------------------------------------------------------------------

            // General
            chkGeneralCheckVersion.Checked = (RegistrySettings.CheckVersion == "Y");

            // SQR code alerts
            chkCodeAlertsMain.Checked = (RegistrySettings.CodeAlertsMain == "Y");
            // Yes/no options are stored as the strings "Y" and "N". Any stored value other than
            // "Y" shows as unchecked.
            chkCodeAlertsIncludes.Checked = (RegistrySettings.CodeAlertsIncl == "Y");

            // SQR startup code
            txtSQRStartupCode.Text = RegistrySettings.StartupCode;
            // The startup code text is loaded as stored. Its TextChanged handler fires here too,
            // which is one reason the parse flag is reset at the end.
            chkStartupCodeMessage.Checked = (RegistrySettings.WarningStartupCode == "Y");

            // Current directory
            radCDOptionShortcut.Checked = (RegistrySettings.CDOption == "S");
            // CDOption is a one-letter code: S, X, P, F or E. A stored value matching none of them
            // leaves all five buttons unchecked, and Save then writes neither CDOption nor
            // CDValue, so the stored pair is left as it was.
            radCDOptionSQRW.Checked = (RegistrySettings.CDOption == "X");
            radCDOptionMainPgm.Checked = (RegistrySettings.CDOption == "P");
            radCDOptionFolder.Checked = (RegistrySettings.CDOption == "F");
            radCDOptionEnvVar.Checked = (RegistrySettings.CDOption == "E");

            // Only the text box that belongs to the stored option is editable. After this,
            // enableDisableValueFields keeps the boxes in step with the radio buttons.
            txtCDOptionFolderValue.Enabled  = (RegistrySettings.CDOption == "F");
            txtCDOptionEnvVarValue.Enabled = (RegistrySettings.CDOption == "E");

            // The folder option and the environment-variable option share the single CDValue
            // setting, so the value is loaded only into the box whose option is active.
            if (RegistrySettings.CDOption == "F")
            {
                txtCDOptionFolderValue.Text = RegistrySettings.CDValue;
            }

            if (RegistrySettings.CDOption == "E")
            {
                txtCDOptionEnvVarValue.Text = RegistrySettings.CDValue;
            }

            // Background color
            pnlBackgroundDefault.BackColor = RegistrySettings.DefaultBackgroundColor;
            // "Control" is the system color name. This swatch previews what the Windows Standard
            // button would apply.
            pnlBackgroundControl.BackColor = Color.FromName("Control");
            // The Select swatch holds the working background color that Save reads. The sample
            // panel mirrors it so the user sees the effect.
            pnlBackgroundSelect.BackColor = RegistrySettings.BackgroundColor;
            pnlBackgroundSample.BackColor = RegistrySettings.BackgroundColor;

            // Syntax highlighting colors
            pnlSyntaxKeywordDefault.BackColor = RegistrySettings.DefaultColorKeyword;
            // Each syntax element has a pair of swatches. The Default swatch shows the fixed
            // default for reference, and the Select swatch holds the working color that
            // showSyntaxSample and Save read.
            pnlSyntaxKeywordSelect.BackColor = RegistrySettings.ColorKeyword;

            pnlSyntaxVariableDefault.BackColor = RegistrySettings.DefaultColorVariable;
            pnlSyntaxVariableSelect.BackColor = RegistrySettings.ColorVariable;

            pnlSyntaxConstantDefault.BackColor = RegistrySettings.DefaultColorConstant;
            pnlSyntaxConstantSelect.BackColor = RegistrySettings.ColorConstant;

            pnlSyntaxCommentDefault.BackColor = RegistrySettings.DefaultColorComment;
            pnlSyntaxCommentSelect.BackColor = RegistrySettings.ColorComment;

            pnlSyntaxOtherDefault.BackColor = RegistrySettings.DefaultColorOther;
            pnlSyntaxOtherSelect.BackColor = RegistrySettings.ColorOther;

            pnlSyntaxInactiveDefault.BackColor = RegistrySettings.DefaultColorInactive;
            pnlSyntaxInactiveSelect.BackColor = RegistrySettings.ColorInactive;

            // This call must come after all six Select swatches are set, because both RTF samples
            // are built from their current colors.
            showSyntaxSample();

            // Source indicator colors
            pnlIncludeDefault.BackColor = RegistrySettings.DefaultColorIncludeCodeLine;
            // The indicator colors are read by pnlCodeMargin_Paint and Save straight from these
            // Select swatches.
            pnlIncludeSelect.BackColor = RegistrySettings.ColorIncludeCodeLine;

            pnlLocalDefault.BackColor = RegistrySettings.DefaultColorLocalCodeLine;
            pnlLocalSelect.BackColor = RegistrySettings.ColorLocalCodeLine;

            // Source indicator widths
            radioIncludeWidth0.Checked = (RegistrySettings.IncludeCodeLineWidth == 0);
            // Widths are 0, 1 or 2. A stored value outside that range leaves all three buttons
            // unchecked, and Save then writes 0 because its final else branch catches that case.
            radioIncludeWidth1.Checked = (RegistrySettings.IncludeCodeLineWidth == 1);
            radioIncludeWidth2.Checked = (RegistrySettings.IncludeCodeLineWidth == 2);

            radioLocalWidth0.Checked = (RegistrySettings.LocalCodeLineWidth == 0);
            radioLocalWidth1.Checked = (RegistrySettings.LocalCodeLineWidth == 1);
            radioLocalWidth2.Checked = (RegistrySettings.LocalCodeLineWidth == 2);


            // Warnings
            chkWarningGo.Checked = (RegistrySettings.WarningGo == "Y");
            chkWarningRun.Checked = (RegistrySettings.WarningRun == "Y");
            chkWarningCommit.Checked = (RegistrySettings.WarningCommit == "Y");
            chkWarningDebugOff.Checked = (RegistrySettings.WarningDebugOff == "Y");

            // SQL error trap
            chkSQLErrorTrap.Checked = (RegistrySettings.SQLErrorTrap == "Y");

            // Temp folder

            lblStandardTempFolder.Text = System.IO.Path.GetTempPath();

            // An empty stored folder, or one exactly equal to the system temp path, counts as the
            // standard folder. For example, if the stored value matches GetTempPath character for
            // character, the Standard option is selected, but the path is still copied into the
            // text box below.
            if (RegistrySettings.TempFolder.Length == 0 || RegistrySettings.TempFolder == lblStandardTempFolder.Text)
            {
                radioTempFolderWindows.Checked = true;
                radioTempFolderSpecified.Checked = false;
            }
            else
            {
                radioTempFolderWindows.Checked = false;
                radioTempFolderSpecified.Checked = true;
            }

            // The folder box is editable only when a specific folder is chosen.
            txtTempFolder.Enabled = radioTempFolderSpecified.Checked;
            // Assigning Text raises txtTempFolder_TextChanged. That handler runs checkTempFolder,
            // which can turn the box yellow and disable the test button if the stored folder is
            // missing. The line just below re-enables the button regardless.
            txtTempFolder.Text = RegistrySettings.TempFolder;

            // SQR test
            btnRunSQRTest.Enabled = true;
            // Results from any earlier test are cleared so the panel opens blank.
            lbl13_Results.Text = String.Empty;
            lbl13_Error.Text = String.Empty;

            // Compatibility
            chkCompatibilityOption1.Checked = (RegistrySettings.CompatibilityOption1 == "Y");
            chkCompatibilityOption2.Checked = (RegistrySettings.CompatibilityOption2 == "Y");
            // The compatibility checkboxes have generic labels. Their stored flags are read here
            // exactly as the other yes/no options are.
            chkCompatibilityOption3.Checked = (RegistrySettings.CompatibilityOption3 == "Y");


            // Download link
            lblDownload.Visible = false;


            //--------------------------------------------------------------------------------
            // Misc
            //--------------------------------------------------------------------------------

            tvwMenu.Nodes[0].ExpandAll();

            // "Environment" opens the current-directory panel. Any other value, including null,
            // shows the prompt panel asking the user to pick a category.
            switch (panelName)
            {
                case "Environment":
                    pnlEnvironment.BringToFront();
                    break;

                default:
                    pnlNoneSelected.BringToFront();
                    break;
            }

            // Status that is set when any field changes that might effect clearing of symbol table
            _parseRelatedChangesMade = false;


        }





        //--------------------------------------------------------------------------------
        // Properties
        //--------------------------------------------------------------------------------
        public bool ParseRelatedChangesMade
        {
            // Read by the caller after the dialog closes. It stays true once any parse-related
            // handler has run after construction, even if the user reverts the change or presses
            // Cancel.
            get { return _parseRelatedChangesMade; }
        }

        //--------------------------------------------------------------------------------
        // Methods for storing & retrieving values from registry and through other objects
        //--------------------------------------------------------------------------------

        /// <summary>
        /// Save the option selections made in the frmOptions form
        /// </summary>
        private void Save()
        {
            // General
            RegistrySettings.CheckVersion = (chkGeneralCheckVersion.Checked ? "Y" : "N");

            // SQR code alerts
            RegistrySettings.CodeAlertsMain = (chkCodeAlertsMain.Checked ? "Y" : "N");
            // Saved as "Y" or "N" so that the constructor's == "Y" tests read the values back the
            // same way.
            RegistrySettings.CodeAlertsIncl = (chkCodeAlertsIncludes.Checked ? "Y" : "N");

            // SQR startup code
            RegistrySettings.StartupCode = txtSQRStartupCode.Text;
            RegistrySettings.WarningStartupCode = (chkStartupCodeMessage.Checked ? "Y" : "N");

            // Current directory
            if (radCDOptionShortcut.Checked)
            {
                // Options that need no value clear CDValue, so a folder or variable name typed
                // earlier is not kept. These ifs are independent, but the five buttons share one
                // panel and are mutually exclusive, so at most one block runs.
                RegistrySettings.CDOption = "S";
                RegistrySettings.CDValue = "";
            }

            if (radCDOptionSQRW.Checked)
            {
                RegistrySettings.CDOption = "X";
                RegistrySettings.CDValue = "";
            }

            if (radCDOptionMainPgm.Checked)
            {
                RegistrySettings.CDOption = "P";
                RegistrySettings.CDValue = "";
            }

            if (radCDOptionFolder.Checked)
            {
                RegistrySettings.CDOption = "F";
                // The folder path and the variable name are saved exactly as typed, with no
                // trimming or existence check.
                RegistrySettings.CDValue = txtCDOptionFolderValue.Text;
            }

            if (radCDOptionEnvVar.Checked)
            {
                RegistrySettings.CDOption = "E";
                RegistrySettings.CDValue = txtCDOptionEnvVarValue.Text;
            }

            // Background color
            RegistrySettings.BackgroundColor = pnlBackgroundSelect.BackColor;

            // Syntax highlighting colors
            RegistrySettings.ColorKeyword = pnlSyntaxKeywordSelect.BackColor;
            // Each saved color is the working color held in its Select swatch, so any color picked
            // or reset during this session is what gets stored.
            RegistrySettings.ColorVariable = pnlSyntaxVariableSelect.BackColor;
            RegistrySettings.ColorConstant = pnlSyntaxConstantSelect.BackColor;
            RegistrySettings.ColorComment = pnlSyntaxCommentSelect.BackColor;
            RegistrySettings.ColorOther = pnlSyntaxOtherSelect.BackColor;
            RegistrySettings.ColorInactive = pnlSyntaxInactiveSelect.BackColor;

            // Source indicators - colors
            RegistrySettings.ColorIncludeCodeLine = pnlIncludeSelect.BackColor;
            // The checks run from width 2 downward. Anything that is neither 2 nor 1 is saved as
            // 0.
            if (radioIncludeWidth2.Checked)
            {
                RegistrySettings.IncludeCodeLineWidth = 2;
            }
            else if (radioIncludeWidth1.Checked)
            {
                RegistrySettings.IncludeCodeLineWidth = 1;
            }
            else
            {
                RegistrySettings.IncludeCodeLineWidth = 0;
            }

            // Local procedure lines are stored in the same way as include lines: a color from its
            // swatch and a width from the radio group.
            RegistrySettings.ColorLocalCodeLine = pnlLocalSelect.BackColor;
            if (radioLocalWidth2.Checked)
            {
                RegistrySettings.LocalCodeLineWidth = 2;
            }
            else if (radioLocalWidth1.Checked)
            {
                RegistrySettings.LocalCodeLineWidth = 1;
            }
            else
            {
                RegistrySettings.LocalCodeLineWidth = 0;
            }

            // Warnings
            RegistrySettings.WarningGo = (chkWarningGo.Checked ? "Y" : "N");
            // Each warning checkbox is saved independently. A cleared box stores "N", which turns
            // that message off.
            RegistrySettings.WarningRun = (chkWarningRun.Checked ? "Y" : "N");
            RegistrySettings.WarningCommit = (chkWarningCommit.Checked ? "Y" : "N");
            RegistrySettings.WarningDebugOff = (chkWarningDebugOff.Checked ? "Y" : "N");

            // SQL error trap
            RegistrySettings.SQLErrorTrap = (chkSQLErrorTrap.Checked ? "Y" : "N");

            // Temp folder
            RegistrySettings.TempFolder = (radioTempFolderSpecified.Checked == true ? txtTempFolder.Text : "");

            // Compatibility
            RegistrySettings.CompatibilityOption1 = (chkCompatibilityOption1.Checked ? "Y" : "N");
            // The compatibility flags are saved in the same "Y"/"N" form as the other checkboxes.
            RegistrySettings.CompatibilityOption2 = (chkCompatibilityOption2.Checked ? "Y" : "N");
            RegistrySettings.CompatibilityOption3 = (chkCompatibilityOption3.Checked ? "Y" : "N");

        }


        //--------------------------------------------------------------------------------
        // Event handlers
        //--------------------------------------------------------------------------------

        /// <summary>
        /// [Cancel] - closes the form without saving
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
                // Closing without calling Save leaves RegistrySettings untouched, so every swatch
                // and checkbox change made in this session is discarded.
                this.Close();
        }

        /// <summary>
        /// [OK] - saves the options, applies the background color and closes the form
        /// </summary>
        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {

            // Save runs first. The background calls below take no color argument, so the owners
            // can only apply the new color after it has been stored.
            Save();
            
            // Apply new background color
            if (!(_frmMain == null))
            {
                _frmMain.SetBackgroundColor();
            }
            // A null owner is skipped.
            if (!(_frmDebug == null))
            {
                _frmDebug.SetBackgroundColor();
            }

            this.Close();
           
        }



        /// <summary>
        /// Resetting to the default changes only the working swatch and the sample. Nothing is
        /// stored until OK.
        /// </summary>
        private void btnBackgroundDefault_Click(object sender, EventArgs e)
        {
            pnlBackgroundSelect.BackColor = RegistrySettings.DefaultBackgroundColor;
            pnlBackgroundSample.BackColor = pnlBackgroundSelect.BackColor;
        }

        private void btnBackgroundControl_Click(object sender, EventArgs e)
        {
            // Picks the system "Control" color, the same color the Windows Standard swatch shows.
            pnlBackgroundSelect.BackColor = Color.FromName("Control");
            pnlBackgroundSample.BackColor = pnlBackgroundSelect.BackColor;
        }

        private void btnBackgroundSelect_Click(object sender, EventArgs e)
        {
            // The shared colorDialog opens on the current working color. Closing it with Cancel
            // leaves the swatch and the sample unchanged.
            colorDialog.Color = pnlBackgroundSelect.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                pnlBackgroundSelect.BackColor = colorDialog.Color;
                pnlBackgroundSample.BackColor = colorDialog.Color;
            }
        }

        private void tvwMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            // Dispatch uses the node Text, not its Name, so changing a node caption in the
            // designer means changing the matching case here too. Text with no matching case
            // leaves whichever panel is currently in front.
            switch (e.Node.Text)
            {

                case "Options":
                case "SQR":
                case "Display":
                case "Debugging":

                    // The four group nodes have no settings of their own and show the prompt
                    // panel.
                    pnlNoneSelected.BringToFront();
                    break;

                case "Version check":

                    pnlGeneral.BringToFront();
                    break;

                case "Current directory":

                    pnlEnvironment.BringToFront();
                    break;

                case "Code Alerts":

                    pnlCodeAlerts.BringToFront();
                    break;

                case "SQR startup code":

                    pnlSQRStartupCode.BringToFront();
                    break;

                case "Startup code msg":

                    pnlStartupCodeMessage.BringToFront();
                    break;

                case "Syntax highlighting":

                    pnlSyntaxHighlighting.BringToFront();
                    break;

                case "Source indicators":

                    pnlSourceIndicators.BringToFront();
                    break;

                case "Background":

                    pnlBackground.BringToFront();
                    break;

                case "Run-time messages":

                    pnlWarnings.BringToFront();
                    break;

                case "Scan-time message":

                    pnlWarnings2.BringToFront();
                    break;

                case "SQL error trap":

                    pnlSQLErrorTrap.BringToFront();
                    break;

                case "Temporary file folder":

                    pnlTempFileFolder.BringToFront();
                    break;

                case "Compatibility":

                    pnlCompatibility.BringToFront();
                    break;

            }

        }


        /// <summary>
        /// Rebuilds both preview boxes as RTF from the current Select swatches. The margin panel is
        /// then asked to repaint so its indicator lines match.
        /// </summary>
        private void showSyntaxSample()
        {

            // Compose the RTF code for the sample
            String rtf;                 // Composed RTF code
            String rtfStart;            // RTF code that is consistant for all lines
            String rtfColorKeyword;     // RTF code for the color of keywords
            String rtfColorVariable;    // RTF code for the color of variables
            String rtfColorConstant;    // RTF code for the color of constants
            String rtfColorComment;     // RTF code for the color of comments
            String rtfColorOther;       // RTF code for colors of other elements
            String rtfColorInactive;    // RTF code for the inactive line color
            
            Color color;

            color = pnlSyntaxKeywordSelect.BackColor;
            // Each color becomes one RTF color-table entry. For example, R=0, G=0, B=255 produces
            // "\red0\green0\blue255;".
            rtfColorKeyword = "\\red" + color.R.ToString() + "\\green" + color.G.ToString() + "\\blue" + color.B.ToString() + ";";

            color = pnlSyntaxVariableSelect.BackColor;
            rtfColorVariable = "\\red" + color.R.ToString() + "\\green" + color.G.ToString() + "\\blue" + color.B.ToString() + ";";

            color = pnlSyntaxConstantSelect.BackColor;
            rtfColorConstant = "\\red" + color.R.ToString() + "\\green" + color.G.ToString() + "\\blue" + color.B.ToString() + ";";

            color = pnlSyntaxCommentSelect.BackColor;
            rtfColorComment = "\\red" + color.R.ToString() + "\\green" + color.G.ToString() + "\\blue" + color.B.ToString() + ";";

            color = pnlSyntaxInactiveSelect.BackColor;
            rtfColorInactive = "\\red" + color.R.ToString() + "\\green" + color.G.ToString() + "\\blue" + color.B.ToString() + ";";

            color = pnlSyntaxOtherSelect.BackColor;
            rtfColorOther = "\\red" + color.R.ToString() + "\\green" + color.G.ToString() + "\\blue" + color.B.ToString() + ";";

            // The order of the color table sets the \cf indices used below: cf0 is Other, cf1
            // Keyword, cf2 Variable, cf3 Constant, cf4 Comment and cf5 Inactive. Changing the
            // order here recolors every sample line.
            rtfStart = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fnil\\fcharset0 Courier New;}}" + "\\n" + "{" + "\\colortbl " + rtfColorOther + rtfColorKeyword + rtfColorVariable + rtfColorConstant + rtfColorComment + rtfColorInactive + "}" + "\\n" + "\\viewkind4\\uc1\\pard\\lang1033\\f0\\fs18 ";

            rtf = rtfStart;
            // Each sample line switches color with \cfN before each token and ends with \par.
            rtf += "\\cf1 begin-procedure \\cf0 My-Procedure" + "\\par" + "\\n";
            rtf += "\\cf1   let \\cf2 $variable \\cf0 = \\cf3 \'literal value\' \\cf4   ! Comment \\par" + "\\n";
            rtf += "\\cf1   #ifdef \\cf0 THIS_NOT_DEFINED \\par" + "\\n";
            // The final "}" closes the group opened by "{\rtf1" in rtfStart. Without it the text
            // is not a complete RTF group.
            rtf += "\\cf5   let #x = 1   ! Inactive code \\par" + "\\n}";

            rtbSyntaxSample.Rtf = rtf;

            // Source indicator sample RTF
            rtf = rtfStart;
            // The same header and color indices are reused. pnlCodeMargin_Paint draws its
            // indicators at fixed pixel rows, so adding or removing lines here moves the text away
            // from those rows.
            rtf += "\\cf1 begin-procedure Global-Procedure" + "\\par" + "\\n";
            rtf += "\\cf1 end-procedure" + "\\par" + "\\n";
            rtf += "\\cf1 begin-procedure Local-Procedure\\cf0 (\\cf2 $parameter\\cf0 )" + "\\par" + "\\n";
            rtf += "\\cf1 end-procedure" + "\\par" + "\\n";
            rtf += "\\cf1 #include \\cf3 \'level1.sqc\'" + "\\par" + "\\n";
            rtf += "\\cf4 ! These two lines are in level1.sqc" + "\\par" + "\\n";
            rtf += "\\cf1 #include \\cf3 \'level2.sqc\'" + "\\par" + "\\n";
            rtf += "\\cf4 ! This line is in level2.sqc" + "\\par" + "\\n}";

            // Assigning Rtf replaces the whole content of the read-only sample box.
            this.rtbIndicatorSample.Rtf = rtf;

            // Repaint the source indicator sample code line color areas
            pnlCodeMargin.Invalidate();


        }

        private void btnSyntaxKeywordDefault_Click(object sender, EventArgs e)
        {
            // SQR language keywords ---------------------------
            pnlSyntaxKeywordSelect.BackColor = RegistrySettings.DefaultColorKeyword;
            // Every color change rebuilds the sample so the preview stays in step with the
            // swatches.
            showSyntaxSample();
        }

        private void btnSyntaxVariableDefault_Click(object sender, EventArgs e)
        {
            // Variables ---------------------------------------
            pnlSyntaxVariableSelect.BackColor = RegistrySettings.DefaultColorVariable;
            showSyntaxSample();
        }

        private void btnSyntaxConstantDefault_Click(object sender, EventArgs e)
        {
            // Literals, constants -----------------------------
            pnlSyntaxConstantSelect.BackColor = RegistrySettings.DefaultColorConstant;
            showSyntaxSample();
        }

        private void btnSyntaxCommentDefault_Click(object sender, EventArgs e)
        {
            // Comments ----------------------------------------
            pnlSyntaxCommentSelect.BackColor = RegistrySettings.DefaultColorComment;
            showSyntaxSample();
        }

        private void btnSyntaxOtherDefault_Click(object sender, EventArgs e)
        {
            // Other -------------------------------------------
            pnlSyntaxOtherSelect.BackColor = RegistrySettings.DefaultColorOther;
            showSyntaxSample();
        }

        private void btnSyntaxInactiveDefault_Click(object sender, EventArgs e)
        {
            // Inactive source code ----------------------------
            pnlSyntaxInactiveSelect.BackColor = RegistrySettings.DefaultColorInactive;
            showSyntaxSample();
        }

        private void btnSyntaxKeywordSelect_Click(object sender, EventArgs e)
        {
            // SQR language keywords ---------------------------
            colorDialog.Color = pnlSyntaxKeywordSelect.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                pnlSyntaxKeywordSelect.BackColor = colorDialog.Color;
                // The sample is rebuilt only when the user confirms a new color.
                showSyntaxSample();
            }

        }

        private void btnSyntaxVariableSelect_Click(object sender, EventArgs e)
        {
            // Variables ---------------------------------------
            colorDialog.Color = pnlSyntaxVariableSelect.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                pnlSyntaxVariableSelect.BackColor = colorDialog.Color;
                showSyntaxSample();
            }

        }

        private void btnSyntaxConstantSelect_Click(object sender, EventArgs e)
        {
            // Constants ---------------------------------------
            colorDialog.Color = pnlSyntaxConstantSelect.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                pnlSyntaxConstantSelect.BackColor = colorDialog.Color;
                showSyntaxSample();
            }

        }

        private void btnSyntaxCommentSelect_Click(object sender, EventArgs e)
        {
            // Comments ----------------------------------------
            colorDialog.Color = pnlSyntaxCommentSelect.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                pnlSyntaxCommentSelect.BackColor = colorDialog.Color;
                showSyntaxSample();
            }

        }

        private void btnSyntaxOtherSelect_Click(object sender, EventArgs e)
        {
            // Other -------------------------------------------
            colorDialog.Color = pnlSyntaxOtherSelect.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                pnlSyntaxOtherSelect.BackColor = colorDialog.Color;
                showSyntaxSample();
            }

        }

        private void btnSyntaxInactiveSelect_Click(object sender, EventArgs e)
        {
            // Inactive code -----------------------------------
            colorDialog.Color = pnlSyntaxInactiveSelect.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                pnlSyntaxInactiveSelect.BackColor = colorDialog.Color;
                showSyntaxSample();
            }
        }

        private void btnIncludeDefault_Click(object sender, EventArgs e)
        {
            // #Include code line ------------------------------
            pnlIncludeSelect.BackColor = RegistrySettings.DefaultColorIncludeCodeLine;
            // Indicator colors affect only the painted margin, not the RTF text, so invalidating
            // the margin panel is enough to update the preview.
            pnlCodeMargin.Invalidate();
        }

        private void btnLocalDefault_Click(object sender, EventArgs e)
        {
            // Local procedure code line --------------------------
            pnlLocalSelect.BackColor = RegistrySettings.DefaultColorLocalCodeLine;
            pnlCodeMargin.Invalidate();
        }


        private void btnIncludeSelect_Click(object sender, EventArgs e)
        {
            // #Include code line ------------------------------
            colorDialog.Color = pnlIncludeSelect.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                pnlIncludeSelect.BackColor = colorDialog.Color;
                // Invalidate queues a repaint. pnlCodeMargin_Paint then reads the new swatch
                // color.
                pnlCodeMargin.Invalidate();
            }

        }

        private void btnLocalSelect_Click(object sender, EventArgs e)
        {
            // Local procedure code line -----------------------
            colorDialog.Color = pnlLocalSelect.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                pnlLocalSelect.BackColor = colorDialog.Color;
                pnlCodeMargin.Invalidate();
            }
        }

        private void radioIncludeWidth1_Click(object sender, EventArgs e)
        {
            // By the time Click is raised, the radio button is already checked, so the repaint
            // reads the newly chosen width.
            pnlCodeMargin.Invalidate();
        }

        private void radioIncludeWidth2_Click(object sender, EventArgs e)
        {
            pnlCodeMargin.Invalidate();
        }

        private void radioIncludeWidth0_Click(object sender, EventArgs e)
        {
            pnlCodeMargin.Invalidate();
        }

        private void radioLocalWidth1_Click(object sender, EventArgs e)
        {
            pnlCodeMargin.Invalidate();
        }

        private void radioLocalWidth2_Click(object sender, EventArgs e)
        {
            pnlCodeMargin.Invalidate();
        }

        private void radioLocalWidth0_Click(object sender, EventArgs e)
        {
            pnlCodeMargin.Invalidate();
        }

        private void btnGeneralCheckVersion_Click(object sender, EventArgs e)
        {
            string currentVersion;

            // Global.GetCurrentVersion returns the version text to compare, or null.
            currentVersion = Global.GetCurrentVersion();

            if (currentVersion == null)
            {
                lblCurrentVersion.Text = "Unable to connect to web site";

            }
            else
            {
                // A null return is reported as no connection. Any other value is compared as a
                // version with "2.0.6", and only a higher one is reported as newer. The
                // download link is shown only when licensed.
                Version newer;
                // For example, "2.1" parses and is greater, so it is reported as newer. "2.0.6" is
                // equal, so it is reported as current. Text that does not parse as a version also
                // falls through to the current-version message.
                if (Version.TryParse(currentVersion, out newer) && newer > new Version("2.0.6"))
                {
                    lblCurrentVersion.Text = "Version " + currentVersion + " is now available.";
                    if (License.Licensed)
                    {
                        // The download link was hidden by the constructor and stays hidden unless
                        // a newer version is found.
                        lblDownload.Visible = true;
                    }
                }
                else
                {
                    lblCurrentVersion.Text = "This is the current version.";
                }
            }
        }

        private void radCDOptionShortcut_Click(object sender, EventArgs e)
        {
            // All five current-directory buttons share this same refresh of the two value boxes.
            enableDisableValueFields();
        }

        private void radCDOptionSQRW_Click(object sender, EventArgs e)
        {
            enableDisableValueFields();
        }

        private void radCDOptionMainPgm_Click(object sender, EventArgs e)
        {
            enableDisableValueFields();

        }

        private void radCDOptionFolder_Click(object sender, EventArgs e)
        {
            enableDisableValueFields();
        }

        private void radCDOptionEnvVar_Click(object sender, EventArgs e)
        {
            enableDisableValueFields();
        }


        /// <summary>
        /// The box for a deselected option is emptied as well as disabled. Save therefore never
        /// picks up a leftover value, and returning to that option starts with an empty box.
        /// </summary>
        private void enableDisableValueFields()
        {
            if (radCDOptionFolder.Checked)
            {
                txtCDOptionFolderValue.Enabled = true;
            }
            else
            {
                txtCDOptionFolderValue.Text = "";
                txtCDOptionFolderValue.Enabled = false;
            }

            if (radCDOptionEnvVar.Checked)
            {
                txtCDOptionEnvVarValue.Enabled = true;
            }
            else
            {
                txtCDOptionEnvVarValue.Text = "";
                txtCDOptionEnvVarValue.Enabled = false;
            }


        }

        private void frmOptions_Shown(object sender, EventArgs e)
        {

            // Shown is raised after the form is first displayed, so the warning appears over the
            // visible dialog. errorText must not be null. An empty string means there is no
            // message.
            if (_errorText.Length > 0)
            {
                TopMostMessageBox.Show(_errorText, _errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _errorText = string.Empty;
                _errorCaption = string.Empty;
            }

        }


        private void pnlCodeMargin_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // The pens are created on every paint and disposed at the end, because Paint can run
            // many times.
            Pen penGray = new Pen(Color.FromArgb(230, 230, 230));
            Pen penLocal = new Pen(pnlLocalSelect.BackColor);
            Pen penInclude = new Pen(pnlIncludeSelect.BackColor);

            // Determine width of include indicators
            int includeWidth;                 // From user options
            // Widths come from the live radio buttons, not from RegistrySettings, so the sample
            // previews choices that have not been saved yet.
            if (radioIncludeWidth2.Checked)
            {
                includeWidth = 2;
            }
            else if (radioIncludeWidth1.Checked)
            {
                includeWidth = 1;
            }
            else
            {
                includeWidth = 0;
            }

            // Determine width of local indicators
            int localWidth;                 // From user options
            if (radioLocalWidth2.Checked)
            {
                localWidth = 2;
            }
            else if (radioLocalWidth1.Checked)
            {
                localWidth = 1;
            }
            else
            {
                localWidth = 0;
            }

 
            // x = 17 is the rightmost pixel column of the 18-pixel-wide margin panel. The gray
            // divider runs from row 0 to row 130.
            Point p1 = new Point(17, 0);
            Point p2 = new Point(17, 130);

            // Draw a vertical gray line
            g.DrawLine(penGray, p1, p2);

            // Draw LOCAL line, if selected, in custom color
            if (localWidth > 0)
            {
                // The local-procedure line covers rows 36 to 64. Width 2 adds a second line at
                // column 16, just to its left.
                p1 = new Point(17, 36);
                p2 = new Point(17, 64);
                g.DrawLine(penLocal, p1, p2);

                // For width 2, add a parallel line
                if (localWidth == 2)
                    {
                        p1 = new Point(16, 36);
                        p2 = new Point(16, 64);
                        g.DrawLine(penLocal, p1, p2);
                    }
            }

            // Draw INCLUDE lines, if selected, in custom color
            for (int i = 0; i < includeWidth; i++)
            {
                // One line is drawn per unit of width, starting at column 3. For example, width 2
                // draws columns 3 and 4 from row 81 to row 124, and width 0 skips both loops.
                p1 = new Point(3 + i, 81);
                p2 = new Point(3 + i, 124);
                g.DrawLine(penInclude, p1, p2);
            }

            for (int i = 0; i < includeWidth; i++)
            {
                // The second, nested include level starts at column 6 and covers only rows 111 to
                // 124, so it reads as inside the first level.
                p1 = new Point(6 + i, 111);
                p2 = new Point(6 + i, 124);
                g.DrawLine(penInclude, p1, p2);
            }

            // Releases the three pens created at the top of this method.
            penLocal.Dispose();
            penGray.Dispose();
            penInclude.Dispose();
            g = null;

        }



        private void lblDownload_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address from Global.GetDownloadURL to the shell, which opens
            // it in the default handler.
            Process.Start(Global.GetDownloadURL());
        }

        private void radioTempFolderSpecified_Click(object sender, EventArgs e)
        {
            // The folder is checked immediately so the box color and the test button reflect the
            // current text.
            txtTempFolder.Enabled = true;
            checkTempFolder();

        }

        private void radioTempFolderWindows_Click(object sender, EventArgs e)
        {
            // The standard folder needs no check, so the test is always allowed and old results
            // are cleared. Typed text stays in the box, but Save ignores it while this option is
            // selected.
            txtTempFolder.Enabled = false;
            btnRunSQRTest.Enabled = true;
            lbl13_Results.Text = string.Empty;
            lbl13_Error.Text = string.Empty;
        }

        private void checkTempFolder()
        {
            // An empty, trimmed entry is treated as acceptable: the box turns white and the test
            // stays available.
            string folder = txtTempFolder.Text.Trim();

            if (folder.Length == 0)
            {
                txtTempFolder.BackColor = Color.White;
                btnRunSQRTest.Enabled = true;
                return;
            }

            // Removes one trailing backslash before the existence check. For example, "C:\Temp\"
            // becomes "C:\Temp".
            if (folder.EndsWith("\\"))
            {
                folder = folder.Substring(0, folder.Length - 1);
            }

            // The DirectoryInfo constructor throws on malformed paths. The empty catch sends those
            // paths to the same yellow, test-disabled result as a missing folder.
            try
            {
                DirectoryInfo folderInfo = new DirectoryInfo(folder);
                if (folderInfo.Exists)
                {
                    txtTempFolder.BackColor = Color.White;
                    btnRunSQRTest.Enabled = true;
                    return;
                }
            }
            catch { }

            // Reached only when the folder does not exist or the path could not be parsed.
            txtTempFolder.BackColor = Color.Yellow;
            btnRunSQRTest.Enabled = false;

        }

        private void txtTempFolder_Leave(object sender, EventArgs e)
        {

        }

        private void txtTempFolder_TextChanged(object sender, EventArgs e)
        {
            // Any edit makes earlier test results stale, so they are cleared before the new text
            // is checked.
            lbl13_Results.Text = string.Empty;
            lbl13_Error.Text = string.Empty;

            checkTempFolder();

           // This also runs while the constructor loads the stored folder, which is why the
           // constructor resets the flag afterwards.
           _parseRelatedChangesMade = true;


        }

        private void btnRunSQRTest_Click(object sender, EventArgs e)
        {
            string tempFolder = RegistrySettings.TempFolder;            

            // The test runs against the folder as currently entered (trimmed), or "" for the
            // standard folder. The value read first is put back at the end, so running the test does
            // not change the setting on its own. Only Save does that.
            RegistrySettings.TempFolder = (radioTempFolderSpecified.Checked == true ? txtTempFolder.Text.Trim() : "");

            lbl13_Results.Text = string.Empty;
            lbl13_Error.Text = string.Empty;

            // Only the communication-file test is enabled. Database connectivity is skipped, so
            // the result depends on the temp folder alone. The value RunTest returns decides which
            // message the result label shows.
            SQRExecTest test = new SQRExecTest(_frmMain);
            test.TestCommunicationFiles = true;
            test.TestDatabaseConnectivity = false;
            if (test.RunTest(lblResultsHidden, lbl13_Error))
            {
                lbl13_Results.Text = "Success";
            }
            else
            {
                lbl13_Results.Text = "Test failed. Please check your entry and try again.";
            }

            // Restores the value saved first. This only happens when RunTest returns.
            RegistrySettings.TempFolder = tempFolder;
            
        }

        private void radioTempFolderWindows_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between the two folder options raises CheckedChanged on both buttons, one
            // unchecking and one checking. Either one is enough to set the flag.
            _parseRelatedChangesMade = true;
        }

        private void radioTempFolderSpecified_CheckedChanged(object sender, EventArgs e)
        {
            _parseRelatedChangesMade = true;
        }

        /// <summary>
        /// Every handler from here down only sets the parse flag. These are the options whose
        /// change may require the caller to re-parse the program.
        /// </summary>
        private void chkCodeAlertsMain_CheckedChanged(object sender, EventArgs e)
        {
            _parseRelatedChangesMade = true;
        }

        private void chkCodeAlertsIncludes_CheckedChanged(object sender, EventArgs e)
        {
            _parseRelatedChangesMade = true;
        }

        private void chkCompatibilityOption1_CheckedChanged(object sender, EventArgs e)
        {
            _parseRelatedChangesMade = true;
        }

        private void chkCompatibilityOption2_CheckedChanged(object sender, EventArgs e)
        {
            _parseRelatedChangesMade = true;
        }

        private void chkCompatibilityOption3_CheckedChanged(object sender, EventArgs e)
        {
            _parseRelatedChangesMade = true;
        }

        /// <summary>
        /// The scan-time message checkbox is treated as parse-related, unlike the run-time warning
        /// checkboxes, which have no handler.
        /// </summary>
        private void chkWarningDebugOff_CheckedChanged(object sender, EventArgs e)
        {
            _parseRelatedChangesMade = true;
        }

        private void chkSQLErrorTrap_CheckedChanged(object sender, EventArgs e)
        {
            _parseRelatedChangesMade = true;
        }

        /// <summary>
        /// Fires on every keystroke, so any edit to the startup code, even one that is later
        /// undone, marks the session as needing a re-parse.
        /// </summary>
        private void txtSQRStartupCode_TextChanged(object sender, EventArgs e)
        {
            _parseRelatedChangesMade = true;
        }
    }
}
