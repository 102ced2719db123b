using System;
using System.Collections;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// Lists the code alerts that the parser's data reveals.
    /// </summary>
    public class frmCodeAlerts : Form
    {
        public bool BuildCodeAlerts(Hashtable variables, ProcedureCollection procedures, bool[,] oneCharConstantsFound, ArrayList subVars, string fontName) { throw new NotImplementedException(); }
    }
}
