/*
 * Builds a read-only report of code alerts in a rich text box. BuildCodeAlerts gathers four lists
 * from the parser's variables, substitution variables and one-letter-constant table, filtered by
 * the two registry scope settings. It then writes each non-empty list through addAlerts and
 * appendText, which give every appended span its own font. The return value tells the caller
 * whether anything was found.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// Lists the code alerts that the parser's data reveals: variables used only once, LOCAL
    /// procedure parameters changed but not declared as output, #DEFINE or ASK inside runtime flow
    /// control, and one-letter constants used in both cases. Tools > Options > Code Alerts decides
    /// whether the main program, the #INCLUDE files or both are checked. Closing the window only
    /// hides it.
    /// </summary>
    public class frmCodeAlerts : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox rtbAlerts;
        private ExtendedButton btnClose;

        public frmCodeAlerts()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rtbAlerts = new System.Windows.Forms.RichTextBox();
            this.btnClose = new ExtendedButton();
            this.SuspendLayout();
            // 
            // rtbAlerts
            // 
            this.rtbAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbAlerts.BackColor = System.Drawing.SystemColors.Window;
            this.rtbAlerts.Location = new System.Drawing.Point(0, 0);
            this.rtbAlerts.Name = "rtbAlerts";
            this.rtbAlerts.ReadOnly = true;
            this.rtbAlerts.Size = new System.Drawing.Size(484, 315);
            this.rtbAlerts.TabIndex = 0;
            this.rtbAlerts.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(397, 321);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCodeAlerts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(220)))), ((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(255)))));
            this.ClientSize = new System.Drawing.Size(484, 350);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.rtbAlerts);
            this.MinimumSize = new System.Drawing.Size(220, 120);
            this.Name = "frmCodeAlerts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Code Alerts";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCodeAlerts_FormClosing);
            this.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        private void frmCodeAlerts_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Don't close, just hide it.
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Fills the window from the parser's data; the names are shown in the code font. A variable
        /// counts for the main program or for the #INCLUDE files by where it was first referenced,
        /// a #DEFINE or ASK by the procedure it is in. The one-letter constants were only recorded
        /// where the options allow. Returns true when there is at least one alert.
        /// </summary>
        public bool BuildCodeAlerts(Hashtable variables, ProcedureCollection procedures, bool[,] oneCharConstantsFound, ArrayList subVars, string fontName)
        {
            // Only the exact value "Y" turns a scope on; any other value leaves it off.
            bool alertsInMain = (RegistrySettings.CodeAlertsMain == "Y");
            bool alertsInIncludes = (RegistrySettings.CodeAlertsIncl == "Y");

            ArrayList usedOnce = new ArrayList();
            ArrayList modified = new ArrayList();
            foreach (Variable var in variables.Values)
            {
                // Skips anything that is not a plain variable, and any variable belonging to no
                // enabled scope. A variable flagged for both the main program and an include file
                // passes if either scope is on.
                if (var.Type != VariableType.Variable
                    || !((var.ReferencedInMainProgram && alertsInMain) || (var.InIncludeFile && alertsInIncludes)))
                {
                    continue;
                }

                // ProcNo 0 marks a global; any other number is looked up to label the owning
                // procedure.
                string scope = (var.ProcNo == 0) ? "global" : "procedure " + procedures.GetNameByProcNo(var.ProcNo);
                // The two checks are independent, so one variable can appear in both lists.
                if (var.ReferenceCount == 1)
                {
                    usedOnce.Add(var.Name + "  (" + scope + ")");
                }
                if (var.Modified)
                {
                    modified.Add(var.Name + "  (" + scope + ")");
                }
            }

            ArrayList definedInFlowControl = new ArrayList();
            foreach (SubVar subVar in subVars)
            {
                if (subVar.WithinRuntimeFlowControl)
                {
                    Procedure procedure = procedures.GetProcedure(subVar.LineNo);
                    // A line outside any procedure (null) counts as the main program.
                    bool inIncludeFile = (procedure != null && procedure.IsInIncludeFile);
                    if ((!inIncludeFile && alertsInMain) || (inIncludeFile && alertsInIncludes))
                    {
                        definedInFlowControl.Add("{" + subVar.Name + "}  (line " + (subVar.LineNo + 1).ToString()
                            + (procedure != null ? ", " + procedure.Name : "") + ")");
                    }
                }
            }

            ArrayList bothCases = new ArrayList();
            // Row i pairs column 0 with 'A' + i and column 1 with 'a' + i. For example, i = 2 with
            // both flags set gives "'C' and 'c'".
            for (int i = 0; i < 26; i++)
            {
                if (oneCharConstantsFound[i, 0] && oneCharConstantsFound[i, 1])
                {
                    bothCases.Add("'" + (char)('A' + i) + "' and '" + (char)('a' + i) + "'");
                }
            }

            // Only these two lists are sorted. The flow-control list keeps the order of subVars,
            // and bothCases is already alphabetical from the loop.
            usedOnce.Sort();
            modified.Sort();

            Font codeFont = new Font(fontName, 9f);
            Font headingFont = new Font(rtbAlerts.Font, FontStyle.Bold);
            // The fonts apply only once the box has its window handle.
            IntPtr handle = rtbAlerts.Handle;
            // Clearing makes every call rebuild the whole report rather than add to the previous
            // one.
            rtbAlerts.Clear();
            addAlerts(usedOnce, "Variables referenced only once",
                "Each of these variables appears only once in the program, which often means that its name is misspelled.",
                headingFont, codeFont);
            addAlerts(modified, "LOCAL procedure parameters changed but not declared as output",
                "The procedure changes these parameters, but they are not declared with a colon (:$name), so the change does not reach the caller.",
                headingFont, codeFont);
            addAlerts(definedInFlowControl, "#DEFINE or ASK inside IF, WHILE or EVALUATE",
                "#DEFINE and ASK take effect when SQR compiles the program, whatever the IF, WHILE or EVALUATE around them decides when it runs.",
                headingFont, codeFont);
            addAlerts(bothCases, "One-letter constants used in both cases",
                "Each of these letters is used both in upper and in lower case; a comparison with the other case does not match.",
                headingFont, codeFont);
            // Drops the selection that the last appendText left, so no text stays highlighted.
            rtbAlerts.Select(0, 0);

            // True when any of the four lists has an entry.
            return (usedOnce.Count + modified.Count + definedInFlowControl.Count + bothCases.Count) > 0;
        }

        private void addAlerts(ArrayList alerts, string heading, string explanation, Font headingFont, Font codeFont)
        {
            // An empty category writes nothing, not even its heading, so with no alerts the box
            // stays empty.
            if (alerts.Count == 0)
            {
                return;
            }

            appendText(heading + "\n", headingFont);
            appendText(explanation + "\n", rtbAlerts.Font);
            foreach (string alert in alerts)
            {
                appendText("    " + alert + "\n", codeFont);
            }
            // A blank line separates this category from the next.
            rtbAlerts.AppendText("\n");
        }

        private void appendText(string text, Font font)
        {
            // Remembers where the new text starts so that only that span gets the font. If the box
            // holds 120 characters and "abc\n" is appended, characters 120 to 123 are selected and
            // restyled.
            int start = rtbAlerts.TextLength;
            rtbAlerts.AppendText(text);
            rtbAlerts.Select(start, text.Length);
            rtbAlerts.SelectionFont = font;
        }
    }
}
