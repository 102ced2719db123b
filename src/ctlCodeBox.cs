using System;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// The code view of the debugger: an ExtendedRichTextBox with a margin for breakpoints, the
    /// current-line arrow and the include/LOCAL bars.
    /// </summary>
    public class ctlCodeBox : UserControl
    {
        public bool IgnoreFirstClick { set { throw new NotImplementedException(); } }

        public int ScrollLargeChange() { throw new NotImplementedException(); }
        public void SetFont(string fontName, int fontSize) { throw new NotImplementedException(); }
        public void SetContents(frmDebug frmDebug, TargetProgram targetProgram, SQRRuntimeEnvironment runtime, frmArray frmArray, VariablePopupManager variablePopupManager) { throw new NotImplementedException(); }
        public void MoveArrowTo(int lineNo) { throw new NotImplementedException(); }
        public void RemoveArrow() { throw new NotImplementedException(); }
        public void SetContinueAutoStep() { throw new NotImplementedException(); }
        public void HighlightCodeLine(int lineNo) { throw new NotImplementedException(); }
        public void ToggleBreakpointOnCurrentLine() { throw new NotImplementedException(); }
        public void RefreshMargin() { throw new NotImplementedException(); }
        public bool IsFocused() { throw new NotImplementedException(); }
        public void Copy() { throw new NotImplementedException(); }
        public void SaveCodeAsFile(string fileName) { throw new NotImplementedException(); }
    }
}
