/*
 * Shows a message box owned by a hidden top-most form so the box appears above other windows, and
 * disposes of that form once the box closes.
 */
using System.Windows.Forms;

namespace SQRDebug
{
  class TopMostMessageBox
  {
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
      using (Form form = new Form())
      {
        form.Visible = false;
        form.TopMost = true;
        return MessageBox.Show(form, text, caption, buttons, icon, defaultButton);
      }
    }
    /// <summary>
    /// Same as the overload above, but without a chosen default button.
    /// </summary>
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
      using (Form form = new Form())
      {
        form.Visible = false;
        form.TopMost = true;
        return MessageBox.Show(form, text, caption, buttons, icon);
      }
    }
  }
}
