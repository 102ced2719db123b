using System;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// A window that holds a debugger pane while it is detached. DebugPane moves the pane's group
    /// box into it; closing the window has DebugPane put the pane back.
    /// </summary>
    public class frmDetachedPane : Form
    {
        private DebugPane _debugPane;

        public frmDetachedPane(DebugPane debugPane, string title)
        {
            this._debugPane = debugPane;
            InitializeComponent();
            this.Text = title;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmDetachedPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = RegistrySettings.BackgroundColor;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmDetachedPane";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDetachedPane_FormClosing);
            this.ResumeLayout(false);
        }

        private void frmDetachedPane_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The pane goes back before the window disposes of its controls.
            this._debugPane.ClosingDetachedForm();
        }
    }
}
