using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// The code view of the debugger: an ExtendedRichTextBox with a margin for breakpoints, the
    /// current-line arrow and the include/LOCAL bars. Line numbers are view lines, the indexes of
    /// TargetProgram.SourceLines; the text box has no word wrap, so each is one line of the box.
    /// Everything it sends goes back through the references given to SetContents.
    /// </summary>
    public class ctlCodeBox : UserControl
    {
        // The margin is 18 pixels wide: include bars at x = 3 * level, the LOCAL bar at x = 17,
        // as the sample in Options draws them.
        private const int MARGIN_WIDTH = 18;

        private Panel pnlMargin;
        private ExtendedRichTextBox rtbCode;

        private frmDebug _frmDebug;
        private TargetProgram _targetProgram;
        private SQRRuntimeEnvironment _runtime;
        private frmArray _frmArray;
        private VariablePopupManager _variablePopupManager;

        private string _fontName;
        private int _fontSize;
        private int _lineCount;
        private int _arrowLineNo = -1;
        private int _highlightLineNo = -1;
        private bool _continueAutoStep;
        private bool _ignoreFirstClick;

        public ctlCodeBox()
        {
            InitializeComponent();
            rtbCode.SetParent(this);
        }

        private void InitializeComponent()
        {
            this.pnlMargin = new System.Windows.Forms.Panel();
            this.rtbCode = new SQRDebug.ExtendedRichTextBox();
            this.SuspendLayout();
            // 
            // pnlMargin
            // 
            this.pnlMargin.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            this.pnlMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMargin.Location = new System.Drawing.Point(0, 0);
            this.pnlMargin.Name = "pnlMargin";
            this.pnlMargin.Size = new System.Drawing.Size(MARGIN_WIDTH, 150);
            this.pnlMargin.TabIndex = 1;
            this.pnlMargin.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMargin_Paint);
            // 
            // rtbCode
            // 
            this.rtbCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbCode.DetectUrls = false;
            this.rtbCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCode.HideSelection = false;
            this.rtbCode.Location = new System.Drawing.Point(MARGIN_WIDTH, 0);
            this.rtbCode.Name = "rtbCode";
            this.rtbCode.ReadOnly = true;
            this.rtbCode.BackColor = System.Drawing.Color.White;
            this.rtbCode.Size = new System.Drawing.Size(132, 150);
            this.rtbCode.TabIndex = 0;
            this.rtbCode.WordWrap = false;
            this.rtbCode.VScroll += new System.EventHandler(this.rtbCode_Scrolled);
            this.rtbCode.Resize += new System.EventHandler(this.rtbCode_Scrolled);
            this.rtbCode.MouseEnter += new System.EventHandler(this.rtbCode_MouseEnter);
            this.rtbCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtbCode_MouseDown);
            this.rtbCode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rtbCode_MouseUp);
            // 
            // ctlCodeBox
            // 
            this.Controls.Add(this.rtbCode);
            this.Controls.Add(this.pnlMargin);
            this.Name = "ctlCodeBox";
            this.Size = new System.Drawing.Size(150, 150);
            this.ResumeLayout(false);
        }

        #region public methods

        /// <summary>
        /// While a frmVariable dialog is open, the click that only brings the debugger back to
        /// the front must not open a value popup.
        /// </summary>
        public bool IgnoreFirstClick
        {
            set { _ignoreFirstClick = value; }
        }

        /// <summary>
        /// The number of whole lines in one screen of the code, for a wheel set to scroll a screen
        /// per notch.
        /// </summary>
        public int ScrollLargeChange()
        {
            int lines = rtbCode.ClientSize.Height / lineHeight();
            return lines > 0 ? lines : 1;
        }

        /// <summary>
        /// Keeps the code font; SetContents, which always follows, writes it into the RTF.
        /// </summary>
        public void SetFont(string fontName, int fontSize)
        {
            _fontName = fontName;
            _fontSize = fontSize;
            rtbCode.Font = new Font(fontName, fontSize);
        }

        /// <summary>
        /// Keeps the references the code box calls back through, and loads the coloured source:
        /// the RTF of every source line under a header with the code font and the Options
        /// colours (\cf0 to \cf5: other, keyword, variable, constant, comment, inactive).
        /// </summary>
        public void SetContents(frmDebug frmDebug, TargetProgram targetProgram, SQRRuntimeEnvironment runtime, frmArray frmArray, VariablePopupManager variablePopupManager)
        {
            _frmDebug = frmDebug;
            _targetProgram = targetProgram;
            _runtime = runtime;
            _frmArray = frmArray;
            _variablePopupManager = variablePopupManager;

            SourceLineCollection sourceLines = _targetProgram.SourceLines;
            StringBuilder rtf = new StringBuilder(sourceLines.Count * 100 + 500);
            rtf.Append("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fnil\\fcharset0 " + _fontName + ";}}\n");
            rtf.Append("{\\colortbl " +
                rtfColor(RegistrySettings.ColorOther) +
                rtfColor(RegistrySettings.ColorKeyword) +
                rtfColor(RegistrySettings.ColorVariable) +
                rtfColor(RegistrySettings.ColorConstant) +
                rtfColor(RegistrySettings.ColorComment) +
                rtfColor(RegistrySettings.ColorInactive) + "}\n");
            rtf.Append("\\viewkind4\\uc1\\pard\\lang1033\\f0\\fs" + (_fontSize * 2).ToString() + " ");
            for (int i = 0; i < sourceLines.Count; i++)
            {
                rtf.Append(sourceLines[i].RTF);
            }
            rtf.Append("}");
            _lineCount = sourceLines.Count;

            // A font change reloads the text; the view stays where it was.
            Point scrollPos = rtbCode.GetRTBScrollPos();
            rtbCode.BeginChange();
            rtbCode.Rtf = rtf.ToString();
            rtbCode.SetRTBScrollPos(scrollPos.X, scrollPos.Y);
            rtbCode.EndChange();
            rtbCode.Invalidate();
            if (_arrowLineNo >= 0)
            {
                MoveArrowTo(_arrowLineNo);
            }
            pnlMargin.Invalidate();
        }

        /// <summary>
        /// Puts the current-line arrow on the line, with the caret, and scrolls it into view.
        /// </summary>
        public void MoveArrowTo(int lineNo)
        {
            _arrowLineNo = lineNo;
            if (lineNo >= 0 && lineNo < _lineCount)
            {
                rtbCode.Select(rtbCode.GetFirstCharIndexFromLine(lineNo), 0);
                rtbCode.ScrollToCaret();
            }
            pnlMargin.Invalidate();
        }

        /// <summary>
        /// SQR is running or has ended: no line is current.
        /// </summary>
        public void RemoveArrow()
        {
            _arrowLineNo = -1;
            pnlMargin.Invalidate();
        }

        /// <summary>
        /// Auto-step: once the margin has drawn the arrow at its new line, the debugger's timer
        /// is started for the next step.
        /// </summary>
        public void SetContinueAutoStep()
        {
            _continueAutoStep = true;
            pnlMargin.Invalidate();
        }

        /// <summary>
        /// Selects the line, scrolls it into view and marks it in the margin. A line outside the
        /// program, such as -1, only removes the mark.
        /// </summary>
        public void HighlightCodeLine(int lineNo)
        {
            if (lineNo < 0 || lineNo >= _lineCount)
            {
                _highlightLineNo = -1;
            }
            else
            {
                _highlightLineNo = lineNo;
                SelectText(lineNo, 0, _targetProgram.SourceLines[lineNo].Text.Length);
            }
            pnlMargin.Invalidate();
        }

        /// <summary>
        /// Selects length characters from the column of the line and scrolls them into view.
        /// </summary>
        public void SelectText(int lineNo, int column, int length)
        {
            int start = rtbCode.GetFirstCharIndexFromLine(lineNo) + column;
            rtbCode.Select(start, 0);
            rtbCode.ScrollToCaret();
            rtbCode.Select(start, length);
        }

        /// <summary>
        /// Sets or clears the breakpoint on the caret's line and sends SQR the whole list. A line
        /// that can't be trapped gets none.
        /// </summary>
        public void ToggleBreakpointOnCurrentLine()
        {
            if (_targetProgram == null)
            {
                return;
            }
            int lineNo = rtbCode.GetLineFromCharIndex(rtbCode.SelectionStart);
            if (_runtime.Breakpoints.Toggle(lineNo, _targetProgram.SourceLines))
            {
                OutgoingMessage msg = new OutgoingMessage();
                msg.Tag = 'B';
                msg.Modifier = 'L';
                msg.Value = _runtime.Breakpoints.List();
                _frmDebug.SendMessageToSQR(msg.ToString(), false);
                RefreshMargin();
            }
        }

        public void RefreshMargin()
        {
            pnlMargin.Invalidate();
        }

        public bool IsFocused()
        {
            return rtbCode.Focused || this.Focused;
        }

        public void Copy()
        {
            rtbCode.Copy();
        }

        /// <summary>
        /// Writes the expanded source, one line for each line of the view, in the program's
        /// encoding. A file that can't be written throws.
        /// </summary>
        public void SaveCodeAsFile(string fileName)
        {
            using (StreamWriter sw = new StreamWriter(fileName, false, _targetProgram.EncodingUsed))
            {
                for (int i = 0; i < _targetProgram.SourceLines.Count; i++)
                {
                    sw.WriteLine(_targetProgram.SourceLines[i].Text);
                }
            }
        }

        #endregion

        #region private methods

        private static string rtfColor(Color color)
        {
            return "\\red" + color.R.ToString() + "\\green" + color.G.ToString() + "\\blue" + color.B.ToString() + ";";
        }

        /// <summary>
        /// The height of one line of code in pixels, from the positions of the first two lines.
        /// </summary>
        private int lineHeight()
        {
            if (_lineCount > 1)
            {
                int height = rtbCode.GetPositionFromCharIndex(rtbCode.GetFirstCharIndexFromLine(1)).Y - rtbCode.GetPositionFromCharIndex(0).Y;
                if (height > 0)
                {
                    return height;
                }
            }
            return rtbCode.Font.Height;
        }

        private void pnlMargin_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen penGray = new Pen(Color.FromArgb(230, 230, 230));
            g.DrawLine(penGray, MARGIN_WIDTH - 1, 0, MARGIN_WIDTH - 1, pnlMargin.Height);
            penGray.Dispose();

            if (_targetProgram != null)
            {
                paintLines(g);
            }

            // Auto-step goes on only once the arrow can be seen at its new line.
            if (_continueAutoStep)
            {
                _continueAutoStep = false;
                _frmDebug.StartAutoStepTimer();
            }
        }

        private void paintLines(Graphics g)
        {
            SourceLineCollection sourceLines = _targetProgram.SourceLines;
            int lineCount = _lineCount;
            if (lineCount == 0)
            {
                return;
            }
            int height = lineHeight();
            int includeWidth = RegistrySettings.IncludeCodeLineWidth;
            int localWidth = RegistrySettings.LocalCodeLineWidth;
            Pen penLocal = new Pen(RegistrySettings.ColorLocalCodeLine);
            Pen penInclude = new Pen(RegistrySettings.ColorIncludeCodeLine);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int firstLine = rtbCode.GetLineFromCharIndex(rtbCode.GetCharIndexFromPosition(new Point(1, 1)));
            for (int lineNo = Math.Max(firstLine - 1, 0); lineNo < lineCount; lineNo++)
            {
                int top = rtbCode.GetPositionFromCharIndex(rtbCode.GetFirstCharIndexFromLine(lineNo)).Y;
                if (top > pnlMargin.Height)
                {
                    break;
                }
                int bottom = top + height - 1;
                SourceLine sl = sourceLines[lineNo];

                if (sl.InLocalProcedure)
                {
                    for (int i = 0; i < localWidth; i++)
                    {
                        g.DrawLine(penLocal, MARGIN_WIDTH - 1 - i, top, MARGIN_WIDTH - 1 - i, bottom);
                    }
                }
                for (int level = 1; level <= sl.IncludeLevel; level++)
                {
                    for (int i = 0; i < includeWidth; i++)
                    {
                        g.DrawLine(penInclude, 3 * level + i, top, 3 * level + i, bottom);
                    }
                }

                int size = Math.Min(height - 2, 11);
                int y = top + (height - size) / 2;
                if (_runtime.Breakpoints.IsSet(lineNo))
                {
                    g.FillEllipse(Brushes.Firebrick, 3, y, size, size);
                }
                if (lineNo == _highlightLineNo)
                {
                    g.FillRectangle(Brushes.RoyalBlue, 1, y + size / 4, 3, size - size / 2);
                }
                if (lineNo == _arrowLineNo)
                {
                    Point[] arrow = new Point[] {
                        new Point(2, y + size / 3),
                        new Point(8, y + size / 3),
                        new Point(8, y),
                        new Point(15, y + size / 2),
                        new Point(8, y + size),
                        new Point(8, y + size - size / 3),
                        new Point(2, y + size - size / 3) };
                    g.FillPolygon(Brushes.Yellow, arrow);
                    g.DrawPolygon(Pens.Black, arrow);
                }
            }
            penLocal.Dispose();
            penInclude.Dispose();
        }

        private void rtbCode_Scrolled(object sender, EventArgs e)
        {
            pnlMargin.Invalidate();
        }

        private void rtbCode_MouseEnter(object sender, EventArgs e)
        {
            if (_frmDebug != null)
            {
                _frmDebug.RequestFocus(rtbCode);
            }
        }

        private void rtbCode_MouseDown(object sender, MouseEventArgs e)
        {
            if (_frmDebug != null)
            {
                _frmDebug.RecordMousePosition(rtbCode, e);
            }
        }

        /// <summary>
        /// A click on a variable asks SQR for its value, which the debugger shows in its popup at
        /// the mouse; a {substitution} variable shows the value it had at that line; an array
        /// opens in the array viewer.
        /// </summary>
        private void rtbCode_MouseUp(object sender, MouseEventArgs e)
        {
            if (_ignoreFirstClick)
            {
                _ignoreFirstClick = false;
                return;
            }
            if (e.Button != MouseButtons.Left || _targetProgram == null || rtbCode.SelectionLength > 0)
            {
                return;
            }
            SourceLineVariable slv = _targetProgram.SourceLines.FindVariable(rtbCode);
            if (slv == null)
            {
                return;
            }
            int lineNo = rtbCode.GetLineFromCharIndex(rtbCode.SelectionStart);
            switch (slv.Type)
            {
                case SourceLineVariableType.SubVar:
                    SubVar found = null;
                    foreach (SubVar subVar in _targetProgram.SubVars)
                    {
                        if (subVar.Name.ToUpper() == slv.InternalName && subVar.LineNo <= lineNo)
                        {
                            found = subVar;
                        }
                    }
                    if (found != null)
                    {
                        Point p = _frmDebug.PointToClient(rtbCode.PointToScreen(e.Location));
                        string name = _targetProgram.SourceLines[lineNo].Text.Substring(slv.Start, slv.End - slv.Start + 1);
                        _variablePopupManager.Show(null, name, found.Value, p.X, p.Y);
                    }
                    break;
                case SourceLineVariableType.Array:
                    Variable array = (Variable)_targetProgram.Variables[slv.InternalName];
                    if (array != null && _frmDebug.SQRRunning)
                    {
                        _frmArray.DisplayArray(_targetProgram, array, 0);
                    }
                    break;
                default:
                    Variable v = (Variable)_targetProgram.Variables[slv.InternalName];
                    if (v != null && v.ArrayRow > 0 && _frmDebug.SQRRunning)
                    {
                        OutgoingMessage msg = new OutgoingMessage();
                        msg.VarSpec = v.GetVarSpec();
                        msg.VarSpec.Sequence = 3;
                        msg.Tag = 'V';
                        msg.Modifier = 'G';
                        _frmDebug.SendMessageToSQR(msg.ToString(), false);
                    }
                    break;
            }
        }

        #endregion
    }
}
