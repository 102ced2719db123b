/*
 * Two forms that show an SQR program's procedure call tree and its SQR error messages.
 * frmStructureChart does all its work in Load. It adds EventDriven calls for procedures that
 * PRINT, gives each procedure a call level through getLevel, and places a ChartNode per procedure
 * from BEGIN-PROGRAM or BEGIN-REPORT down through drawChildren. It then shifts each level to
 * centre it under its callers and sizes the form, and Paint draws the connecting lines. frmErrors
 * turns SQR error text into rich text whose blue links carry a hidden view line number that
 * rtbErrors_Click sends to frmDebug's code control. Both forms hide rather than close.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Proc = SQRDebug.Procedure;
using ProcCall = SQRDebug.ProcedureCall;
using ProcType = SQRDebug.ProcedureCallType;

namespace SQRDebug
{
	public class frmStructureChart : System.Windows.Forms.Form
	{
		/// <summary>
		/// MARGIN pads the left edge after the final shift and the right and bottom edges when the
		/// client area is sized; SPACE_BETWEEN_BOXES is the horizontal gap added after each box on
		/// a level.
		/// </summary>
		public const int MARGIN = 15;
		public const int SPACE_BETWEEN_BOXES = 10;
		private System.Drawing.Pen _solidBlackPen;
		private System.Drawing.Pen _solidRedPen;
		private System.Drawing.Pen _solidBluePen;
		private System.Drawing.Pen _dottedBlackPen;
		private System.Drawing.Pen _dottedRedPen;
		private System.Drawing.Pen _dottedBluePen;
		private string _programFullName;
		private ProcedureCollection _procedures;
		private ProcedureCallCollection _procedureCalls;
		private Proc [] _proceduresArray;
		private ProcCall[] _procedureCallsArray;
		/// <summary>
		/// _maxLevel is the deepest CallLevel found in Load; _nextLeft holds, per level, the x
		/// where the next box on that level goes and grows by box width plus gap.
		/// </summary>
		private int _maxLevel;
		private int[] _nextLeft;
		/// <summary>
		/// Maps an upper-cased procedure name to its one ChartNode, so a procedure called from
		/// several places is drawn once and later calls reuse its box.
		/// </summary>
		private Hashtable _chartNodes;
		private System.ComponentModel.IContainer components;

		public frmStructureChart(string programFullName, ProcedureCollection procedures, 
			ProcedureCallCollection procedureCalls)
		{
			_programFullName = programFullName;
			_procedures = procedures;
			_procedureCalls = procedureCalls.GetClone();
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void frmStructureChart_Load(object sender, System.EventArgs e)
		{			
			this.Text = _programFullName + " - Program Structure Chart";
			
			// Instantiate Pens
			_solidBlackPen = new Pen(Color.Black, 1f);
			_solidRedPen = new Pen(Color.Red, 2f);
			_solidBluePen = new Pen(Color.Blue, 2f);

			_dottedBlackPen = new Pen(Color.Black, 1f);
			_dottedBlackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			_dottedRedPen = new Pen(Color.Red, 2f);
			_dottedRedPen.DashStyle =  System.Drawing.Drawing2D.DashStyle.Dash;
			_dottedBluePen = new Pen(Color.Blue, 2f);
			_dottedBluePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			

			int lowestCallLevel;

			// First build _proceduresArray
			_proceduresArray = _procedures.GetArray();
			_chartNodes = new Hashtable(_proceduresArray.Length * 2);
			_procedures.ClearChartData();
			
			// Create special ProcedureCalls for procedures that have PRINT statements that will
			// be called at END-REPORT if BEGIN-HEADING or BEGIN-FOOTING are present.
			bool hasHeading = false;
			bool hasFooting = false;
			foreach(Proc procedure in _proceduresArray)
			{
				switch (procedure.Name.ToUpper())
				{
					case "BEGIN-HEADING":
						hasHeading = true;
						break;
					case "BEGIN-FOOTING":
						hasFooting = true;
						break;
				}
			}

			if (hasHeading || hasFooting)
			{
				// Each procedure with PRINTs, other than the heading and footing blocks, is linked
				// to BEGIN-HEADING and/or BEGIN-FOOTING as an EventDriven call, which Paint draws
				// with dashed pens; with both blocks present, one such procedure gains two calls.
				foreach(Proc procedure in _proceduresArray)
				{
					if (procedure.HasPRINTs 
						&& procedure.Name.ToUpper() != "BEGIN-HEADING"
						&& procedure.Name.ToUpper() != "BEGIN-FOOTING")
					{
						if (hasHeading)
						{
							_procedureCalls.Add(procedure.Name, "BEGIN-HEADING", 
								ProcedureCallType.EventDriven);
						}
						if (hasFooting)
						{
							_procedureCalls.Add (procedure.Name, "BEGIN-FOOTING", 
								ProcedureCallType.EventDriven);
						}
					}
				}
			}
			
			// The order of this array sets the left-to-right order of boxes, because drawChildren
			// walks it in sequence.
			_procedureCallsArray = _procedureCalls.GetSortedArray();
			_maxLevel = 0;
			
			// For each procedure called, set CallLevel, and update _maxLevel if needed
			string primaryProcName = string.Empty;
			foreach(Proc procedure in _proceduresArray)
			{
				// Reset RecursionIndicator values to false.
				for(int i=0; i<=_procedureCallsArray.Length-1; i++)				
				{
					_procedureCallsArray[i].RecursionIndicator = false;
				}
				// The level is the longest caller chain back to the root, so a box sits below all
				// of its callers: if BEGIN-PROGRAM calls A and B, and A also calls B, B gets paths
				// of 1 and 2 and takes 2.
				lowestCallLevel = getLevel(procedure.Name.ToUpper());

				procedure.CallLevel = lowestCallLevel;
				if (lowestCallLevel > _maxLevel)
				{
					_maxLevel = lowestCallLevel;
				}

				// Primary procedure for the chart
				if (lowestCallLevel == 0)
				{
					if (procedure.Name.ToUpper() == "BEGIN-PROGRAM"
						|| procedure.Name.ToUpper() == "BEGIN-REPORT")
					{
						primaryProcName = procedure.Name;
					}
				}
			}
			
			// Set array for each level with left position of next procedures at that level
			_nextLeft = new int[_maxLevel + 1];

			// With no root, a single message box is made at level 1, left 20, and Load returns
			// before layout and sizing.
			if (primaryProcName.Length == 0)
			{
				new ChartNode("Did not find BEGIN-PROGRAM or BEGIN-REPORT" +
					"\nin the SQR program.  The chart cannot be drawn.", 1, 20, this, false);
				return;
			}

			// Create selected top node and draw boxes and lines
			ChartNode topNode = new ChartNode (primaryProcName, 0, 0, this, false);
			// The root occupies level 0, so later level-0 boxes start to its right.
			_nextLeft[0] += topNode.Width + SPACE_BETWEEN_BOXES;
			_chartNodes[primaryProcName.ToUpper()] = topNode;
			drawChildren(topNode);

			// Redraw centering what was printed on the chart from the
			// bottom (up) and moving right
			int totalWidth, totalLefts;
			int leastLeft = 0;
			int thisLeft;

			// Across callers on same level, center each one over it's callees
			for (int n=1; n<=_maxLevel; n++)
			{
				totalLefts = 0;
				totalWidth = 0;
				foreach(ProcCall procedureCall in _procedureCallsArray)
				{
					if (procedureCall.CalledProcedure != null 
						&& procedureCall.CalledProcedure.CallLevel == n)
					{
						thisLeft = procedureCall.CalledNode.CenterLine - procedureCall.CallingNode.CenterLine;
						if (thisLeft > totalWidth)
						{
							totalWidth = thisLeft;
						}
						else if (thisLeft < totalLefts)
						{
							totalLefts = thisLeft;
						}
					}
				}

				int thisWidth = (totalLefts + totalWidth);
				if (thisWidth != 0)
				{
					int thisLeftPlacement = (-thisWidth / 2);
					// leastLeft keeps the largest leftward shift of any level, so the whole chart
					// can later move right by that amount.
					if (thisLeftPlacement < leastLeft)
					{
						// this will be the amount we shift the whole chart to the right
						leastLeft = thisLeftPlacement;
					}
					//Get all the procs on this level and move them
					foreach(Control control in this.Controls)
					{
						if (control.GetType().ToString() == "SQRDebug.ChartNode")
						{
							ChartNode node = (ChartNode) control;
							if (node.Level == n)
							{
								node.Left += thisLeftPlacement;
							}
						}
					}
				}
			}
			
			// Adjust for boxes that are less than center of MARGIN and LARGEST
			// bottom to set form size.
			int maximumRight = 0;
			int maximumBottom = 0;
			if (leastLeft <= 0)
			{
				// Every box moves right by -leastLeft plus MARGIN, so the furthest-left shifted
				// box lands at MARGIN: with leastLeft -50, each Left grows by 65. The far right
				// and bottom edges are gathered in the same pass.
				int leftAdjustment = -1 * leastLeft;
				foreach(Control control in this.Controls)
				{
					if (control.GetType().ToString() == "SQRDebug.ChartNode")
					{
						control.Left += leftAdjustment + MARGIN;
						
						if (control.Left + control.Width > maximumRight)
							maximumRight = control.Left + control.Width;
						if (control.Top + control.Height > maximumBottom)
							maximumBottom = control.Top + control.Height;
					}
				}
			}
			// The client area fits the furthest box plus MARGIN; AutoScroll lets a chart larger
			// than the screen scroll.
			ClientSize = new System.Drawing.Size(maximumRight + MARGIN, maximumBottom + MARGIN);
		}

		// Get CallLevel recursively
		private int getLevel(string procName)
		{
			int level = 0;
			foreach(ProcCall procCall in _procedureCallsArray)
			{
				if (procCall.CalledProcName.ToUpper() == procName
					&& procCall.RecursionIndicator == false)
				{
					procCall.RecursionIndicator = true;
					string callerProcName = procCall.CallingProcName.ToUpper();
					int thisLevel;
					if (callerProcName == "BEGIN-PROGRAM"
						|| callerProcName == "BEGIN-REPORT")
					{
						thisLevel = 1;
					}
					else
					{
						thisLevel = 1 + this.getLevel (callerProcName);
					}
					if (thisLevel > level)
					{
						level = thisLevel;
					}
				}
			}
			return level;
		}

		// From topNode, draw the children recursively
		private void drawChildren(ChartNode topNode)
		{
			string parentName = topNode.Text.ToUpper();
			
			// Get children of parent topNode
			foreach(ProcCall procedureCall in _procedureCallsArray)
			{
				// If this name matches with the caller procedure
				if (procedureCall.CallingProcName.ToUpper() == parentName)
				{
					Proc procedure;
					Proc callingProc = _procedures.GetProcedure(topNode.Text);

					procedureCall.CallingProcedure = callingProc;
					procedure = _procedures.GetProcedure(procedureCall.CalledProcName);
					if (procedure != null)
					{
						procedureCall.CalledProcedure = procedure;

						// Get child positions
						int callLevel = procedure.CallLevel;
						procedureCall.CallingNode = topNode;
						if (procedure.DrawnOnChart)
						{
							procedureCall.CalledNode = (ChartNode) _chartNodes[procedureCall.CalledProcName.ToUpper()];
						}
						else
						{
							int thisLeft = _nextLeft[callLevel];
							ChartNode node = new ChartNode(procedure.Name, callLevel, thisLeft, this, procedure.IsInIncludeFile);
							_nextLeft[callLevel] += node.Width + SPACE_BETWEEN_BOXES;
							_chartNodes[procedureCall.CalledProcName.ToUpper()] = node;
							procedure.DrawnOnChart = true;

							// Attatch node
							procedureCall.CalledNode = node;

							// Get grandchildren
							drawChildren(node); // Recursion
						}
					}
				}
			}
		}

		/// <summary>
		/// Linear search on the upper-cased name; it throws ApplicationException rather than
		/// returning a default when the procedure is absent.
		/// </summary>
		private int getLowestCallLevel(string procName)
		{
			foreach(Proc procedure in _proceduresArray)
			{
				if (procedure.Name.ToUpper () == procName)
				{
					return procedure.CallLevel;
				}
			}

			throw new ApplicationException("Did not find CallLevel for procedure = " + procName);
		}

		/// <summary>
		/// Backgrounds are reset before the line loop, so yellow highlighting lasts only while a
		/// box is dragged. Lines run from the caller's bottom centre to the callee's top centre:
		/// red when the caller is dragged, blue when the callee is, black otherwise, and dashed for
		/// EventDriven calls.
		/// </summary>
		private void frmStructureChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// First, set all ChartNode colors to non-highlighted
			foreach(Control chartNode in this._chartNodes.Values)
			{
				chartNode.BackColor = Color.LightYellow;
			}

			Pen pen;
			// Now draw the lines
			foreach(ProcCall procedureCall in _procedureCallsArray)
			{
				if (procedureCall.CallingNode != null && procedureCall.CalledNode != null)
				{					
					if (procedureCall.CallingNode.IsDragging)
					{
						pen = (procedureCall.CallType == ProcedureCallType.EventDriven) ? _dottedRedPen : _solidRedPen;
						procedureCall.CallingNode.BackColor = Color.Yellow;
						procedureCall.CalledNode.BackColor = Color.Yellow;
					}
					else if (procedureCall.CalledNode.IsDragging)
					{
						pen = (procedureCall.CallType == ProcedureCallType.EventDriven) ? _dottedBluePen : _solidBluePen;
						procedureCall.CalledNode.BackColor = Color.Yellow;
						procedureCall.CallingNode.BackColor = Color.Yellow;
					}
					else
					{
						pen = (procedureCall.CallType == ProcedureCallType.EventDriven) ? _dottedBlackPen : _solidBlackPen;
					}

					e.Graphics.DrawLine(pen, procedureCall.CallingNode.BottomCenterPoint, procedureCall.CalledNode.TopCenterPoint);
				}
			}
		}

		/// <summary>
		/// Cancelling the close keeps this instance and its laid-out boxes alive, so it can be
		/// shown again.
		/// </summary>
		private void frmStructureChart_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Don't close, just hide it.
			this.Hide();
			e.Cancel = true;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStructureChart));
			this.SuspendLayout();
			// 
			// frmStructureChart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(527, 373);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(100, 75);
			this.Name = "frmStructureChart";
			this.Text = "Program Structure Chart";
			this.Load += new System.EventHandler(this.frmStructureChart_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmStructureChart_Paint);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStructureChart_FormClosing);
			this.ResumeLayout(false);
		}
	}

	public class frmErrors : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.RichTextBox rtbErrors;
		private ExtendedButton btnClose;
		private System.Windows.Forms.ProgressBar progressBar;
		private frmDebug _frmDebug;
		/// <summary>
		/// Set by Close or a close attempt; DisplayErrors checks it on each line, and its DoEvents
		/// call lets such clicks arrive mid-loop.
		/// </summary>
		private bool _cancelErrorsDisplay;

		public frmErrors(frmDebug frmDebug)
		{
			_frmDebug = frmDebug;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrors));
			rtbErrors = new System.Windows.Forms.RichTextBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.btnClose = new ExtendedButton();
			this.SuspendLayout();
			// 
			// rtbErrors
			// 
			this.rtbErrors.BackColor = System.Drawing.SystemColors.Window;
			this.rtbErrors.Cursor = System.Windows.Forms.Cursors.Default;
			this.rtbErrors.Dock = System.Windows.Forms.DockStyle.Top;
			this.rtbErrors.Location = new System.Drawing.Point(0, 0);
			this.rtbErrors.Name = "rtbErrors";
			this.rtbErrors.ReadOnly = true;
			this.rtbErrors.Size = new System.Drawing.Size(431, 188);
			this.rtbErrors.TabIndex = 0;
			this.rtbErrors.Text = "";
			this.rtbErrors.Click += new System.EventHandler(this.rtbErrors_Click);
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.progressBar.Location = new System.Drawing.Point(12, 264);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(109, 16);
			this.progressBar.TabIndex = 2;
			this.progressBar.Visible = false;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(344, 261);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmErrors
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(220)))), ((System.Int32)(((System.Byte)(235)))), ((System.Int32)(((System.Byte)(255)))));
			this.ClientSize = new System.Drawing.Size(431, 288);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.rtbErrors);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(220, 120);
			this.Name = "frmErrors";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SQR Errors and Messages";
			this.TopMost = true;
			this.Activated += new System.EventHandler(this.frmErrors_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmErrors_FormClosing);
			this.Resize += new System.EventHandler(this.frmErrors_Resize);
			this.ResumeLayout(false);
		}

		private void frmErrors_Resize(object sender, System.EventArgs e)
		{
			// Keeps the text box ending 6 pixels above the Close button at any form size.
			rtbErrors.Height = btnClose.Top - 6;
		}

		private void frmErrors_Activated(object sender, System.EventArgs e)
		{
			frmErrors_Resize(sender, e);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			_cancelErrorsDisplay = true;
			this.Hide();
		}

		private void frmErrors_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			_cancelErrorsDisplay = true;
			this.Hide();
			e.Cancel = true;
		}

		/// <summary>
		/// Message lines build up in storeString until a blank line or an "(SQR " line follows a
		/// captured line number. The buffer is then written out, followed by a blue underlined link
		/// and the view line number as "*N*" in white, which rtbErrors_Click reads back.
		/// </summary>
		public bool DisplayErrors(string errorFileContents, SourceLineCollection sourceLines)
		{
			// Returns true if an SQR size limit was reached

			bool keepOutput = true;
			bool withinGenerated = false; // error inside generated code or only inside generated code

			int lastGoodLine;
			try
			{
				// Error lines past the last source line's ExecSourceLineNo count as generated
				// code; if the lookup throws, 999999 treats every line as user code.
				lastGoodLine = sourceLines[sourceLines.Count-1].ExecSourceLineNo;
			}
			catch
			{
				lastGoodLine = 999999;
			}

			string linkText = "Approximate location of error";
			string text;
			int viewLine = -1;
			
			char [] colonMarker = new char[]{':'};
			char [] dotMarker = new char[]{'.'};			
			Font underlineFont = new Font(rtbErrors.Font, FontStyle.Underline);

			bool userCodeErrorSeen = false;
			bool doDisplayEnvVarAlert = false;
			string storeString = null;

			string[] lines = errorFileContents.Split(new string[]{"\r\n","\r","\n"},StringSplitOptions.None);
			_cancelErrorsDisplay = false;
			progressBar.Value = 0;

			// The progress bar appears only for more than 100 lines, but Value still advances for
			// shorter input.
			if (lines.Length > 100)
			{
				progressBar.Maximum = lines.Length;
				progressBar.Visible = true;
			}

			foreach(string line in lines)
			{							
				if (_cancelErrorsDisplay)
				{
					break;
				}
				progressBar.Value += 1;
				text = line;

				bool lineIsBlank = (text.Trim().Length == 0);
				// Insert line reference if this is the end of an error message
				if (lineIsBlank || text.StartsWith(@"(SQR "))
				{
					if (viewLine >= 0)
					{
						if (keepOutput)
						{
							if (storeString != null)
							{
								rtbErrors.AppendText(storeString);
								storeString = null;

								if (!withinGenerated)
								{
									rtbErrors.SelectionStart = rtbErrors.Text.Length;
									rtbErrors.SelectionColor = System.Drawing.Color.FromArgb(0, 0, 255);
									rtbErrors.SelectionFont = underlineFont;
									rtbErrors.SelectedText = linkText;

									rtbErrors.SelectionStart = rtbErrors.Text.Length;
									rtbErrors.SelectionColor = System.Drawing.Color.White;
									rtbErrors.AppendText("*" + viewLine.ToString() + "*\n");
								}
							}
							System.Windows.Forms.Application.DoEvents();
						}
						viewLine = -1;
					}
				}	

				// This line is at end of error stream.  Start showing errors again
				if (text.Trim() == "Errors were found in the program file.")
				{
					keepOutput = true;
				}	
								
				// If the line appears to be a line number lead-in, set the line number
				// number to the value that appears in the line;
				int leadInKind = 0;
				if (text.StartsWith("Error on line "))
				{
					leadInKind = 1;
				}
				if (text.StartsWith(@"(SQR ") 
					&& text.Contains(" on line "))
				{
					leadInKind = 2;
				}
				if (text.StartsWith("Warning on line "))
				{
					leadInKind = 3;
				}
				if (leadInKind > 0)
				{
					int lineNumber;

					switch (leadInKind)
					{
						case 1: 
							lineNumber = int.Parse(text.Substring(14).Trim(colonMarker));
							text = "Error:";
							break;

						case 2:
							int atPosition = text.LastIndexOf(" on line ");
							lineNumber = int.Parse(text.Substring(atPosition+9).Trim(dotMarker));
							text = text.Substring(0, atPosition);
							break;

						case 3:
							lineNumber = int.Parse(text.Substring(16).Trim(colonMarker));
							text = "Warning:";
							break;

						default:
							// Can't get here
							lineNumber = 0;
							break;
					}
					viewLine = sourceLines.GetViewLineFromExecLine(lineNumber);
					// Once any error in user code is seen, later errors in generated code are
					// hidden until the "Errors were found" line turns output back on. If generated
					// code errors first, it is shown under a relabelled lead-in.
					if (lineNumber <= lastGoodLine)
					{
						userCodeErrorSeen = true;
						withinGenerated = false;
					}
					else
					{
						withinGenerated = true;
						if (userCodeErrorSeen)
						{
							keepOutput = false;
						}
						else
						{
							text = "Error [in generated code]:";
						}
					}
				}
				else
				{				
					// Inside generated code, replace the message
					if (withinGenerated)
					{
						bool sectionError =
							line.Contains("Command not allowed in this section:")
							|| line.Contains("Did not find end of paragraph");

						if (sectionError)
						{
							text = "There is a mismatch between BEGIN- and END- lines in the program or an #INCLUDE file. "
								+ "If other error messages were displayed above, evaluate them; otherwise, if this is the first error message displayed, "
								+ "carefully check your program, with special attention given to the LAST procedure. "
								+ "(Remember to check included files if #INCLUDEs are at the end of your program.) "
								+ "If you cannot find the coding error, try running the program in \"Run without debugging\" mode "
								+ "and checking any messages returned by SQR.\r\n";
						}
					}

					if (withinGenerated
						&& line.Contains(@"Database commit failed."))
					{
						text = @"Database COMMIT failed." + "\r\n\r\n"
							+ @"Debugger message:" + "\r\n"
							+ "Issuing a COMMIT while a BEGIN-SELECT loop is active can cause unpredicatable results, "
							+ "such as this error, under certain databases and configurations. Unfortunately, this error cannot be trapped."
							+ "\r\n\r\n"
							+ "The debugger can be configured to warn you of this when you click the COMMIT button. "
							+ "See Tools > Options > Run-Time Messages.";
					}

				}

				if (keepOutput)
				{
					if (text.StartsWith(Global.GeneratedStatementStart))
					{
						// Disregard any message that preceeds Error
						storeString = null;
					}
					else
					{							
						// Concatenating onto a null storeString yields just the new text, so no
						// separate start case is needed.
						storeString += text + "\n";
					}
				}

				string textUpper;
				textUpper = text.ToUpper();

				// Determine if an SQR size limit was reached
				if (textUpper.Contains("USE -MFILE TO INCREASE")
					|| textUpper.Contains("HAS REACHED THE ARCHITECTURAL LIMIT"))
				{
					if ((textUpper.IndexOf("PROGLINES") >= 0)
						|| (textUpper.IndexOf("PROGLINEPARS") >= 0)
						|| (textUpper.IndexOf("STRINGSPACE") >= 0)
						|| (textUpper.IndexOf("VARIABLES") >= 0))
					{
						doDisplayEnvVarAlert = true;
					}
				}

				// Terminate errors that follow misplaced environment variable error
				if (text.StartsWith("There is a mismatch"))
				{
					keepOutput = false;
				}
			}

			// Leftover text is written without a link, since no closing blank line arrived.
			if (storeString != null)
			{
				rtbErrors.AppendText(storeString);
			}
			progressBar.Visible = false;
			// The caret moves to the top only when no size-limit alert follows.
			if (!doDisplayEnvVarAlert)
			{
				rtbErrors.SelectionStart = 0;
			}
			return doDisplayEnvVarAlert;
		}

		/// <summary>
		/// Acts only when the caret is in blue link text. For a click in "Approximate location of
		/// error*57*", the text from the caret splits on '*' into at most 3 parts, and part 1 gives
		/// 57, which is sent to HighlightCodeLine; focus then returns to this form.
		/// </summary>
		private void rtbErrors_Click(object sender, System.EventArgs e)
		{
			char[] starMarker = new char[]{'*'};
			Color selectionColor = rtbErrors.SelectionColor;
			if (selectionColor.R == 0 && selectionColor.G == 0 && selectionColor.B == 255)
			{
				string viewLineString = rtbErrors.Text.Substring(rtbErrors.SelectionStart).Split(starMarker, 3)[1];
				_frmDebug.ctlCode.HighlightCodeLine(int.Parse(viewLineString));
				this.Focus();
			}
		}
	}
}
