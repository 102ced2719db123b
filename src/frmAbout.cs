using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// The About box: version, copyright and licence.
    /// </summary>
    public class frmAbout : System.Windows.Forms.Form
    {
        private Label lblVersion;
        private Label lblCopyright;
        private Label lblLicense1;
        private Label lblLicense2;
        private Label lblLicenses;
        private Button btnOK;

        public frmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each label i sits at y = 12 + 22·i. The fifth label (i = 4) is at y = 100, just above
        /// the OK button at y = 128.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVersion = new Label();
            this.lblCopyright = new Label();
            this.lblLicense1 = new Label();
            this.lblLicense2 = new Label();
            this.lblLicenses = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();

            Label[] labels = { lblVersion, lblCopyright, lblLicense1, lblLicense2, lblLicenses };
            string[] names = { "lblVersion", "lblCopyright", "lblLicense1", "lblLicense2", "lblLicenses" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(12, 12 + 22 * i);
                labels[i].Name = names[i];
                this.Controls.Add(labels[i]);
            }

            this.btnOK.Location = new Point(232, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(this.btnOK);

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.BackColor = RegistrySettings.BackgroundColor;
            this.ClientSize = new Size(320, 163);
            // The form widens to show the longest text whole.
            this.AutoSize = true;
            this.Padding = new Padding(0, 0, 12, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
            this.Load += new EventHandler(this.frmAbout_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            lblVersion.Text = "Version " + Global.VERSION;
            lblCopyright.Text = Global.Copyright + " All Rights Reserved";
            lblLicense1.Text = License.FormText1;
            lblLicense2.Text = License.FormText2;
            lblLicenses.Text = License.NumberOfLicensesText;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
