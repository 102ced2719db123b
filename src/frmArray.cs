using System;
using System.Collections;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// The array viewer: shows the values of every field of an SQR array. DisplayArray asks SQR for
    /// a dump of each field with an 'A' command; the cells come back one by one through
    /// DisplayArrayCell. SQR sends only the cells that hold a value, so an element row is added
    /// when a value for it (or for a later element) arrives, and an array without values stays
    /// empty. Closing the window only hides it.
    /// </summary>
    public class frmArray : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvArray;
        private ExtendedButton btnClose;
        private frmDebug _frmDebug;
        private SQRArray _sqrArray;
        /// <summary>
        /// The grid column of each field's occurrence 0, keyed by "row/col" of the field.
        /// </summary>
        private Hashtable _fieldColumns;

        public frmArray(frmDebug frmDebug)
        {
            this._frmDebug = frmDebug;
            InitializeComponent();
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
            this.dgvArray = new System.Windows.Forms.DataGridView();
            this.btnClose = new ExtendedButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvArray)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvArray
            // 
            this.dgvArray.AllowUserToAddRows = false;
            this.dgvArray.AllowUserToDeleteRows = false;
            this.dgvArray.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvArray.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvArray.Location = new System.Drawing.Point(0, 0);
            this.dgvArray.Name = "dgvArray";
            this.dgvArray.ReadOnly = true;
            this.dgvArray.RowHeadersVisible = false;
            this.dgvArray.Size = new System.Drawing.Size(464, 255);
            this.dgvArray.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(377, 261);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmArray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(220)))), ((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(255)))));
            this.ClientSize = new System.Drawing.Size(464, 290);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvArray);
            this.MinimumSize = new System.Drawing.Size(220, 120);
            this.Name = "frmArray";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Array";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmArray_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvArray)).EndInit();
            this.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        private void frmArray_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Don't close, just hide it.
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Lays out a column for each field, or for each occurrence of a field with OCCURS, and asks
        /// SQR for every field's values: an 'A' command with the field's row and column, the
        /// highest element index as Sub1 and the highest occurrence index as Sub2. SQR reads all
        /// fields of the array at the same occurrence (debugproc_Load), so only the occurrences
        /// that every field has are asked for and shown. The callers pass 0 for n, and the grid
        /// always starts at element 0.
        /// </summary>
        public void DisplayArray(TargetProgram targetProgram, Variable variable, int n)
        {
            this._sqrArray = targetProgram.GetArray(variable);
            this._fieldColumns = new Hashtable();

            int occurrences = int.MaxValue;
            foreach (SQRArrayField field in this._sqrArray.Fields)
            {
                occurrences = Math.Min(occurrences, (field.Occurs > 0) ? field.Occurs : 1);
            }

            this.Text = variable.Name;
            this.dgvArray.Rows.Clear();
            this.dgvArray.Columns.Clear();
            this.dgvArray.Columns.Add("element", "Element");

            foreach (SQRArrayField field in this._sqrArray.Fields)
            {
                this._fieldColumns[field.ArrayRow.ToString() + "/" + field.ArrayCol.ToString()] = this.dgvArray.Columns.Count;
                if (field.Occurs > 0)
                {
                    for (int occurrence = 0; occurrence < occurrences; occurrence++)
                    {
                        this.dgvArray.Columns.Add(field.Name + occurrence.ToString(), field.Name + "(" + occurrence.ToString() + ")");
                    }
                }
                else
                {
                    this.dgvArray.Columns.Add(field.Name, field.Name);
                }
            }

            this.Show();
            this.BringToFront();

            foreach (SQRArrayField field in this._sqrArray.Fields)
            {
                OutgoingMessage msg = new OutgoingMessage();
                msg.Tag = 'A';
                msg.Modifier = ' ';
                msg.VarSpec.Row = field.ArrayRow;
                msg.VarSpec.Col = field.ArrayCol;
                msg.VarSpec.Sub1 = this._sqrArray.Size - 1;
                msg.VarSpec.Sub2 = occurrences - 1;
                this._frmDebug.SendMessageToSQR(msg.ToString(), false);
            }
        }

        /// <summary>
        /// Puts one value that SQR sent into its cell. The end-of-field entry (subscripts
        /// 99999999) and cells of fields not shown are passed over.
        /// </summary>
        public void DisplayArrayCell(IncomingMessage msg)
        {
            if (this._fieldColumns == null || msg.VarSpec.Sub1 == 99999999)
            {
                return;
            }

            object column = this._fieldColumns[msg.VarSpec.Row.ToString() + "/" + msg.VarSpec.Col.ToString()];
            if (column == null)
            {
                return;
            }

            while (this.dgvArray.Rows.Count <= msg.VarSpec.Sub1)
            {
                int rowIndex = this.dgvArray.Rows.Add();
                this.dgvArray.Rows[rowIndex].Cells[0].Value = rowIndex;
            }
            this.dgvArray.Rows[msg.VarSpec.Sub1].Cells[(int)column + msg.VarSpec.Sub2].Value = msg.Value;
        }
    }
}
