/*
 * Runs the debugger's Find dialog over the code box it is given. The constructor copies the
 * remembered search texts into the combo box and then hands that combo's item list back to Global.
 * SetSourceLineCollection must be called before the first Find Next, because Find Next reads the
 * line list and the last-hit position that this call resets.
 */
using System;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// The Find dialog of the debugger: searches the expanded source shown in the code box, ignoring
    /// case, and selects each hit there. Each Find Next goes on from the last hit and starts again
    /// at the top after the last line. The texts searched for are kept in Global.SearchDialogItems,
    /// so the next debug session's dialog offers them again. Closing the window only hides it.
    /// </summary>
    public class frmSearch : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.ComboBox cboSearch;
        private System.Windows.Forms.Button btnFindNext;
        private ExtendedButton btnClose;
        private ctlCodeBox _codeBox;
        private SourceLineCollection _sourceLines;
        /// <summary>
        /// The position of the last hit, as a line index and a 0-based column, where the next
        /// search goes on from.
        /// </summary>
        private int _lastLine;
        private int _lastColumn;

        public frmSearch(ctlCodeBox codeBox)
        {
            this._codeBox = codeBox;
            InitializeComponent();

            if (Global.SearchDialogItems != null)
            {
                foreach (object item in Global.SearchDialogItems)
                {
                    this.cboSearch.Items.Add(item);
                }
            }
            // Global now refers to this combo's Items collection, so texts added here are there
            // for the next dialog's constructor to copy.
            Global.SearchDialogItems = this.cboSearch.Items;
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
            this.lblFind = new System.Windows.Forms.Label();
            this.cboSearch = new System.Windows.Forms.ComboBox();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.btnClose = new ExtendedButton();
            this.SuspendLayout();
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(10, 15);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(56, 13);
            this.lblFind.TabIndex = 0;
            this.lblFind.Text = "Find what:";
            // 
            // cboSearch
            // 
            this.cboSearch.Location = new System.Drawing.Point(72, 12);
            this.cboSearch.Name = "cboSearch";
            this.cboSearch.Size = new System.Drawing.Size(220, 21);
            this.cboSearch.TabIndex = 1;
            // 
            // btnFindNext
            // 
            this.btnFindNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFindNext.Location = new System.Drawing.Point(302, 10);
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.Size = new System.Drawing.Size(75, 23);
            this.btnFindNext.TabIndex = 2;
            this.btnFindNext.Text = "Find Next";
            this.btnFindNext.UseVisualStyleBackColor = true;
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(302, 39);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSearch
            // 
            this.AcceptButton = this.btnFindNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(220)))), ((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(255)))));
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(389, 72);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnFindNext);
            this.Controls.Add(this.cboSearch);
            this.Controls.Add(this.lblFind);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearch_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The lines to search; the next search starts at the top.
        /// </summary>
        public void SetSourceLineCollection(SourceLineCollection sourceLines)
        {
            this._sourceLines = sourceLines;
            this._lastLine = 0;
            this._lastColumn = -1;
        }

        private void btnFindNext_Click(object sender, System.EventArgs e)
        {
            string text = this.cboSearch.Text;
            if (text.Length == 0)
            {
                return;
            }

            // The newest text heads the history.
            this.cboSearch.Items.Remove(text);
            this.cboSearch.Items.Insert(0, text);
            this.cboSearch.Text = text;

            // From just after the last hit to the end, then from the top back to the last hit's
            // line, so a hit found before is found again once the rest is done.
            int lineCount = this._sourceLines.Count;
            int startColumn = this._lastColumn + 1;
            for (int n = 0; n <= lineCount; n++)
            {
                int lineNo = (this._lastLine + n) % lineCount;
                string lineText = this._sourceLines[lineNo].Text;
                int fromColumn = (n == 0) ? startColumn : 0;
                // IndexOf throws when the start index is past the string's end, so a start column
                // beyond the line counts as no hit.
                int column = (fromColumn <= lineText.Length)
                    ? lineText.IndexOf(text, fromColumn, StringComparison.OrdinalIgnoreCase)
                    : -1;
                if (column >= 0)
                {
                    this._lastLine = lineNo;
                    this._lastColumn = column;
                    this._codeBox.SelectText(lineNo, column, text.Length);
                    return;
                }
            }

            MessageBox.Show(this, "The text \"" + text + "\" was not found.", "Find",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        private void frmSearch_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Don't close, just hide it.
            this.Hide();
            // Cancelling keeps the form, its history and its last-hit position alive, so showing
            // it again resumes where it left off.
            e.Cancel = true;
        }
    }
}
