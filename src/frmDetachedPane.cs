using System;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// A window that holds a debugger pane while it is detached.
    /// </summary>
    public class frmDetachedPane : Form
    {
        public frmDetachedPane(DebugPane debugPane, string title) { throw new NotImplementedException(); }
    }
}
