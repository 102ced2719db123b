using System;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// Sets the Configuration Panel up to debug the tutorial program.
    /// </summary>
    public class frmTutorial : Form
    {
        public frmTutorial(frmMain frmMain) { throw new NotImplementedException(); }
    }
}
