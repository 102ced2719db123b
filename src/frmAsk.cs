/*
 * Dialog whose two buttons close it with DialogResult OK or Cancel, also bound to Enter and
 * Escape. txtValue starts at y = 37, overlapping lblPrompt2 at y = 40.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// Asks for the value of an ASK substitution variable when no input parameter gives it. The
    /// caller sets the prompts and lays out the box and buttons after lblPrompt2.
    /// </summary>
    public class frmAsk : System.Windows.Forms.Form
    {
        public Label lblPrompt1;
        public Label lblPrompt2;
        public TextBox txtValue;
        public Button btnOK;
        public Button btnCancel;

        public frmAsk()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblPrompt1 = new Label();
            this.lblPrompt2 = new Label();
            this.txtValue = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblPrompt1.AutoSize = true;
            this.lblPrompt1.Location = new Point(10, 12);
            this.lblPrompt1.Name = "lblPrompt1";

            this.lblPrompt2.AutoSize = true;
            this.lblPrompt2.Location = new Point(10, 40);
            this.lblPrompt2.Name = "lblPrompt2";

            this.txtValue.Location = new Point(10, 37);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(200, 20);
            this.txtValue.TabIndex = 0;

            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(60, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(70, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(140, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(70, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(230, 105);
            this.Controls.Add(this.lblPrompt1);
            this.Controls.Add(this.lblPrompt2);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAsk";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ASK";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
