using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SQRDebug.Tests
{
    /// <summary>
    /// Runs code that shows message boxes or dialogs, and closes each one as a user would,
    /// keeping the texts that were shown.
    /// </summary>
    static class MessageBoxes
    {
        public static List<string> Answer(Action action, DialogResult answer = DialogResult.OK, Func<Form, bool> respond = null)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible)
                        continue;
                    if (respond != null && respond(f))
                        continue;
                    texts.Add(f.Text + ": " + AllText(f));
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        public static string AllText(Control c)
        {
            string s = c.Text;
            // Mono's message box draws its text itself; it is kept in a private field.
            System.Reflection.FieldInfo message = c.GetType().GetField("msgbox_text", Forms.Any);
            if (message != null)
                s += " " + message.GetValue(c);
            foreach (Control child in c.Controls)
                s += " " + AllText(child);
            return s;
        }
    }
}
