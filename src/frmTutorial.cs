/*
 * Works on the frmMain passed to its constructor: points that form's program field at tutorial.sqr
 * beside Global.AppPath and checks its run-and-debug option. It then puts the same path into the
 * label, so the message matches what was set. Close, which is also the accept button, is the
 * form's only control.
 */
using System;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// Opened by the wizard's last step, "Run Tutorial": sets the Configuration Panel up to debug
    /// the tutorial program that ships with the debugger (tutorial.sqr in the application folder)
    /// and tells the user how to start. The tutorial help opens when the debug session starts.
    /// </summary>
    public class frmTutorial : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTutorial;
        private ExtendedButton btnClose;

        public frmTutorial(frmMain frmMain)
        {
            // This must run first, because lblTutorial is null until it does and the text
            // assignment below would throw.
            InitializeComponent();

            string program = Global.AppPath + "\\tutorial.sqr";
            frmMain.txtProgram_Text = program;
            frmMain.radRunDebug.Checked = true;

            this.lblTutorial.Text = "The Configuration Panel is set up to debug the tutorial program:\n\n"
                + program + "\n\n"
                + "Click Run on the Configuration Panel to start the debugger. Then click Step (F8) to run "
                + "the program one statement at a time, and watch the values of $message and #counter.";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTutorial = new System.Windows.Forms.Label();
            this.btnClose = new ExtendedButton();
            this.SuspendLayout();
            // 
            // lblTutorial
            // 
            this.lblTutorial.Location = new System.Drawing.Point(12, 12);
            this.lblTutorial.Name = "lblTutorial";
            this.lblTutorial.Size = new System.Drawing.Size(400, 130);
            this.lblTutorial.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(337, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmTutorial
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(424, 185);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTutorial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTutorial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tutorial";
            this.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
