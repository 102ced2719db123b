using System;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// The array viewer: shows the values of every field of an SQR array.
    /// </summary>
    public class frmArray : Form
    {
        public frmArray(frmDebug frmDebug) { }

        public void DisplayArray(TargetProgram targetProgram, Variable variable, int n) { throw new NotImplementedException(); }
        public void DisplayArrayCell(IncomingMessage msg) { throw new NotImplementedException(); }
    }
}
