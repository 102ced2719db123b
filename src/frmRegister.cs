/*
 * A fixed-size dialog whose OK button, also triggered by Enter, passes the text box contents to
 * License.SetLicenseKey and closes only when that call returns true. Cancel, also triggered by
 * Escape, closes the form regardless.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// Takes a licence key and hands it to License.SetLicenseKey, which tells the user whether it
    /// is valid. The form closes when the key is accepted, which a blank key also is.
    /// </summary>
    public class frmRegister : System.Windows.Forms.Form
    {
        protected Label lblPrompt;
        private TextBox txtLicenseKey;
        private Button btnOK;
        private Button btnCancel;

        public frmRegister()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.txtLicenseKey = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new Point(12, 12);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Text = "Paste your license key:";

            this.txtLicenseKey.Location = new Point(12, 32);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new Size(436, 20);
            this.txtLicenseKey.TabIndex = 0;

            this.btnOK.Location = new Point(292, 64);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.Location = new Point(373, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.BackColor = RegistrySettings.BackgroundColor;
            this.ClientSize = new Size(460, 99);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Register";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A false return leaves the form open with the typed key still in place, so the user
            // can correct it and try again.
            if (License.SetLicenseKey(txtLicenseKey.Text))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Register... from the menus shows this form modeless, where DialogResult closes nothing.
            this.Close();
        }
    }
}
