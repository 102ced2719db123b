using System;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// The Find dialog of the debugger: searches the expanded source shown in the code box.
    /// </summary>
    public class frmSearch : Form
    {
        public frmSearch(ctlCodeBox codeBox) { }

        public void SetSourceLineCollection(SourceLineCollection sourceLines) { throw new NotImplementedException(); }
    }
}
