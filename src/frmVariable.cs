/*
 * Shows one debugger variable's value in an editable window and lets the user set or clear a watch
 * on it, either breaking on any change or on a comparison with a value. Start fills the title,
 * scope label, font, value text and watch controls, reading any existing watch from the runtime's
 * watch list. The OK handler sends the new value and any watch set or clear message through the
 * debug form, then updates the runtime watch list and the variable list marker. While the window
 * is open, the debug form's IgnoreFirstClick flag is true; the Cancel, OK and FormClosing handlers
 * set it back to false.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SQRDebug
{
	public class frmVariable : Form
	{
		private IContainer components;
		private CheckBox chkWordWrap;
		public TextBox txtValue;
		private CheckBox chkMarkSpaces;
		private Label lblPositionLength;
		private Panel pnlBottom;
		private RadioButton radioWhenChange;
		private CheckBox chkSetWatch;
		private TextBox txtWatchValue;
		private ComboBox cboCondition;
		private RadioButton radioWhenCondition;
		private Panel pnlTop;
		private ToolTip toolTip1;
		private ExtendedButton btnCancel;
		private ExtendedButton btnOK;
		private Label lblVariableType;

		/// <summary>
		/// Remembers the font last applied to txtValue, so Start builds a new Font only when the
		/// registry settings differ from it.
		/// </summary>
		private int _fontSize;
		private string _fontName = "";
		private frmDebug _frmDebug;
		private SQRRuntimeEnvironment _runtime;
		private Variable _variable;
		/// <summary>
		/// Records whether a watch existed when Start ran; OK sends a clear message only when this
		/// is true and the box is now unchecked.
		/// </summary>
		private bool _watchSet;
		/// <summary>
		/// Set while MarkWhitespace rewrites the text, so the TextChanged it raises does not call
		/// MarkWhitespace again.
		/// </summary>
		private bool _markingWhitespace = false;
		/// <summary>
		/// Array subscripts, used to look up the watch, to build the title and to send the value
		/// and watch messages.
		/// </summary>
		int _sub1, _sub2;

		#region construction and destruction

		/// <summary>
		/// The form shows itself here; _frmDebug, _runtime and _variable are set only later, by
		/// Start, and the close handlers use _frmDebug.
		/// </summary>
		public frmVariable()
		{
			InitializeComponent();

			WindowCleaner.Add(this);
			this.BackColor = RegistrySettings.BackgroundColor;

			this.Show();
		}

		/// <summary>
		/// Sizes the value box against the docked top and bottom panels before the first user
		/// resize.
		/// </summary>
		private void frmVariable_Load(object sender, EventArgs e)
		{
			frmVariable_Resize(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion  construction and destruction

		#region designer layout

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmVariable));
			this.txtValue = new TextBox();
			this.chkWordWrap = new CheckBox();
			this.chkMarkSpaces = new CheckBox();
			this.lblPositionLength = new Label();
			this.pnlBottom = new Panel();
			this.btnCancel = new ExtendedButton();
			this.btnOK = new ExtendedButton();
			this.txtWatchValue = new TextBox();
			this.cboCondition = new ComboBox();
			this.radioWhenCondition = new RadioButton();
			this.radioWhenChange = new RadioButton();
			this.chkSetWatch = new CheckBox();
			this.pnlTop = new Panel();
			this.lblVariableType = new Label();
			this.toolTip1 = new ToolTip(this.components);
			this.pnlBottom.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtValue
			// 
			this.txtValue.AcceptsTab = true;
			this.txtValue.Location = new Point(12, 32);
			this.txtValue.Multiline = true;
			this.txtValue.Name = "txtValue";
			this.txtValue.ScrollBars = ScrollBars.Both;
			this.txtValue.Size = new Size(377, 77);
			this.txtValue.TabIndex = 2;
			this.txtValue.TextChanged += new EventHandler(this.txtValue_TextChanged);
			this.txtValue.Click += new EventHandler(this.txtValue_Click);
			this.txtValue.KeyDown += new KeyEventHandler(this.txtValue_KeyDown);
			this.txtValue.KeyUp += new KeyEventHandler(this.txtValue_KeyUp);
			// 
			// chkWordWrap
			// 
			this.chkWordWrap.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkWordWrap.AutoSize = true;
			this.chkWordWrap.Location = new Point(423, 6);
			this.chkWordWrap.Name = "chkWordWrap";
			this.chkWordWrap.Size = new Size(78, 17);
			this.chkWordWrap.TabIndex = 3;
			this.chkWordWrap.Text = "Word wrap";
			this.chkWordWrap.UseVisualStyleBackColor = true;
			this.chkWordWrap.CheckedChanged += new EventHandler(this.chkWordWrap_CheckedChanged);
			// 
			// chkMarkSpaces
			// 
			this.chkMarkSpaces.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkMarkSpaces.AutoSize = true;
			this.chkMarkSpaces.Location = new Point(319, 6);
			this.chkMarkSpaces.Name = "chkMarkSpaces";
			this.chkMarkSpaces.Size = new Size(87, 17);
			this.chkMarkSpaces.TabIndex = 4;
			this.chkMarkSpaces.Text = "Mark spaces";
			this.chkMarkSpaces.UseVisualStyleBackColor = true;
			this.chkMarkSpaces.Click += new EventHandler(this.chkMarkSpaces_Click);
			// 
			// lblPositionLength
			// 
			this.lblPositionLength.AutoSize = true;
			this.lblPositionLength.Location = new Point(9, 112);
			this.lblPositionLength.Name = "lblPositionLength";
			this.lblPositionLength.Size = new Size(87, 13);
			this.lblPositionLength.TabIndex = 5;
			this.lblPositionLength.Text = "lblPositionLength";
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Controls.Add(this.btnOK);
			this.pnlBottom.Controls.Add(this.txtWatchValue);
			this.pnlBottom.Controls.Add(this.cboCondition);
			this.pnlBottom.Controls.Add(this.radioWhenCondition);
			this.pnlBottom.Controls.Add(this.radioWhenChange);
			this.pnlBottom.Controls.Add(this.chkSetWatch);
			this.pnlBottom.Dock = DockStyle.Bottom;
			this.pnlBottom.Location = new Point(0, 140);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new Size(504, 95);
			this.pnlBottom.TabIndex = 6;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.FlatStyle = FlatStyle.System;
			this.btnCancel.Location = new Point(417, 58);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = FlatStyle.System;
			this.btnOK.Location = new Point(417, 29);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// txtWatchValue
			// 
			this.txtWatchValue.Location = new Point(315, 60);
			this.txtWatchValue.Name = "txtWatchValue";
			this.txtWatchValue.Size = new Size(91, 20);
			this.txtWatchValue.TabIndex = 9;
			// 
			// cboCondition
			// 
			this.cboCondition.FormattingEnabled = true;
			this.cboCondition.Items.AddRange(new object[] {
				"=",
				"<",
				"<=",
				">",
				">=",
				"<>",
				"begins with"});
			this.cboCondition.Location = new Point(231, 59);
			this.cboCondition.Name = "cboCondition";
			this.cboCondition.Size = new Size(78, 21);
			this.cboCondition.TabIndex = 8;
			// 
			// radioWhenCondition
			// 
			this.radioWhenCondition.AutoSize = true;
			this.radioWhenCondition.Location = new Point(30, 60);
			this.radioWhenCondition.Name = "radioWhenCondition";
			this.radioWhenCondition.Size = new Size(205, 17);
			this.radioWhenCondition.TabIndex = 7;
			this.radioWhenCondition.TabStop = true;
			this.radioWhenCondition.Text = "Break when value changes and value";
			this.radioWhenCondition.UseVisualStyleBackColor = true;
			this.radioWhenCondition.CheckedChanged += new EventHandler(this.radioWhenCondition_CheckedChanged);
			// 
			// radioWhenChange
			// 
			this.radioWhenChange.AutoSize = true;
			this.radioWhenChange.Location = new Point(30, 38);
			this.radioWhenChange.Name = "radioWhenChange";
			this.radioWhenChange.Size = new Size(155, 17);
			this.radioWhenChange.TabIndex = 6;
			this.radioWhenChange.TabStop = true;
			this.radioWhenChange.Text = "Break when value changes";
			this.radioWhenChange.UseVisualStyleBackColor = true;
			this.radioWhenChange.CheckedChanged += new EventHandler(this.radioWhenChange_CheckedChanged);
			// 
			// chkSetWatch
			// 
			this.chkSetWatch.AutoSize = true;
			this.chkSetWatch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.chkSetWatch.Location = new Point(12, 20);
			this.chkSetWatch.Name = "chkSetWatch";
			this.chkSetWatch.Size = new Size(147, 17);
			this.chkSetWatch.TabIndex = 2;
			this.chkSetWatch.Text = "Set a variable watch:";
			this.chkSetWatch.UseVisualStyleBackColor = true;
			this.chkSetWatch.CheckedChanged += new EventHandler(this.chkSetWatch_CheckedChanged);
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.lblVariableType);
			this.pnlTop.Controls.Add(this.chkMarkSpaces);
			this.pnlTop.Controls.Add(this.chkWordWrap);
			this.pnlTop.Dock = DockStyle.Top;
			this.pnlTop.Location = new Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new Size(504, 26);
			this.pnlTop.TabIndex = 10;
			// 
			// lblVariableType
			// 
			this.lblVariableType.AutoSize = true;
			this.lblVariableType.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
			this.lblVariableType.ForeColor = Color.Gray;
			this.lblVariableType.Location = new Point(9, 6);
			this.lblVariableType.Name = "lblVariableType";
			this.lblVariableType.Size = new Size(35, 13);
			this.lblVariableType.TabIndex = 5;
			this.lblVariableType.Text = "label1";
			// 
			// toolTip1
			// 
			this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
			this.toolTip1.ToolTipTitle = "Variable watch";
			// 
			// frmVariable
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(504, 235);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.lblPositionLength);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new Size(512, 235);
			this.Name = "frmVariable";
			this.Text = "Variable";
			this.Load += new EventHandler(this.frmVariable_Load);
			this.FormClosing += new FormClosingEventHandler(this.frmVariable_FormClosing);
			this.Resize += new EventHandler(this.frmVariable_Resize);
			this.pnlBottom.ResumeLayout(false);
			this.pnlBottom.PerformLayout();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion designer layout

		#region public methods

		/// <summary>
		/// Array field titles put the subscripts in parentheses: name ARR with sub1 3 and sub2 2
		/// becomes "ARR(3,2)" when hasOccurrences is true and "ARR(3)" when it is false.
		/// </summary>
		public void Start(frmDebug frmDebug, SQRRuntimeEnvironment runtime, Variable variable,
			string name, int sub1, int sub2, bool hasOccurrences, string value, bool watchConditionMet)
		{
			BringToFront();

			_frmDebug = frmDebug;
			_runtime = runtime;
			_variable = variable;
			_sub1 = sub1;
			_sub2 = sub2;
			_frmDebug.IgnoreFirstClick = true;

			// _variable is null if value and name are from a compile-time constant created with #define
			if (_variable == null)
			{
				this.Text = name;
				lblVariableType.Text = "Compile-time defined constant";
			}
			else
			{
				// Array fields are always labelled global; other variables are labelled global
				// only when ProcNo is 0.
				if (_variable.Type == VariableType.ArrayField)
				{
					this.Text = _variable.Name + "(" + _sub1.ToString()
						+ (hasOccurrences ? "," + _sub2.ToString() : string.Empty) + ")";
					lblVariableType.Text = "Scope: Global";
				}
				else
				{
					this.Text = _variable.Name;
					lblVariableType.Text = _variable.ProcNo == 0 ? "Scope: Global" : "Scope: Local";
				}
			}

			// setup font
			string fontName = RegistrySettings.FontName;
			int fontSize = RegistrySettings.FontSize;
			if (fontName != _fontName || fontSize != _fontSize)
			{
				txtValue.Font = new Font(fontName, fontSize);
				_fontName = fontName;
				_fontSize = fontSize;
			}

			// setup value
			txtValue.WordWrap = chkWordWrap.Checked;
			txtValue.Text = value;
			// The value can't be edited for a #define constant or a variable whose name begins
			// with "&".
			txtValue.ReadOnly = _variable == null || _variable.Name.StartsWith("&");
			ShowCursorPositionAndLength();

			// setup watch fields, if not a compile-time #define constant
			if (_variable == null)
			{
				chkSetWatch.Enabled = false;
				radioWhenChange.Enabled = false;
				radioWhenCondition.Enabled = false;
				cboCondition.Enabled = false;
				txtWatchValue.Enabled = false;
			}
			else
			{
				chkSetWatch.Enabled = true;
				// A watch is matched on the variable and both subscripts. Its operator "CH" means
				// break on change; any other operator fills the condition controls.
				Watch watch = _runtime.Watches.GetWatch(_variable, _sub1, _sub2);
				if (watch == null)
				{
					chkSetWatch.Checked = false;
					radioWhenChange.Checked = false;
					radioWhenChange.Enabled = false;
					radioWhenCondition.Checked = false;
					radioWhenCondition.Enabled = false;
					cboCondition.Text = "";
					cboCondition.Enabled = false;
					txtWatchValue.Text = "";
					txtWatchValue.Enabled = false;
					_watchSet = false;
				}
				else
				{
					chkSetWatch.Checked = true;
					radioWhenChange.Enabled = true;
					radioWhenCondition.Enabled = true;
					if (watch.ComparisonOperator == "CH")
					{
						radioWhenChange.Checked = true;
						radioWhenCondition.Checked = false;
						cboCondition.Text = "";
						cboCondition.Enabled = false;
						txtWatchValue.Text = "";
						txtWatchValue.Enabled = false;
					}
					else
					{
						radioWhenChange.Checked = false;
						radioWhenCondition.Checked = true;
						// An operator of "BE", in any case, is shown as "begins with"; others such
						// as "<=" are shown as stored.
						cboCondition.Text = watch.ComparisonOperator.ToUpper() == "BE" ? "begins with" : watch.ComparisonOperator;
						cboCondition.Enabled = true;
						txtWatchValue.Text = watch.ComparisonValue;
						txtWatchValue.Enabled = true;
					}
					_watchSet = true;
				}
				if (watchConditionMet)
				{
					string message = radioWhenCondition.Checked ? "Value has met the watch condition" : "Value has changed";
					// The tooltip is shown for 2000 ms just left of the condition box.
					toolTip1.Show(message, this, cboCondition.Left - 20, pnlBottom.Top + 15, 2000);
				}
			}
		}

		#endregion public methods

		#region events

		private void btnCancel_Click(object sender, EventArgs e)
		{
			_frmDebug.IgnoreFirstClick = false;
			WindowCleaner.Remove(this);
			this.Close();
		}

		private void chkWordWrap_CheckedChanged(object sender, EventArgs e)
		{
			txtValue.WordWrap = chkWordWrap.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			var keepOpen = false;

			if (_variable != null)
			{
				// Markers are turned back into real spaces and tabs first, so the value sent holds
				// the actual characters.
				MarkWhitespace(false);

				// If the set fails, the form stays open, but the watch changes below are still
				// carried out.
				if (!SetNewValue(txtValue.Text))
				{
					keepOpen = true;
				}

				Watch watch = new Watch();
				watch.Variable = _variable;
				watch.Sub1 = _sub1;
				watch.Sub2 = _sub2;

				// Sends a watch clear message, removes the watch from the runtime list and updates
				// the variable list marker according to whether the removal found it.
				if (_watchSet && !chkSetWatch.Checked)
				{
					OutgoingMessage message = new OutgoingMessage();
					message.Tag = 'W';
					message.Modifier = 'C';
					message.VarSpec = _variable.GetVarSpec();
					message.VarSpec.Sequence = 1;
					message.Value = "";

					_frmDebug.SendMessageToSQR(message.ToString(), false);

					var removed = _runtime.Watches.Remove(watch);
					_frmDebug.SetClearVarListWatchDot(_variable, removed);
				}
				else if (chkSetWatch.Checked)
				{
					// No watch message is sent in this case, and keepOpen is not changed.
					if (radioWhenCondition.Checked && cboCondition.Text.Length == 0)
					{
						TopMostMessageBox.Show(
							"Please select a comparison operator--for example, \"=\" to indicate that a\n"
							+ "breakpoint should occur when the variable's value equals a value you specify.",
							"Comparison Operator Needed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else if (txtWatchValue.Text.StartsWith("'")
						&& TopMostMessageBox.Show(
						"Surrounding quotes ( ' ) should not be entered unless you want the quotes to be part of the actual value of the variable.\n"
						+ "If this is not what you intended, set the watch value again without the surrounding quotes.\n\n"
						+ "Click OK to accept this value as entered (with quotes), or Cancel to return and change it.",
						"Quotes Entered", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation)
						== DialogResult.Cancel)
					{
						keepOpen = true;
					}
					else
					{
						OutgoingMessage message = new OutgoingMessage();
						message.Tag = 'W';
						message.Modifier = 'S';
						message.VarSpec = _variable.GetVarSpec();
						message.VarSpec.Sequence = 1;
						message.VarSpec.Sub1 = _sub1;
						message.VarSpec.Sub2 = _sub2;
						// The operator is upper-cased, padded with two spaces and cut to two
						// characters before the value: "=" with 5 gives "= 5", "begins with" gives
						// "BEabc" for abc, and "<=" stays "<=".
						message.Value = radioWhenChange.Checked
							? "CH"
							: (cboCondition.Text.ToUpper() + "  ").Substring(0, 2) + txtWatchValue.Text;

						_frmDebug.SendMessageToSQR(message.ToString(), false);

						// The stored operator keeps its case, so "begins with" becomes "be"; Start
						// upper-cases it to show "begins with" again.
						watch.ComparisonOperator = radioWhenChange.Checked ? "CH" : (cboCondition.Text + "  ").Substring(0, 2);
						watch.ComparisonValue = txtWatchValue.Text;
						_runtime.Watches.Add(watch);
						_frmDebug.SetClearVarListWatchDot(_variable, true);
					}
				}
			}

			if (!keepOpen)
			{
				_frmDebug.IgnoreFirstClick = false;
				WindowCleaner.Remove(this);
				this.Close();
			}
		}

		private bool SetNewValue(string value)
		{
			return _variable.SendSetNewValueMessage(value, _sub1, _sub2, _frmDebug);
		}

		private void frmVariable_Resize(object sender, EventArgs e)
		{
			// The box fills the width less 31 pixels, and the height down to the bottom panel less
			// 20; the length label sits 5 pixels below the box.
			txtValue.Width = this.Width - 31;
			txtValue.Height = pnlBottom.Top - txtValue.Top - 20;
			lblPositionLength.Top = txtValue.Top + txtValue.Height + 5;
		}

		private void frmVariable_FormClosing(object sender, FormClosingEventArgs e)
		{
			_frmDebug.IgnoreFirstClick = false;
		}

		private void chkSetWatch_CheckedChanged(object sender, EventArgs e)
		{
			if (chkSetWatch.Checked)
			{
				radioWhenChange.Enabled = true;
				radioWhenCondition.Enabled = true;
				// When neither mode is chosen, checking the box selects break on change.
				if (!radioWhenChange.Checked && !radioWhenCondition.Checked)
				{
					radioWhenChange.Checked = true;
				}
			}
			else
			{
				radioWhenChange.Checked = false;
				radioWhenChange.Enabled = false;
				radioWhenCondition.Checked = false;
				radioWhenCondition.Enabled = false;
				cboCondition.Text = "";
				cboCondition.Enabled = false;
				txtWatchValue.Text = "";
				txtWatchValue.Enabled = false;
			}
		}

		private void radioWhenChange_CheckedChanged(object sender, EventArgs e)
		{
			if (radioWhenChange.Checked)
			{
				cboCondition.Text = "";
				cboCondition.Enabled = false;
				txtWatchValue.Text = "";
				txtWatchValue.Enabled = false;
			}
		}

		private void radioWhenCondition_CheckedChanged(object sender, EventArgs e)
		{
			if (radioWhenCondition.Checked)
			{
				cboCondition.Enabled = true;
				// Switching to condition mode fills in "=" as the operator if none is chosen.
				if (cboCondition.Text.Length == 0)
				{
					cboCondition.Text = "=";
				}
				txtWatchValue.Enabled = true;
			}
			else
			{
				cboCondition.Text = "";
				cboCondition.Enabled = false;
				txtWatchValue.Text = "";
				txtWatchValue.Enabled = false;
			}
		}

		private void txtValue_Click(object sender, EventArgs e)
		{
			ShowCursorPositionAndLength();
		}

		private void txtValue_KeyDown(object sender, KeyEventArgs e)
		{
			ShowCursorPositionAndLength();
		}

		private void txtValue_KeyUp(object sender, KeyEventArgs e)
		{
			ShowCursorPositionAndLength();
		}

		private void ShowCursorPositionAndLength()
		{
			// Position is one-based: a caret at SelectionStart 0 shows "Position: 1". KeyDown
			// shows the position before the key acts and KeyUp the position after.
			lblPositionLength.Text = "Length: " + txtValue.Text.Length + "   Position: " + (txtValue.SelectionStart + 1);
		}

		private void txtValue_TextChanged(object sender, EventArgs e)
		{
			// Applies marking again after each user edit, so newly typed spaces and tabs are
			// marked too.
			if (!_markingWhitespace)
			{
				MarkWhitespace(chkMarkSpaces.Checked);
			}
		}

		private void chkMarkSpaces_Click(object sender, EventArgs e)
		{
			MarkWhitespace(chkMarkSpaces.Checked);
		}

		private void MarkWhitespace(bool mark)
		{
			_markingWhitespace = true;
			// Setting Text moves the caret, so the position is saved here and restored after. Each
			// replacement swaps one character for one, so the length does not change and the saved
			// index still fits.
			var position = txtValue.SelectionStart;
			if (mark)
			{
				txtValue.Text = txtValue.Text.Replace(' ', '·').Replace('\t', '¬');
			}
			else
			{
				txtValue.Text = txtValue.Text.Replace('·', ' ').Replace('¬', '\t');
			}
			txtValue.SelectionStart = position;
			_markingWhitespace = false;
		}

		#endregion  events
	}
}
