using System;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// The Configuration Panel: the main window, which holds the run settings.
    /// </summary>
    public class frmMain : System.Windows.Forms.Form
    {
        public RadioButton radRunDebug = new RadioButton();
        public RadioButton radRunNoDebug = new RadioButton();

        public string txtProgram_Text { get { throw new NotImplementedException(); } }
        public string txtIncludes_Text { get { throw new NotImplementedException(); } }
        public string txtInclude1_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtInclude2_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtInclude3_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtInclude4_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtLogFile_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtLisFolder_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtZIF_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtSQRFolder_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtFlags_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtParms_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtDatabaseName_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtUserID_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string txtPassword_Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public object cboDatabaseType_SelectedItem { get { throw new NotImplementedException(); } }
        public int cboDatabaseType_SelectedIndex { get { throw new NotImplementedException(); } }
        public bool chkNTAuthentication_Checked { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public bool chkLaunchViewer_Checked { get { throw new NotImplementedException(); } }
        public string RunType { get { throw new NotImplementedException(); } }
        public string ExeName { get { throw new NotImplementedException(); } }
        public string[] FixedPitchFonts { get { throw new NotImplementedException(); } }

        public bool GetExeName() { throw new NotImplementedException(); }
        public void Unquote(TextBox box) { throw new NotImplementedException(); }
        public void SetDirty(bool dirty) { throw new NotImplementedException(); }
        public void SetDatabaseType(string databaseType) { throw new NotImplementedException(); }
        public void SetBackgroundColor() { throw new NotImplementedException(); }
        public void ReShow() { throw new NotImplementedException(); }
    }
}
