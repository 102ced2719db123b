using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// The dialog button of the debugger's windows.
    /// </summary>
    public class ExtendedButton : Button
    {
    }
}
