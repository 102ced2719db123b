/*
 * Shows a popup over the code view with a variable's name and value, and lets the user edit the
 * value in place when that is allowed. Show fills the popup, shortens long or multi-line values,
 * saves a 4x4 patch of code-view pixels under the popup's bottom-left corner and restarts the
 * popup timer. Paint later draws that patch back along with a border and shadow tiles. TextChanged
 * resizes the text box, SetNewValue sends edits unless the box is read-only, and MoreButtonClick
 * opens frmVariable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SQRDebug
{
	public class VariablePopupManager
	{
		private frmDebug _frmDebug;
		private SQRRuntimeEnvironment _runtime;
		private Variable _var;
		private string _name;
		private Bitmap _savedBitmapBottomLeft;
		private string _value;
		private bool _valueTruncated;
		private bool _isSubstitutionVariable;
		private bool _variableListHadFocus;

		[DllImport("gdi32.dll")]
		private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        
		[DllImport("User32.dll")]
		public static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("User32.dll")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		public VariablePopupManager(frmDebug frmDebug, SQRRuntimeEnvironment runtime)
		{
			_frmDebug = frmDebug;
			_runtime = runtime;
			_savedBitmapBottomLeft = new Bitmap(4,4);
		}
		public void Show(Variable var, string name, string value, int X, int Y)
		{
			_var = var;
			_name = name;
			_value = value;
			_valueTruncated = false;
			_frmDebug.pnlVarLblName.Text = name + " =";
			// The available width runs from X to the form's right edge, less 25 pixels and the
			// widths of the name and "more" labels, with a floor of 50 pixels.
			int maxWidth = _frmDebug.Width - X - 25;
			maxWidth -= _frmDebug.pnlVarLblName.Width;
			maxWidth -= _frmDebug.pnlVarLblMore.Width;
			if (maxWidth < 50)
			{
				maxWidth = 50;
			}
			Font f = _frmDebug.pnlVarTxtValue.Font;
			int width = TextRenderer.MeasureText(value, f).Width;
			// A value is shortened when it is too wide and longer than ten characters, or whenever
			// it contains a line break.
			if ((width > maxWidth && value.Length > 10) || value.Contains("\r") || value.Contains("\n"))
			{
				int tenCharWidth = TextRenderer.MeasureText("XXXXXXXXXX", f).Width;
				// The budget is counted in whole ten-character blocks. For example, maxWidth 230
				// and tenCharWidth 70 give 3 blocks, or 30 characters, so a value longer than 33
				// characters becomes its first 30 plus "...".
				int maxChars = (maxWidth / tenCharWidth) * 10;
				if (value.Length > maxChars + 3)
				{
					value = value.Substring(0, maxChars) + "...";
					_valueTruncated = true;
				}
				// Everything from the first CR or LF onward is replaced by "...", so only one line
				// is shown.
				int cr = value.IndexOfAny( new char[] {'\n', '\r'} );
				if (cr >= 0)
				{
					value = value.Substring(0, cr) + "...";
					_valueTruncated = true;
				}
			}
			// For names starting with "#", a trailing ".000000" is dropped so that whole numbers
			// show without decimals.
			if (name.Substring(0, 1) == "#" && value.EndsWith(".000000"))
			{
				_frmDebug.pnlVarTxtValue.Text = value.Substring(0, value.Length - ".000000".Length);
			}
			else
			{
				_frmDebug.pnlVarTxtValue.Text = value;
			}
			_isSubstitutionVariable = name.Substring(0,1) == "{";
			// Editing is blocked when the box lacks the full text, and for names starting with "{"
			// or "&".
			_frmDebug.pnlVarTxtValue.ReadOnly = _valueTruncated || _isSubstitutionVariable || (name.StartsWith("&"));
			_frmDebug.pnlVarPopup.Left = X;
			_frmDebug.pnlVarPopup.Top = Y - _frmDebug.menuStrip1.Height - _frmDebug.toolStrip1.Height - 40;
			try
			{
			// These pixels are redrawn at the popup's bottom-left corner by Paint, so that corner
			// shows the code behind it.
			IntPtr hdc = GetDC(_frmDebug.ctlCode.Handle);
			System.Drawing.Graphics graphics = Graphics.FromImage(_savedBitmapBottomLeft);
			IntPtr hdcSavedBitmap = graphics.GetHdc();
			Point ptPopupScreen = _frmDebug.pnlVarPopup.PointToScreen(new Point(0, 0));
			Point ptPopupClient = _frmDebug.ctlCode.PointToClient(ptPopupScreen);
			// SourceCopy is the SRCCOPY raster operation, a plain copy of source pixels.
			BitBlt(hdcSavedBitmap, 0, 0, 4, 4, hdc, ptPopupClient.X, ptPopupClient.Y + _frmDebug.pnlVarPopup.Height - 4 , (int)CopyPixelOperation.SourceCopy);
			ReleaseDC(_frmDebug.ctlCode.Handle, hdc);
			graphics.ReleaseHdc(hdcSavedBitmap);
			graphics.Dispose();
			}
			// Without user32/gdi32 (Mono) the saved corner stays blank.
			catch (EntryPointNotFoundException) { }
			_frmDebug.pnlVarPopup.BringToFront();
			if (!_frmDebug.pnlVarTxtValue.ReadOnly)
			{
				// Focus is recorded before the text box takes it, so VariableListHadFocus reports
				// where focus was before editing.
				_variableListHadFocus = _frmDebug.VariableListHasFocus();
				_frmDebug.pnlVarTxtValue.Focus();
				_frmDebug.pnlVarTxtValue.SelectionLength = 0;
			}
			// Calling Stop and then Start restarts the interval from zero on every Show.
			_frmDebug.timerPopup.Enabled = true;
			_frmDebug.timerPopup.Stop();
			_frmDebug.timerPopup.Start();
		}
		public bool VariableListHadFocus()
		{
			return _variableListHadFocus;
		}
		public void TextChanged()
		{
			_frmDebug.timerPopup.Stop();
			Font f = _frmDebug.pnlVarTxtValue.Font;
			string t = _frmDebug.pnlVarTxtValue.Text;
			if (t.Length == 0)
			{
				t = " ";
			}
			// A trailing space is measured, and empty text counts as one space, so the box never
			// shrinks to zero width.
			_frmDebug.pnlVarTxtValue.Width = TextRenderer.MeasureText(t + " ", f).Width;
			_frmDebug.pnlVarPopup.Invalidate();
		}

		public void MoreButtonClick()
        {
			_frmDebug.pnlVarPopup.SendToBack();
			// Only an untruncated box holds the full, possibly edited value; otherwise the
			// original value saved by Show is passed on.
			if (!_valueTruncated)
			{
				_value = _frmDebug.pnlVarTxtValue.Text;
			}
			frmVariable f = new frmVariable();
			f.Start(_frmDebug, _runtime, _var, _name, 0, 0, false, _value, false);
		}

		public void TxtValueClick()
		{
			_frmDebug.timerPopup.Stop();
		}
        public bool SetNewValue(string value)
        {
			if (_frmDebug.pnlVarTxtValue.ReadOnly)
			{
				// For a read-only box, success is reported without sending anything.
				return true;
			}
			return _var.SendSetNewValueMessage(value, 0, 0, _frmDebug);
        }

		public void Paint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			RectangleF rf = g.VisibleClipBounds;
			int w = (int)rf.Width;
			int h = (int)rf.Height;
			Pen p = new Pen( Color.FromArgb(140, 170, 200), 1.0f );
			Image imgShadow1 = _frmDebug.imlShadows.Images[0];
			Image imgShadow2 = _frmDebug.imlShadows.Images[1];
			Image imgShadow3 = _frmDebug.imlShadows.Images[2];
			Image imgShadow4 = _frmDebug.imlShadows.Images[3];
			Image imgShadow5 = _frmDebug.imlShadows.Images[4];
			// The border leaves a 3-pixel strip at the right and bottom for shadow tiles, placed
			// every 3 pixels from offset 6. The top-right square is filled white.
			g.DrawRectangle(p, 0, 0, w - 4, h - 4);
			g.DrawImageUnscaled(imgShadow1, 3, h - 3);
			for (int i = 6; i < w - 3; i += 3)
			{
				g.DrawImageUnscaled(imgShadow2, i, h - 3);
			}
			g.FillRectangle(Brushes.White, w - 3, 0, w, 3);
			g.DrawImageUnscaled(imgShadow3, w - 3, 3);
			for (int i = 6; i < h - 3; i += 3)
			{
				g.DrawImageUnscaled(imgShadow4, w - 3, i);
			}
			g.DrawImageUnscaled(imgShadow5, w - 3, h - 3);
			g.DrawImage(_savedBitmapBottomLeft, 0, h - 3);
			p.Dispose();
			g.Dispose();
		}

   }
}
