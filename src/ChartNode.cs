using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// One procedure box of the structure chart. It adds itself to the chart form and sizes itself
    /// to its text at once; its row comes from its level. Procedures from #INCLUDE files are shown
    /// in italics. A box can be dragged: it moves with the mouse and has the form repaint, so the
    /// form colours the boxes that call it and that it calls.
    /// </summary>
    public class ChartNode : Label
    {
        /// <summary>
        /// The distance from the top of one level's row to the top of the next.
        /// </summary>
        private const int LEVEL_HEIGHT = 60;

        private int _level;
        private bool _isDragging;
        private Point _dragStart;
        private frmStructureChart _parentForm;

        public ChartNode(string text, int level, int left, frmStructureChart parentForm, bool isInIncludeFile)
        {
            this._level = level;
            this._parentForm = parentForm;

            this.Text = text;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BackColor = Color.LightYellow;
            this.TextAlign = ContentAlignment.MiddleCenter;
            if (isInIncludeFile)
            {
                this.Font = new Font(this.Font, FontStyle.Italic);
            }

            Size textSize = TextRenderer.MeasureText(text, this.Font);
            this.Size = new Size(textSize.Width + 12, textSize.Height + 8);
            this.Left = left;
            this.Top = frmStructureChart.MARGIN + level * LEVEL_HEIGHT;

            this.MouseDown += new MouseEventHandler(this.ChartNode_MouseDown);
            this.MouseMove += new MouseEventHandler(this.ChartNode_MouseMove);
            this.MouseUp += new MouseEventHandler(this.ChartNode_MouseUp);

            parentForm.Controls.Add(this);
        }

        /// <summary>
        /// The call level: 0 for BEGIN-PROGRAM or BEGIN-REPORT, 1 for what it calls, and so on.
        /// </summary>
        public int Level { get { return this._level; } }

        public int CenterLine { get { return this.Left + this.Width / 2; } }

        public bool IsDragging { get { return this._isDragging; } }

        public Point TopCenterPoint { get { return new Point(this.CenterLine, this.Top); } }

        public Point BottomCenterPoint { get { return new Point(this.CenterLine, this.Bottom); } }

        private void ChartNode_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this._isDragging = true;
                this._dragStart = e.Location;
                this.BringToFront();
                this._parentForm.Invalidate();
            }
        }

        private void ChartNode_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._isDragging)
            {
                this.Left += e.X - this._dragStart.X;
                this.Top += e.Y - this._dragStart.Y;
                this._parentForm.Invalidate();
            }
        }

        private void ChartNode_MouseUp(object sender, MouseEventArgs e)
        {
            if (this._isDragging)
            {
                this._isDragging = false;
                this._parentForm.Invalidate();
            }
        }
    }
}
