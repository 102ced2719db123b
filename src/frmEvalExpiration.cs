using System.Drawing;

namespace SQRDebug
{
    /// <summary>
    /// The Register form as shown at start when the evaluation has expired: it says so above the
    /// key box. It closes with OK only when a key is accepted or the box is left blank.
    /// </summary>
    public class frmEvalExpiration : frmRegister
    {
        public frmEvalExpiration()
        {
            this.Text = "Evaluation Expired";
            this.lblPrompt.Text = "The evaluation period has expired. Paste your license key to continue:";
        }
    }
}
