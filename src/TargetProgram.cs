namespace SQRDebug
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Windows.Forms;

	public partial class TargetProgram
	{
		// One instance exists for each target SQR program that is loaded into
		// the debugger. It tokenizes the SQR source program and builds a
		// modified SQR program that has calls to the debugger's trap procedure
		// automatically inserted. The modified program is written to a disk
		// file and is then executed for the user.

		private SQRRuntimeEnvironment _runtime;

		private SourceStatistics _sourceStatistics;

		private string _databaseType;

		/// <summary>
		/// Generated program text; Emit appends each line with a trailing "\n", and GetExecSource
		/// later replaces the [[[...]]] placeholders in it.
		/// </summary>
		private StringBuilder _execSource;

		/// <summary>
		/// Encoding the StreamReader reported while reading the first line of the main file; Parse
		/// resets it to null so the startup-code file's encoding is not kept.
		/// </summary>
		private Encoding _encodingUsed;

		/// <summary>
		/// Every substitution variable definition in the order seen, with its line number, value
		/// and flow-control level; a redefinition adds another entry instead of replacing one.
		/// </summary>
		private ArrayList _subVars;

		/// <summary>
		/// Current value of each substitution variable by name; a null lookup means "not defined",
		/// which is what #IFDEF, #IFNDEF and ASK test for.
		/// </summary>
		private Hashtable _subVarCurrValues;

		/// <summary>
		/// Keyed by the InternalName of a Variable built from name, type, procedure number, include
		/// level and LOCAL flag, so a lookup must rebuild a Variable with the same arguments to hit
		/// the same entry.
		/// </summary>
		private Hashtable _variables;

		private string[] _variableRows;

		/// <summary>
		/// Read by GetVariableByPosition; indices outside the array give null there.
		/// </summary>
		private Variable[,] _rowColPositions;

		/// <summary>
		/// CREATE-ARRAY layouts keyed by the upper-cased array name.
		/// </summary>
		private Hashtable _SQRArrays;

		/// <summary>
		/// Line numbers (in the _lineNo sequence) of trappable statements that received a requested
		/// automatic breakpoint.
		/// </summary>
		private ArrayList _automaticBreakpoints;

		/// <summary>
		/// Set from outside; the next trappable statement ParseFile meets consumes it and clears
		/// it.
		/// </summary>
		private bool _automaticBreakpointRequested;

		private ProcedureCollection _procedures;

		private Procedure _currProcedure;

		private ProcedureCallCollection _procedureCalls;

		private SourceLineCollection _sourceLines;

		private TokenizerLogicalStatementInfo _currStatement;

		/// <summary>
		/// Incremented at each BEGIN-PROCEDURE; program, report, heading and footing sections and
		/// globals all use 0.
		/// </summary>
		private int _currProcNo;

		private int _varCountChar;

		private int _varCountNum;

		private int _arrayFieldCount;

		private int _charCols;

		private int _numCols;

		/// <summary>
		/// Count of lines emitted so far; each SourceLine stores it so view lines can be mapped to
		/// generated lines.
		/// </summary>
		private int _execSourceLineNo;

		/// <summary>
		/// Running character offset into the concatenated view text, advanced by each line's length
		/// plus one for its newline.
		/// </summary>
		private int _charIndex;

		/// <summary>
		/// Line counter shared across the main file and all includes; starting at -1 makes the
		/// first line read number 0.
		/// </summary>
		private int _lineNo;

		private int _viewSourceLineNo;

		private int _maxLineLength;

		/// <summary>
		/// Line of the last trap emitted, the base for the short relative trap form in EmitTrap.
		/// </summary>
		private int _prevTrapLineNo;

		/// <summary>
		/// Line whose trap must be emitted at the start of the next statement; -1 means nothing is
		/// pending.
		/// </summary>
		private int _deferredTrapLine;

		/// <summary>
		/// When true, the next trap uses the absolute form even if it is within three lines of the
		/// previous trap.
		/// </summary>
		private bool _prevStmtIsFlowTarget;

		private bool _inAnyProcArea;

		private bool _inSETUP;

		private bool _inSQLArea;

		private bool _inSELECT;

		private bool _inLOCALProc;

		private bool _inDECLAREVARIABLE;

		/// <summary>
		/// Set after GET, SUBTRACT, EXTRACT or ARRAY-SUBTRACT without FROM, so a following FROM
		/// line is read as part of that statement and not as the SQL FROM of a SELECT.
		/// </summary>
		private bool _needFROM;

		private int _flowControlLevel;

		/// <summary>
		/// Counts open IF statements inside the current BEGIN-SELECT only; it is reset there and
		/// used to decide whether an ELSE is trappable.
		/// </summary>
		private int _ifLevel;

		private readonly int MAX_IF_NESTING_LEVEL;

		private int _currIFLevel;

		/// <summary>
		/// Entry n is true when code at #IF nesting level n is active; entry 0 stays true so code
		/// outside any #IF is active.
		/// </summary>
		private bool[] _IFLevelSwitches;

		/// <summary>
		/// -1 before any file is opened, 0 for the main file and 1 or more inside #INCLUDE files.
		/// </summary>
		private int _currINCLUDELevel;

		private readonly int MAX_INCLUDE_NESTING_LEVEL;

		private string _deferredTrapKeyword;

		private bool _debugStatusOn;

		/// <summary>
		/// Copied from the runtime's RetryParse flag; when set, no traps are emitted inside include
		/// files.
		/// </summary>
		private bool _retryingLargeProgram;

		private TreeView _map;

		private TreeNode _lastTreeNode;

		/// <summary>
		/// Indexed [letter, case]: column 0 records 'A' to 'Z', column 1 records 'a' to 'z', each
		/// flagged when a one-character quoted constant of that letter is seen.
		/// </summary>
		private bool[,] _oneCharConstantsFound;

		public TargetProgram(SQRRuntimeEnvironment runtime, SourceStatistics sourceStatistics, string databaseType)
		{
			// The -1 starting values make the first increment in ParseFile or line recording
			// produce 0.
			this._lineNo = -1;
			this._viewSourceLineNo = -1;
			this._maxLineLength = 1;
			this._deferredTrapLine = -1;
			this.MAX_IF_NESTING_LEVEL = 10;
			this._currINCLUDELevel = -1;
			this.MAX_INCLUDE_NESTING_LEVEL = 4;
			this._deferredTrapKeyword = "";
			this._debugStatusOn = true;
			this._runtime = runtime;
			this._sourceStatistics = sourceStatistics;
			// Trimmed so the exact comparison in DatabaseUsed is not upset by surrounding spaces.
			this._databaseType = databaseType.Trim();
		}

		/// <summary>
		/// Clears the collections created by Build, so it has to be called only after Build has
		/// run.
		/// </summary>
		public void Dispose()
		{
			this._execSource = null;

			this._subVars.Clear();
			this._subVars = null;

			this._subVarCurrValues.Clear();
			this._subVarCurrValues = null;

			this._variables.Clear();
			this._variables = null;

			this._SQRArrays.Clear();
			this._SQRArrays = null;

			this._automaticBreakpoints = null;

			this._procedures = null;

			this._procedureCalls = null;

			this._sourceLines = null;

			this._map.Dispose();
			this._map = null;

			this._lastTreeNode = null;
			this._runtime = null;
			this._sourceStatistics = null;
		}

		public bool Build()
		{
			// All parse state is allocated here, so a TargetProgram is built once per load and its
			// results read afterwards.
			this._execSource = new StringBuilder(0x16e360);
			this._subVars = new ArrayList(0x3e8);
			this._subVarCurrValues = new Hashtable(0x3e8);
			this._variables = new Hashtable(0x3e8);
			this._SQRArrays = new Hashtable(0xc8);
			this._procedures = new ProcedureCollection();
			this._procedureCalls = new ProcedureCallCollection();
			this._sourceLines = new SourceLineCollection();
			this._currStatement = new TokenizerLogicalStatementInfo();
			this._automaticBreakpoints = new ArrayList(50);
			this._runtime.InitParameterList();
			this._map = new TreeView();
			this._retryingLargeProgram = this._runtime.RetryParse;
			// One slot per #IF level plus slot 0; with a limit of 10, levels 1 to 10 fit.
			this._IFLevelSwitches = new bool[this.MAX_IF_NESTING_LEVEL + 1];
			this._IFLevelSwitches[0] = true;
			this._oneCharConstantsFound = new bool[0x1a, 2];
			for (int j = 1; j < this._IFLevelSwitches.Length; j++)
			{
				this._IFLevelSwitches[j] = false;
			}
			// Include folders and parameter files are registered with the source statistics
			// together with every parsed file.
			foreach (string s in this._runtime.IncludeFolders)
			{
				this._sourceStatistics.Add(new SQRDebug.SourceFileDir(s, true));
			}
			foreach (string s in this._runtime.ParameterFiles)
			{
				this._sourceStatistics.Add(new SQRDebug.SourceFileDir(s, false));
			}
			// Predefined variables get a reference count of 2 and both referenced flags, so they
			// appear in the variable views even when the program never uses them; a "$" prefix
			// counts them as character, anything else as numeric.
			foreach (Variable predefinedVariable in SymbolTable.PredefinedVariables)
			{
				predefinedVariable.ReferenceCount = 2;
				predefinedVariable.ReferencedInDebugOnSection = true;
				predefinedVariable.ReferencedInMainProgram = true;
				this._variables[predefinedVariable.InternalName] = predefinedVariable;
				if (predefinedVariable.Name.Substring(0, 1) == "$")
				{
					this._varCountChar++;
				}
				else
				{
					this._varCountNum++;
				}
			}
			// Parsing fills _execSource, the variable tables and the column counts before the
			// generated source is handed to DebuggerSQRSource for writing.
			this.Parse();
			DebuggerSQRSource debuggerSource = new DebuggerSQRSource(this._execSource, this._variableRows, this._databaseType, this._charCols, this._numCols);
			debuggerSource.WriteSource();
			return true;
		}

		public int MaxLineLength
		{
			get
			{
				return this._maxLineLength;
			}
		}

		public Hashtable Variables
		{
			get
			{
				return this._variables;
			}
		}

		public Hashtable SQRArrays
		{
			get
			{
				return this._SQRArrays;
			}
		}

		public SQRArray GetArray(Variable var)
		{
			return (SQRArray)this._SQRArrays[var.InternalName];
		}

		public ProcedureCollection Procedures
		{
			get
			{
				return this._procedures;
			}
		}

		public ProcedureCallCollection ProcedureCalls
		{
			get
			{
				return this._procedureCalls;
			}
		}

		public bool[,] OneCharConstantsFound
		{
			get
			{
				return this._oneCharConstantsFound;
			}
		}

		public ArrayList SubVars
		{
			get
			{
				return this._subVars;
			}
		}

		public SourceLineCollection SourceLines
		{
			get
			{
				return this._sourceLines;
			}
		}

		public bool DatabaseUsed
		{
			get
			{
				return this._databaseType != "No Database Login";
			}
		}

		public System.Text.Encoding EncodingUsed
		{
			get
			{
				// Returns the detected encoding only when it is one of the five standard Encoding
				// instances, compared by reference; any other encoding, or none, yields
				// Encoding.Default.
				return ((((this._encodingUsed == System.Text.Encoding.ASCII) || (this._encodingUsed == System.Text.Encoding.BigEndianUnicode)) || ((this._encodingUsed == System.Text.Encoding.Unicode) || (this._encodingUsed == System.Text.Encoding.UTF7))) || (this._encodingUsed == System.Text.Encoding.UTF8)) ? this._encodingUsed : System.Text.Encoding.Default;
			}
		}

		public bool DebugStatusOn
		{
			set
			{
				this._debugStatusOn = value;
				// The explanatory message appears at most once per SourceStatistics, only when
				// debugging is switched off and the DEBUG-OFF warning setting is "Y".
				if (!this._debugStatusOn && !(this._sourceStatistics.DebugOffMessageIssued || (RegistrySettings.WarningDebugOff != "Y")))
				{
					string msg = "Sections marked with !DEBUG-OFF were found in this program or its #INCLUDE files. These sections will execute but cannot be \"stepped\". Variables defined within these sections cannot be viewed or modified. The statements will not appear in the Last 100 Statements pane, and they will not be timed by the Profiler.\n\nThis is not an error. Marking a section with !DEBUG-OFF is useful in reducing the overhead added by the debugger and avoiding SQR's maximum limits on program size.\n\nIf a procedure executes immediately without stepping, it may be part of a !DEBUG-OFF section. Move or remove the !DEBUG-OFF, or surround the section of code with a !DEBUG-ON / !DEBUG-OFF pair, if you wish to step through the code and view its variables.\n\nSee Help for more information.";
					TopMostMessageBox.Show(msg, "DEBUG-OFF Section(s) Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this._sourceStatistics.DebugOffMessageIssued = true;
				}
			}
		}

		public bool AutomaticBreakpointRequested
		{
			set
			{
				this._automaticBreakpointRequested = value;
			}
		}

		public ArrayList AutomaticBreakpoints
		{
			get
			{
				return this._automaticBreakpoints;
			}
		}

		/// <summary>
		/// "[array]" looks up an array, an empty procName looks up a global (procedure 0), and any
		/// other name uses that procedure's number and LOCAL flag; the current include level is
		/// passed as well.
		/// </summary>
		public Variable GetVariable(string name, string procName)
		{
			Variable v;
			if (procName == "[array]")
			{
				v = new Variable(name, VariableType.Array, 0, this._currINCLUDELevel, false);
			}
			else if (procName.Length == 0)
			{
				v = new Variable(name, VariableType.Variable, 0, this._currINCLUDELevel, false);
			}
			else
			{
				Procedure p = this._procedures.GetProcedure(procName);
				v = new Variable(name, VariableType.Variable, p.ProcNo, this._currINCLUDELevel, p.IsLOCAL);
			}
			return this._variables.ContainsKey(v.InternalName) ? ((Variable)this._variables[v.InternalName]) : null;
		}

		/// <summary>
		/// Finds the procedure containing lineNo; a line outside every recorded procedure is looked
		/// up as a global.
		/// </summary>
		public Variable GetVariable(string name, int lineNo)
		{
			Variable v;
			Procedure p = this._procedures.GetProcedure(lineNo);
			if (p == null)
			{
				v = new Variable(name, VariableType.Variable, 0, this._currINCLUDELevel, false);
			}
			else
			{
				v = new Variable(name, VariableType.Variable, p.ProcNo, this._currINCLUDELevel, p.IsLOCAL);
			}
			return this._variables.ContainsKey(v.InternalName) ? ((Variable)this._variables[v.InternalName]) : null;
		}

		public Procedure GetProcedure(string name)
		{
			return this._procedures.GetProcedure(name);
		}

		/// <summary>
		/// Works on a copy of the generated text, substituting the four file paths from the runtime
		/// passed in rather than the one held by this object.
		/// </summary>
		public string GetExecSource(SQRRuntimeEnvironment runtime)
		{
			string targetProgramSource = this._execSource.ToString();
			targetProgramSource = targetProgramSource.Replace("[[[EXECFILE]]]", runtime.ExecFile);
			targetProgramSource = targetProgramSource.Replace("[[[SETUPFILE]]]", runtime.SetupFile);
			targetProgramSource = targetProgramSource.Replace("[[[COMMFILED2S]]]", runtime.CommFileD2S);
			targetProgramSource = targetProgramSource.Replace("[[[COMMFILES2D]]]", runtime.CommFileS2D);
			return targetProgramSource;
		}

		public void ForceReInit()
		{
			this._sourceStatistics.ForceReInit();
		}

		private void Parse()
		{
			// Each switch character defines its own substitution variable with an empty value, so
			// #IFDEF sees it as defined; switches "ab" define DEBUG, DEBUGA and DEBUGB.
			string DEBUGSwitches = this._runtime.DEBUGSwitches;
			if (DEBUGSwitches != null)
			{
				this._subVarCurrValues["DEBUG"] = string.Empty;
				this._subVars.Add(new SubVar("DEBUG", 0, string.Empty, 0));
				int q = 0;
				while (q < DEBUGSwitches.Length)
				{
					string s = "DEBUG" + DEBUGSwitches.Substring(q, 1).ToUpper();
					this._subVarCurrValues[s] = string.Empty;
					this._subVars.Add(new SubVar(s, 0, string.Empty, 0));
					q++;
				}
			}
			// Startup code is wrapped in a begin-setup/end-setup block, written to a temporary
			// file, parsed ahead of the main program and then deleted.
			if (RegistrySettings.StartupCode.Trim().Length > 0)
			{
				string startFile = this._runtime.StartupCodeFile;
				using (StreamWriter sw = new StreamWriter(startFile, false))
				{
					sw.WriteLine("begin-setup  ! Code added by debugger from Tools | Options | SQR Startup Code");
					sw.WriteLine(RegistrySettings.StartupCode);
					sw.WriteLine("end-setup    ! End of code added by debugger");
					sw.WriteLine("");
					sw.Close();
				}
				this.ParseFile(startFile);
				File.Delete(startFile);
			}
			this._encodingUsed = null;
			this.ParseFile(this._runtime.SQRFullPath);
			// Any #IF level still open after the main file and all its includes means an #ENDIF is
			// missing.
			if (this._currIFLevel > 0)
			{
				throw new SQRCodeException("Reached end of source files but did not find an #ENDIF to match each #IF.", true);
			}
			this.AssignVariablePositions();
		}

		private void ParseFile(string filePath)
		{
			TokenizerLineInfo lineInfo;
			string inputLine;
			string directive;
			TokenizerRule rule = TokenizerRule.DefaultGroup;
			int physicalLineNo = 0;
			// Each call is one nesting level; with a limit of 4, the main file at level 0 can have
			// includes nested four deep.
			this._currINCLUDELevel++;
			if (this._currINCLUDELevel > this.MAX_INCLUDE_NESTING_LEVEL)
			{
				throw new SQRCodeException("#INCLUDEs are nested too deeply at file " + filePath + ".", true);
			}
			// The main file becomes the root node of the map tree unless it is the temporary
			// startup file; included files are added beneath the current node at their nesting
			// level.
			if (this._currINCLUDELevel == 0)
			{
				if (!filePath.EndsWith("_startup.tmp"))
				{
					TreeNode node = new TreeNode(filePath);
					node.Tag = "FILE" + this._lineNo.ToString();
					this._map.Nodes.Add(node);
					this._lastTreeNode = node;
				}
			}
			else
			{
				new IncludeFile(filePath).AddToTree(this._currINCLUDELevel, ref this._lastTreeNode, this._lineNo);
			}
			this._sourceStatistics.Add(new SQRDebug.SourceFileDir(filePath, false));
			// The StreamReader detects the encoding from a byte order mark and falls back to
			// Encoding.Default.
			StreamReader reader = new StreamReader(filePath, System.Text.Encoding.Default, true);
			try
			{
				while ((inputLine = reader.ReadLine()) != null)
				{
					Tokenizer tokenizer;
					Symbol symbol;
					Variable var;
					TokenInfo thisToken;
					int oneCharConstantAscii;
					if (this._encodingUsed == null)
					{
						this._encodingUsed = reader.CurrentEncoding;
					}
					this._lineNo++;
					physicalLineNo++;
					// Captured before the line's own directive can change the #IF state, so the
					// directive line is judged by the state in force when it was reached.
					bool thisLineActive = this.IsActiveCode;
					bool emitRTF = false;
					// Working copies used for this line's SourceLine: BEGIN-PROCEDURE updates them
					// to the new procedure, while END-PROCEDURE resets only the fields, so the END
					// line is still recorded as part of its procedure.
					int tempProcNo = this._currProcNo;
					bool tempInLOCAL = this._inLOCALProc;
					tokenizer = new Tokenizer(inputLine, this._runtime, this, this._currStatement);
					lineInfo = tokenizer.Parse(true, rule, true, this._subVarCurrValues, this._inSQLArea, this._inSELECT, this._procedureCalls, this._currProcedure, thisLineActive);
					// The rule returned is passed to the next line so tokenizer state carries over
					// line breaks.
					rule = lineInfo.RuleUsed;
					if (lineInfo.IsCompilerDirective())
					{
						thisToken = (TokenInfo)lineInfo.Tokens[0];
						directive = thisToken.Token;
						if (directive == "ASK")
						{
							// ASK is honoured only in active code and only between BEGIN-SETUP and
							// END-SETUP.
							if (thisLineActive)
							{
								if (!this._inSETUP)
								{
									throw new SQRCodeException("ASK found outside of SETUP section:\n" + lineInfo.InputLine, true);
								}
								this.DirectiveASK(lineInfo);
							}
						}
						else if (directive == "#DEFINE")
						{
							this.DirectiveDEFINE(lineInfo);
						}
						else if ((directive == "#IFDEF") || (directive == "#IFNDEF"))
						{
							this.DirectiveIFDEF(lineInfo, thisToken, filePath, physicalLineNo, thisLineActive);
						}
						else if (directive == "#IF")
						{
							this.DirectiveIF(lineInfo, filePath, physicalLineNo, thisLineActive);
						}
						else if (directive == "#ELSE")
						{
							this.DirectiveELSE(filePath, physicalLineNo, ref thisLineActive);
						}
						else if ((directive == "#ENDIF") || (directive == "#END-IF"))
						{
							this.DirectiveENDIF(thisToken, filePath, physicalLineNo, ref thisLineActive);
						}
						else if (directive == "#INCLUDE")
						{
							// The #INCLUDE line is recorded before the included file is parsed so
							// its view line comes before the included lines; emitRTF stops it
							// being recorded again below.
							lineInfo.CreateRTF(thisLineActive, false);
							this._viewSourceLineNo++;
							this.AddToSourceLineCollection(lineInfo, tempProcNo, tempInLOCAL, thisLineActive);
							emitRTF = true;
							if (thisLineActive && (lineInfo.Tokens.Count > 1))
							{
								this.DirectiveINCLUDE((TokenInfo)lineInfo.Tokens[1], ref thisLineActive);
							}
						}
						else if (thisToken.Token.StartsWith("#DEBUG"))
						{
							// A directive starting with #DEBUG reaching this point aborts the
							// parse with an ApplicationException.
							throw new ApplicationException();
						}
					}
					else
					{
						if (thisLineActive)
						{
							if (lineInfo.IsStatementStart())
							{
								string firstToken = lineInfo.TokenValue(0);
								// A pending FROM is dropped as soon as a new statement starts with
								// anything other than FROM.
								if (this._needFROM && firstToken != "FROM")
								{
									this._needFROM = false;
								}
								if (firstToken == "WHEN" || firstToken == "WHEN-OTHER")
								{
									this._prevStmtIsFlowTarget = true;
								}
								// A deferred trap is released at the start of the next statement;
								// after BEGIN-PROCEDURE it waits until any DECLARE-VARIABLE block
								// has reached END-DECLARE, so the trap lands after the
								// declarations.
								if (this._deferredTrapLine != -1)
								{
									bool deferredTrapSatisfied = false;
									if (this._deferredTrapKeyword == "BEGIN-PROCEDURE")
									{
										if (firstToken == "DECLARE-VARIABLE")
										{
											this._inDECLAREVARIABLE = true;
										}
										if (!this._inDECLAREVARIABLE)
										{
											deferredTrapSatisfied = true;
										}
									}
									else
									{
										deferredTrapSatisfied = true;
									}
									if (deferredTrapSatisfied)
									{
										if (this._deferredTrapKeyword == "BEGIN-PROGRAM" || this._deferredTrapKeyword == "BEGIN-REPORT")
										{
											// Before the first trap of BEGIN-PROGRAM or
											// BEGIN-REPORT, $sqr-program is set to the program
											// path, with single quotes doubled for an SQR string
											// literal.
											this.EmitSource(" let $sqr-program = '" + this._runtime.SQRFullPath.Replace("'", "''") + "'");
										}
										this.EmitTrap(null, null, this._deferredTrapLine);
										this._deferredTrapLine = -1;
									}
								}
								symbol = SymbolTable.GetSymbol(firstToken);
								// Statements the symbol table marks TrapAfter get their trap at
								// the start of the next statement; all others get it immediately
								// before this line is emitted.
								if (symbol.TrappableStatement && this.checkReallyTrappable(firstToken, lineInfo))
								{
									if (symbol.TrapAfter)
									{
										this._deferredTrapLine = this._lineNo;
										this._deferredTrapKeyword = lineInfo.TokenValue(0);
									}
									else
									{
										this.EmitTrap(lineInfo, symbol, this._lineNo);
									}
									if (this._automaticBreakpointRequested)
									{
										this._automaticBreakpoints.Add(this._lineNo);
										this._automaticBreakpointRequested = false;
									}
								}
								if (firstToken == "BEGIN-PROCEDURE")
								{
									this._currProcNo++;
									tempProcNo = this._currProcNo;
									// A parameter list "(" or the LOCAL keyword makes the
									// procedure local, which changes how its variables are scoped.
									if (lineInfo.ContainsToken("(") || lineInfo.ContainsToken("LOCAL"))
									{
										this._inLOCALProc = true;
										tempInLOCAL = this._inLOCALProc;
									}
									this._currProcedure = new Procedure(lineInfo.TokenOriginalValue(1), this._currProcNo, this._inLOCALProc, this._currINCLUDELevel, this._lineNo);
									this._currProcedure.AddToTree(this._currINCLUDELevel, ref this._lastTreeNode);
									this._inAnyProcArea = true;
								}
								else if ((firstToken == "BEGIN-PROGRAM") || (firstToken == "BEGIN-REPORT") || (firstToken == "BEGIN-HEADING") || (firstToken == "BEGIN-FOOTING"))
								{
									this._currProcedure = new Procedure(lineInfo.TokenOriginalValue(0), 0, false, this._currINCLUDELevel, this._lineNo);
									this._currProcedure.AddToTree(this._currINCLUDELevel, ref this._lastTreeNode);
									this._inAnyProcArea = true;
								}
								else if (firstToken == "BEGIN-SETUP")
								{
									this._inSETUP = true;
								}
								else
								{
									// Closing a section stores its end line and adds it to the
									// procedure collection; a flush trap is emitted for every
									// section end except END-PROCEDURE.
									if ((firstToken == "END-PROCEDURE") || (firstToken == "END-PROGRAM") || (firstToken == "END-REPORT") || (firstToken == "END-HEADING") || (firstToken == "END-FOOTING"))
									{
										if (this._currProcedure != null)
										{
											this._currProcedure.EndLineNo = this._lineNo;
											this._procedures.Add(this._currProcedure);
											this._currProcedure = null;
										}
										if (firstToken != "END-PROCEDURE")
										{
											this.EmitFlushTrap();
										}
										this._inLOCALProc = false;
										this._inAnyProcArea = false;
									}
									else if (firstToken == "END-SETUP")
									{
										this._inSETUP = false;
									}
									else if (firstToken == "STOP")
									{
										this.EmitFlushTrap();
									}
									else if (firstToken == "BEGIN-SELECT")
									{
										this._inSELECT = true;
										this._ifLevel = 0;
									}
									else if (firstToken == "BEGIN-SQL")
									{
										this._inSQLArea = true;
									}
									else if ((firstToken == "FROM") && (this._inSELECT && !this._needFROM))
									{
										this._inSQLArea = true;
									}
									else if ((firstToken == "END-SQL") || (firstToken == "END-SELECT"))
									{
										if (firstToken == "END-SELECT")
										{
											this._inSELECT = false;
										}
										this._inSQLArea = false;
									}
									else if (((firstToken == "GET") || (firstToken == "SUBTRACT") || (firstToken == "EXTRACT") || (firstToken == "ARRAY-SUBTRACT")) && !lineInfo.ContainsToken("FROM"))
									{
										this._needFROM = true;
									}
									else if (firstToken == "IF")
									{
										this._flowControlLevel++;
										this._ifLevel++;
									}
									else if ((firstToken == "WHILE") || (firstToken == "EVALUATE"))
									{
										this._flowControlLevel++;
									}
									else if ((firstToken == "END-IF") || (firstToken == "END-WHILE"))
									{
										if (this._flowControlLevel > 0)
										{
											this._flowControlLevel--;
										}
										if ((firstToken == "END-IF") && (this._ifLevel > 0))
										{
											this._ifLevel--;
										}
									}
									else if (firstToken == "END-EVALUATE")
									{
										if (this._flowControlLevel > 0)
										{
											this._flowControlLevel--;
										}
									}
									else if (firstToken == "INPUT")
									{
										// INPUT statements are preceded by a call to the
										// input-notification procedure wherever a trap could be
										// placed.
										if (this.okToEmitTrap())
										{
											this.EmitSource(" do " + Global.SQRInputNotificationProcName);
										}
									}
									else if ((firstToken == "DO") && ((lineInfo.Tokens.Count >= 2) && (this._currProcedure != null)))
									{
										this._procedureCalls.Add(this._currProcedure.Name, lineInfo.TokenValue(1), ProcedureCallType.DoOrBoth);
									}
								}
							}
							// A FROM appearing anywhere on the line, including a continuation,
							// satisfies the pending FROM.
							if (this._needFROM && lineInfo.ContainsToken("FROM"))
							{
								this._needFROM = false;
							}
							for (int icnt = 0; icnt < lineInfo.Tokens.Count; icnt++)
							{
								TokenInfo tokenInfo = (TokenInfo)lineInfo.Tokens[icnt];
								TokenType type = tokenInfo.Type;
								if (type == TokenType.Constant)
								{
									// A quoted one-letter constant such as 'q' sets
									// _oneCharConstantsFound[16, 1], but only when code alerts are
									// enabled for the main program or for includes, whichever this
									// file is.
									if (tokenInfo.Token.Length == 3 && tokenInfo.Token.Substring(0, 1) == "'" && tokenInfo.Token.Substring(2, 1) == "'")
									{
										if (((this._currINCLUDELevel == 0) && (RegistrySettings.CodeAlertsMain == "Y")) || ((this._currINCLUDELevel > 0) && (RegistrySettings.CodeAlertsIncl == "Y")))
										{
											oneCharConstantAscii = tokenInfo.Token.ToCharArray()[1];
											if ((oneCharConstantAscii >= 'A') && (oneCharConstantAscii <= 'Z'))
											{
												this._oneCharConstantsFound[oneCharConstantAscii - 'A', 0] = true;
											}
											else if ((oneCharConstantAscii >= 'a') && (oneCharConstantAscii <= 'z'))
											{
												this._oneCharConstantsFound[oneCharConstantAscii - 'a', 1] = true;
											}
										}
									}
								}
								else if (type == TokenType.Variable)
								{
									// Variables are scoped by the current procedure number,
									// include level and LOCAL flag, so the same name in two
									// procedures gives two entries.
									var = new Variable(tokenInfo.OriginalValue, VariableType.Variable, this._currProcNo, this._currINCLUDELevel, this._inLOCALProc);
									if (this._variables.ContainsKey(var.InternalName))
									{
										var = (Variable)this._variables[var.InternalName];
										var.ReferenceCount++;
										// In a LOCAL procedure's BEGIN-PROCEDURE line, a parameter
										// preceded by ":" is an input/output parameter.
										if (((this._inLOCALProc && (this._currStatement != null)) && (this._currStatement.StatementKeyword() == "BEGIN-PROCEDURE")) && (icnt > 0))
										{
											if (((TokenInfo)lineInfo.Tokens[icnt - 1]).Token == ":")
											{
												var.DefinedAsIO = true;
											}
										}
										// A passed parameter that is not input/output is marked
										// Modified when the statement writes to the token's
										// position.
										if (var.PassedAsParameter && (!var.DefinedAsIO && SymbolTable.VariableIsModifiedByStatement(this._currStatement, tokenInfo.PositionWithinStatement)))
										{
											var.Modified = true;
										}
									}
									else
									{
										// A "##" variable seen inside an SQL area or a LOAD-LOOKUP
										// statement is not added to the variable table.
										if (!var.Name.StartsWith("##") || (!this._inSQLArea && ((this._currStatement == null) || (this._currStatement.StatementKeyword() != "LOAD-LOOKUP"))))
										{
											var.ReferenceCount = 1;
											this._variables[var.InternalName] = var;
											// "$" and "&" variables count as character, "#"
											// variables as numeric; these counts feed the variable
											// layout.
											switch (tokenInfo.Token.Substring(0, 1))
											{
												case "$":
												case "&":
													this._varCountChar++;
													break;
												case "#":
													this._varCountNum++;
													break;
											}
										}
										// New variables appearing in a LOCAL procedure's
										// BEGIN-PROCEDURE line after its first token are its
										// parameters.
										if ((this._inLOCALProc && (this._currStatement.StatementKeyword() == "BEGIN-PROCEDURE")) && (icnt > 0))
										{
											var.PassedAsParameter = true;
											if (((TokenInfo)lineInfo.Tokens[icnt - 1]).Token == ":")
											{
												var.DefinedAsIO = true;
											}
										}
										if (this._currINCLUDELevel == 0)
										{
											var.ReferencedInMainProgram = true;
										}
									}
									if (this._debugStatusOn)
									{
										var.ReferencedInDebugOnSection = true;
									}
								}
							}
							// END-DECLARE as the last token closes the DECLARE-VARIABLE block and
							// lets a deferred BEGIN-PROCEDURE trap be emitted.
							if (this._inDECLAREVARIABLE && lineInfo.Tokens.Count > 0 && lineInfo.TokenValue(lineInfo.Tokens.Count - 1) == "END-DECLARE")
							{
								this._inDECLAREVARIABLE = false;
							}
						}
						if (!lineInfo.IsAllWhitespace())
						{
							bool onErrorEmitted = false;
							// BEGIN-SELECT and BEGIN-SQL without their own ON-ERROR get on-error
							// pointing at the trap procedure with -999, inserted before any
							// trailing comment.
							if (lineInfo.IsStatementStart() && (lineInfo.TokenValue(0) == "BEGIN-SELECT" || lineInfo.TokenValue(0) == "BEGIN-SQL"))
							{
								if (!lineInfo.ContainsToken("ON-ERROR") && this.okToEmitOnErrorTrap())
								{
									if (lineInfo.CommentStartPos > 0)
									{
										this.EmitSource(lineInfo.InputLine.Substring(0, lineInfo.CommentStartPos) + " on-error=" + Global.SQRProcName + "(-999)");
									}
									else
									{
										this.EmitSource(lineInfo.InputLine + " on-error=" + Global.SQRProcName + "(-999)");
									}
									onErrorEmitted = true;
								}
							}
							if (!onErrorEmitted)
							{
								this.EmitSource(lineInfo.InputLine);
							}
						}
					}
					// Lines that contained substitution variables are tokenized again without the
					// substitution table or procedure tracking, and that second result is what
					// gets recorded for display.
					if (thisLineActive && lineInfo.SubVarsFound)
					{
						tokenizer = new Tokenizer(inputLine, this._runtime, this, null);
						lineInfo = tokenizer.Parse(false, rule, false, null, this._inSQLArea, this._inSELECT, null, null, true);
					}
					// Every physical line, active or not, gets one SourceLine unless the #INCLUDE
					// branch already recorded it.
					if (!emitRTF)
					{
						lineInfo.CreateRTF(thisLineActive, this._inSQLArea);
						this._viewSourceLineNo++;
						this.AddToSourceLineCollection(lineInfo, tempProcNo, tempInLOCAL, thisLineActive);
					}
				}
				reader.Close();
			}
			finally
			{
				if (reader != null)
				{
					reader.Dispose();
				}
			}
			// Restores the include level of the file that contained the #INCLUDE.
			this._currINCLUDELevel--;
		}

		private bool checkReallyTrappable(string firstToken, TokenizerLineInfo lineInfo)
		{
			// In the column part of a SELECT, CONCAT, CONNECT and ELSE may be SQL text rather than
			// SQR statements, so they get no trap in those cases.
			if (this._inSELECT && !this._inSQLArea)
			{
				string tempStr;
				if (firstToken == "CONCAT")
				{
					// With whitespace removed, "concat(a,b)" has "(" at index 6 and is treated as
					// SQL; a CONCAT without one is an SQR statement.
					tempStr = lineInfo.InputLine.Replace(" ", "").Replace("\t", "");
					return (tempStr.Length < 7) || (tempStr.Substring(6, 1) != "(");
				}
				if (firstToken == "CONNECT")
				{
					tempStr = lineInfo.InputLine.Replace(" ", "").Replace("\t", "");
					// With whitespace removed, "connect by" becomes "connectby", and "by" at index
					// 7 marks it as SQL.
					return (tempStr.Length < 9) || (tempStr.Substring(7, 2).ToUpper() != "BY");
				}
				// ELSE is trappable only inside an IF opened within this SELECT and only when it
				// stands alone on the line, ignoring tabs, case and a trailing comment.
				if (firstToken == "ELSE")
				{
					if (this._ifLevel <= 0)
					{
						return false;
					}
					if (lineInfo.CommentStartPos >= 0)
					{
						tempStr = lineInfo.InputLine.Substring(0, lineInfo.CommentStartPos);
					}
					else
					{
						tempStr = lineInfo.InputLine;
					}
					tempStr = tempStr.Replace("\t", "");
					if (tempStr.Trim().ToUpper() != "ELSE")
					{
						return false;
					}
				}
			}
			return true;
		}

		private void AddToSourceLineCollection(TokenizerLineInfo lineInfo, int procNo, bool inLocalProc, bool thisLineActive)
		{
			string loopStr;
			int loopPos;
			int loopEnd;
			int loopLength;
			Variable var;
			SourceLineVariable slv;
			SourceLine sl = new SourceLine();
			// Only active statement-start lines get a keyword; inactive lines keep an empty
			// keyword and no variable spans.
			sl.StatementKeyword = thisLineActive && lineInfo.IsStatementStart() ? lineInfo.TokenValue(0) : string.Empty;
			sl.InCurrentStatement = lineInfo.InCurrentStatement;
			sl.InLocalProcedure = inLocalProc;
			sl.DebugStatusOn = this._debugStatusOn;
			sl.IncludeLevel = this._currINCLUDELevel;
			sl.ExecSourceLineNo = this._execSourceLineNo;
			sl.ViewSourceLineNo = this._viewSourceLineNo;
			sl.RTF = lineInfo.RTF;
			sl.Text = lineInfo.InputLine;
			sl.CharIndexFirstChar = this._charIndex;
			int lineLength = sl.Text.Length;
			// The +1 accounts for the newline: lines of length 10 and 5 start at offsets 0 and 11,
			// and the next line at 17.
			this._charIndex += lineLength + 1;
			if (lineLength > this._maxLineLength)
			{
				this._maxLineLength = lineLength;
			}
			ArrayList variables = null;
			bool variablesDefined = false;
			if (thisLineActive)
			{
				foreach (TokenInfo tokenInfo in lineInfo.Tokens)
				{
					switch (tokenInfo.Type)
					{
						case TokenType.Variable:
						case TokenType.Array:
							if (!variablesDefined)
							{
								variables = new ArrayList(20);
								variablesDefined = true;
							}
							slv = new SourceLineVariable();
							slv.Type = (tokenInfo.Type == TokenType.Array) ? SourceLineVariableType.Array : SourceLineVariableType.Variable;
							slv.Start = tokenInfo.Start;
							// End is inclusive: a 4-character variable starting at 8 spans 8 to
							// 11.
							slv.End = tokenInfo.Start + tokenInfo.Token.Length - 1;
							var = new Variable(tokenInfo.Token, (tokenInfo.Type == TokenType.Array) ? VariableType.Array : VariableType.Variable, procNo, this._currINCLUDELevel, inLocalProc);
							slv.InternalName = var.InternalName;
							variables.Add(slv);
							break;
						case TokenType.Constant:
							if (!variablesDefined)
							{
								variables = new ArrayList(20);
								variablesDefined = true;
							}
							loopStr = tokenInfo.Token;
							loopPos = 0;
							loopEnd = 0;
							loopLength = loopStr.Length;
							// Finds each {name} inside a constant; for the token '{X}', "{" at 1
							// and "}" at 3 give a SubVar span from Start+1 to Start+3 named "X",
							// while an empty "{}" fails the +2 test and is skipped.
							while (loopPos < loopLength && (loopPos = loopStr.IndexOf('{', loopPos)) >= 0)
							{
								loopEnd = loopStr.IndexOf('}', loopPos);
								if (loopEnd >= (loopPos + 2))
								{
									slv = new SourceLineVariable();
									slv.Type = SourceLineVariableType.SubVar;
									slv.Start = tokenInfo.Start + loopPos;
									slv.End = tokenInfo.Start + loopEnd;
									slv.InternalName = loopStr.Substring(loopPos + 1, loopEnd - loopPos - 1).ToUpper();
									variables.Add(slv);
									loopPos = loopEnd;
								}
								loopPos++;
							}
							break;
					}
				}
			}
			// A line with any variable or constant token gets an array, possibly empty; only a
			// line with neither gets null.
			if (variablesDefined)
			{
				variables.TrimToSize();
				sl.Variables = new SourceLineVariable[variables.Count];
				variables.CopyTo(sl.Variables);
			}
			else
			{
				sl.Variables = null;
			}
			this._sourceLines.Add(sl);
		}

		public void EndOfStatement()
		{
			// Only a CREATE-ARRAY statement is processed; every other keyword, and a null one,
			// leaves the tables unchanged.
			string statementKeyword = this._currStatement.StatementKeyword();
			if (statementKeyword != null)
			{
				if (statementKeyword != "CREATE-ARRAY")
				{
					return;
				}
				this.ProcessCreateArrayStatement();
			}
		}

		private void ProcessCreateArrayStatement()
		{
			SQRArray sqrArray = new SQRArray();
			int tokenCount = this._currStatement.TokenCount();
			for (int icnt = 1; icnt < tokenCount; icnt++)
			{
				// Options are found as a token followed by "="; the matching branch then advances
				// icnt past the value it used.
				if (this._currStatement.TokenValue(icnt + 1) != "=")
				{
					continue;
				}
				string optionName = this._currStatement.TokenValue(icnt);
				if (optionName == "NAME")
				{
					string arrayName = this._currStatement.Token(icnt + 2).OriginalValue;
					if (arrayName.Length != 0)
					{
						sqrArray.Name = arrayName;
						icnt += 2;
					}
					// The array name is also registered as an Array variable in procedure 0 with a
					// reference count of 0.
					Variable var = new Variable(arrayName, VariableType.Array, 0, this._currINCLUDELevel, false);
					var.ReferenceCount = 0;
					this._variables[var.InternalName] = var;
				}
				else if (optionName == "SIZE")
				{
					try
					{
						// A SIZE or EXTENT value that does not convert is ignored and the option's
						// value is not skipped.
						sqrArray.Size = Convert.ToInt32(this._currStatement.TokenValue(icnt + 2));
						icnt += 2;
					}
					catch (Exception)
					{
					}
				}
				else if (optionName == "EXTENT")
				{
					try
					{
						sqrArray.Extent = Convert.ToInt32(this._currStatement.TokenValue(icnt + 2));
						icnt += 2;
					}
					catch (Exception)
					{
					}
				}
				else if (optionName == "FIELD")
				{
					// FIELD takes the form name:type with optional (n), :occurs and =default; for
					// "field=amt:number:3", icnt+4 is "number", and the ":" after it makes 3 the
					// occurs count.
					if (this._currStatement.TokenValue(icnt + 3) != ":")
					{
						continue;
					}
					SQRArrayField field = new SQRArrayField();
					field.Name = this._currStatement.TokenValue(icnt + 2);
					string fieldType = this._currStatement.TokenValue(icnt + 4);
					// NUMBER, DECIMAL and INTEGER are numeric, any other non-empty type is
					// character, and an empty type sets no type and is not counted.
					if (fieldType == "NUMBER" || fieldType == "DECIMAL" || fieldType == "INTEGER")
					{
						field.Type = SQRArrayFieldType.Number;
						this._arrayFieldCount++;
					}
					else if (fieldType != "")
					{
						field.Type = SQRArrayFieldType.Char;
						this._arrayFieldCount++;
					}
					icnt += 4;
					if ((this._currStatement.TokenValue(icnt + 1) == "(") && (this._currStatement.TokenValue(icnt + 3) == ")"))
					{
						icnt += 3;
					}
					if (this._currStatement.TokenValue(icnt + 1) == ":")
					{
						try
						{
							field.Occurs = Convert.ToInt32(this._currStatement.TokenValue(icnt + 2));
						}
						catch (Exception)
						{
						}
						icnt += 2;
					}
					if (this._currStatement.TokenValue(icnt + 1) == "=")
					{
						icnt += 2;
					}
					sqrArray.Fields.Add(field);
				}
			}
			// An array whose statement had no NAME option is not stored.
			if (sqrArray.Name != string.Empty)
			{
				this._SQRArrays[sqrArray.Name.ToUpper()] = sqrArray;
			}
		}

		private void DirectiveASK(TokenizerLineInfo lineInfo)
		{
			bool alreadyDefined = false;
			if (lineInfo.Tokens.Count < 2)
			{
				throw new SQRCodeException("Invalid ASK statement:\n" + lineInfo.InputLine, true);
			}
			string subVarName = lineInfo.TokenValue(1);
			// A substitution variable that already has a value is not prompted for again, but the
			// ASK line is still emitted.
			if ((subVarName.Length != 0) && ((string)this._subVarCurrValues[subVarName] != null))
			{
				alreadyDefined = true;
			}
			if (!alreadyDefined)
			{
				string userResponse;
				// Values come first from the runtime's parameter list; only when that is exhausted
				// is the user prompted.
				if ((userResponse = this._runtime.GetNextParameter()) == null)
				{
					frmAsk frmAsk = new frmAsk();
					frmAsk.lblPrompt1.Text = "Enter value for {" + ((TokenInfo)lineInfo.Tokens[1]).Token + "}";
					frmAsk.lblPrompt2.Text = (lineInfo.Tokens.Count < 3) ? "" : (((TokenInfo)lineInfo.Tokens[2]).Token.Trim(new char[] { '\'' }) + ": ");
					// The dialog is widened to fit the prompt, and the text box and buttons are
					// placed after it.
					frmAsk.Width = frmAsk.lblPrompt2.Right + frmAsk.txtValue.Width + 20;
					frmAsk.txtValue.Left = frmAsk.lblPrompt2.Right + 1;
					frmAsk.btnCancel.Left = frmAsk.txtValue.Right - frmAsk.btnCancel.Width;
					frmAsk.btnOK.Left = frmAsk.btnCancel.Left - frmAsk.btnOK.Width - 10;
					DialogResult result = frmAsk.ShowDialog();
					userResponse = frmAsk.txtValue.Text.Trim();
					frmAsk.Dispose();
					frmAsk = null;
					// Cancel aborts the whole build with an SQRCodeException.
					if (result == DialogResult.Cancel)
					{
						throw new SQRCodeException("Cancelled.", false);
					}
				}
				TokenInfo subVarToken = (TokenInfo)lineInfo.Tokens[1];
				this._subVars.Add(new SubVar(subVarToken.Token, this._lineNo, userResponse, this._flowControlLevel));
				this._subVarCurrValues[subVarToken.Token] = userResponse;
			}
			this.EmitSource(lineInfo.InputLine);
		}

		private void DirectiveDEFINE(TokenizerLineInfo lineInfo)
		{
			if (this.IsActiveCode && lineInfo.Tokens.Count >= 2)
			{
				TokenInfo subVarToken = (TokenInfo)lineInfo.Tokens[1];
				// The value is everything from the third token to the end of the line; redefining
				// a name appends another SubVar and overwrites the current value.
				string subVarValue = lineInfo.TokenThruEndOfLine(2);
				this._subVars.Add(new SubVar(subVarToken.Token, this._lineNo, subVarValue, this._flowControlLevel));
				this._subVarCurrValues[subVarToken.Token] = subVarValue;
			}
		}

		private void DirectiveIFDEF(TokenizerLineInfo lineInfo, TokenInfo token, string filePath, int fileLineNo, bool thisLineActive)
		{
			// Every #IFDEF opens a level, even in inactive code, so the matching #ENDIF pops the
			// right one.
			this._currIFLevel++;
			if (this._currIFLevel > this.MAX_IF_NESTING_LEVEL)
			{
				throw new SQRCodeException("File " + filePath + " line " + fileLineNo.ToString() + ":\n#IFs are nested too deeply. SQR maximum limit is 10 levels of nesting.", true);
			}
			if (thisLineActive)
			{
				string subVarName = lineInfo.TokenValue(1);
				if (subVarName.Length != 0)
				{
					string subVarCurrValue = (string)this._subVarCurrValues[subVarName];
					// #IFDEF is true when the name has a value and #IFNDEF when it does not; a
					// missing name makes the level false.
					this._IFLevelSwitches[this._currIFLevel] = ((token.Token == "#IFDEF") && (subVarCurrValue != null)) || ((token.Token == "#IFNDEF") && (subVarCurrValue == null));
				}
				else
				{
					this._IFLevelSwitches[this._currIFLevel] = false;
				}
			}
			else
			{
				this._IFLevelSwitches[this._currIFLevel] = false;
			}
		}

		private void DirectiveIF(TokenizerLineInfo lineInfo, string filePath, int fileLineNo, bool thisLineActive)
		{
			string logicLine;
			int opPos;
			int i;
			string op;
			string[] operatorSearch;
			this._currIFLevel++;
			if (this._currIFLevel > this.MAX_IF_NESTING_LEVEL)
			{
				throw new SQRCodeException("File " + filePath + " line " + fileLineNo.ToString() + ":\n#IFs are nested too deeply. SQR maximum limit is 10 levels of nesting.", true);
			}
			if (thisLineActive)
			{
				logicLine = lineInfo.TokenThruEndOfLine(1).ToUpper();
				// Acts as a "not found" marker: any real match index is smaller and replaces it.
				opPos = 0x000F423F;
				op = "";
				operatorSearch = new string[] { "!=", "<=", ">=", "<>", "=", "<", ">" };
				// The leftmost operator wins, and on a tie the earlier entry in the list wins, so
				// "X <= 5" gives "<=" (at 2) rather than "=" (at 3) or "<" (also at 2).
				foreach (string searchOp in operatorSearch)
				{
					i = logicLine.IndexOf(searchOp);
					if ((i >= 0) && (i < opPos))
					{
						opPos = i;
						op = searchOp;
					}
				}
				if (opPos < 0x000F423F)
				{
					string leftVal = logicLine.Substring(0, opPos).Trim();
					string rightVal = logicLine.Substring(opPos + op.Length).Trim();
					// When only one side is quoted, the other side is quoted too, so 'A' = A
					// compares as text and is true.
					if (leftVal.StartsWith("'") && !rightVal.StartsWith("'"))
					{
						rightVal = "'" + rightVal + "'";
					}
					else if (rightVal.StartsWith("'") && !leftVal.StartsWith("'"))
					{
						leftVal = "'" + leftVal + "'";
					}
					// Two numbers are ordered as numbers, anything else as text.
					double leftNum, rightNum;
					// "5 < 10" is true here as numbers, whereas as text "5" sorts after "10"; a
					// quoted side never parses as a number.
					int order = double.TryParse(leftVal, NumberStyles.Float, CultureInfo.InvariantCulture, out leftNum)
						&& double.TryParse(rightVal, NumberStyles.Float, CultureInfo.InvariantCulture, out rightNum)
						? leftNum.CompareTo(rightNum) : string.Compare(leftVal, rightVal);
					// "=", "!=" and "<>" compare the trimmed, upper-cased text exactly; only the
					// four ordering operators use the numeric or text order.
					this._IFLevelSwitches[this._currIFLevel] = ((op == "=") && (leftVal == rightVal))
						|| ((op == "!=") && (leftVal != rightVal))
						|| ((op == "<=") && (order <= 0))
						|| ((op == ">=") && (order >= 0))
						|| ((op == "<>") && (leftVal != rightVal))
						|| ((op == "<") && (order < 0))
						|| ((op == ">") && (order > 0));
				}
				else
				{
					throw new SQRCodeException("File " + filePath + " line " + fileLineNo.ToString() + ":\nInvalid operator in " + lineInfo.TokenOriginalValue(0) + " statement.\n" + lineInfo.InputLine, true);
				}
			}
			else
			{
				this._IFLevelSwitches[this._currIFLevel] = false;
			}
		}

		private void DirectiveELSE(string filePath, int fileLineNo, ref bool thisLineActive)
		{
			if (this._currIFLevel == 0)
			{
				throw new SQRCodeException("File " + filePath + " line " + fileLineNo.ToString() + ":\nFound #ELSE without matching #IF.", true);
			}
			// The branch flips only when the enclosing level is active; otherwise the level stays
			// false through the #ELSE part, and the #ELSE line itself counts as active.
			if (this._IFLevelSwitches[this._currIFLevel - 1])
			{
				thisLineActive = true;
				this._IFLevelSwitches[this._currIFLevel] = !this._IFLevelSwitches[this._currIFLevel];
			}
		}

		private void DirectiveENDIF(TokenInfo token, string filePath, int fileLineNo, ref bool thisLineActive)
		{
			if (this._currIFLevel == 0)
			{
				throw new SQRCodeException("File " + filePath + " line " + fileLineNo.ToString() + ":\nFound " + token.Token + " without matching #IF.", true);
			}
			// Clears the closing level before popping it, so a later #IF at the same depth starts
			// clean; the #ENDIF line then takes the enclosing level's state.
			this._IFLevelSwitches[this._currIFLevel--] = false;
			thisLineActive = this.IsActiveCode;
		}

		private void DirectiveINCLUDE(TokenInfo token, ref bool thisLineActive)
		{
			string directiveParm = token.Token;
			char[] trimChar = null;
			// Surrounding double or single quotes are removed, and doubled single quotes collapse
			// to one.
			if (directiveParm.StartsWith("\""))
			{
				trimChar = "\"".ToCharArray();
			}
			else if (directiveParm.StartsWith("'"))
			{
				trimChar = "'".ToCharArray();
			}
			if (trimChar != null)
			{
				directiveParm = directiveParm.Trim(trimChar);
			}
			directiveParm = directiveParm.Replace("''", "'");
			// A name containing a backslash is used as given; if it does not exist or cannot be
			// checked, the build fails.
			if (directiveParm.IndexOf("\\") >= 0)
			{
				try
				{
					FileInfo fileInfo = new FileInfo(directiveParm);
					if (fileInfo.Exists)
					{
						this.ParseFile(directiveParm);
						thisLineActive = this.IsActiveCode;
						return;
					}
				}
				catch (Exception)
				{
				}
				throw new SQRCodeException("File " + directiveParm + " was not found.", true);
			}
			foreach (string tryPath in this._runtime.IncludeFolders)
			{
				// A separator is inserted only when the folder ends with ":" (such as "C:");
				// otherwise the name is appended directly. The first folder where the file exists
				// is used.
				string includeFullPath = tryPath.EndsWith("\\") || !tryPath.EndsWith(":") ? tryPath + directiveParm : tryPath + "\\" + directiveParm;
				FileInfo fileInfo = new FileInfo(includeFullPath);
				if (fileInfo.Exists)
				{
					this.ParseFile(includeFullPath);
					// After the included file returns, the #INCLUDE line's state is taken again
					// from the current #IF level.
					thisLineActive = this.IsActiveCode;
					return;
				}
			}
			throw new SQRCodeException("File " + token.Token + " was not found in any of the Include folders.", true);
		}

		public void FillMap(TreeView tvwMap)
		{
			tvwMap.Nodes.Clear();
			// Only the first root node, the main file, is cloned into the caller's tree; the
			// internal tree is left untouched.
			tvwMap.Nodes.Add((TreeNode)this._map.Nodes[0].Clone());
			tvwMap.Nodes[0].Expand();
			foreach (TreeNode node in tvwMap.Nodes)
			{
				this.selectIfBeginProgramNode(tvwMap, node);
			}
		}

		private void selectIfBeginProgramNode(TreeView tvw, TreeNode node)
		{
			string text = node.Text.ToUpper();
			// If several BEGIN-PROGRAM or BEGIN-REPORT nodes exist, the last one visited stays
			// selected, since the search goes on through sibling nodes.
			if ((text == "BEGIN-PROGRAM") || (text == "BEGIN-REPORT"))
			{
				tvw.SelectedNode = node;
				return;
			}
			foreach (TreeNode node2 in node.Nodes)
			{
				this.selectIfBeginProgramNode(tvw, node2);
			}
		}

		public void FillVariablesListView(ListView lvwVariables)
		{
			// Names are indexed by procedure number; slot 0, shared by program sections and
			// globals, is shown as "[global]".
			string[] procNames = this._procedures.GetNamesArrayByProcNo();
			if (procNames.Length > 0)
			{
				procNames[0] = "[global]";
			}
			lvwVariables.BeginUpdate();
			foreach (DictionaryEntry sqrVariable in this._variables)
			{
				Variable var = (Variable)sqrVariable.Value;
				// Lists variables referenced in a DEBUG-ON section, and every array; a procedure
				// number outside procNames leaves the scope column empty.
				if (((var.Type == VariableType.Variable) && var.ReferencedInDebugOnSection) || (var.Type == VariableType.Array))
				{
					ListViewItem lvItem = new ListViewItem(var.Name);
					if (var.Type == VariableType.Array)
					{
						lvItem.SubItems.Add("[array]");
					}
					else if (var.Predefined)
					{
						lvItem.SubItems.Add("[global reserved]");
					}
					else
					{
						try
						{
							lvItem.SubItems.Add(procNames[var.ProcNo]);
						}
						catch (Exception)
						{
						}
					}
					lvItem.ImageIndex = -1;
					lvwVariables.Items.Add(lvItem);
				}
			}
			lvwVariables.EndUpdate();
			lvwVariables.ListViewItemSorter = new ListViewItemComparer(0, false);
			lvwVariables.Sort();
		}

		public Variable GetVariableByPosition(int row, int col)
		{
			try
			{
				// Any position outside the array yields null rather than an exception.
				return this._rowColPositions[row, col];
			}
			catch (Exception)
			{
				return null;
			}
		}

		private void EmitTrap(TokenizerLineInfo lineInfo, Symbol statementSymbol, int lineNo)
		{
			if (this.okToEmitTrap())
			{
				// Deferred traps (no lineInfo) always use the absolute form with the line number
				// and clear the flow-target flag.
				if (lineInfo == null)
				{
					this.EmitSource(Global.DO_SQRProcName_Paren + lineNo.ToString() + ")");
				}
				else if ((this._prevTrapLineNo > 0) && (((lineNo - this._prevTrapLineNo) <= 3) && !this._prevStmtIsFlowTarget))
				{
					this.EmitSource(" do " + Global.SQRProcName + (lineNo - this._prevTrapLineNo).ToString());
				}
				else
				{
					this.EmitSource(Global.DO_SQRProcName_Paren + lineNo.ToString() + ")");
				}
				this._prevTrapLineNo = lineNo;
				if (lineInfo == null)
				{
					this._prevStmtIsFlowTarget = false;
				}
				else if (statementSymbol.PrintStatement)
				{
					this._prevStmtIsFlowTarget = true;
				}
				else
				{
					this._prevStmtIsFlowTarget = lineInfo.IsFlowTarget();
				}
			}
		}

		private void EmitFlushTrap()
		{
			if (this.okToEmitTrap())
			{
				// Passes the FLUSH_LINE constant instead of a line number; it is emitted at the
				// end of non-procedure sections and at STOP.
				this.EmitSource(Global.DO_SQRProcName_Paren + DebuggerSQRSource.FLUSH_LINE.ToString() + ")");
			}
		}

		private bool okToEmitTrap()
		{
			// Traps go only where debugging is on, inside a program section or procedure, outside
			// SQL, and never in include files when retrying a large program.
			return this._debugStatusOn && (this._inAnyProcArea && (!this._inSQLArea && ((this._currINCLUDELevel <= 0) || !this._retryingLargeProgram)));
		}

		private bool okToEmitOnErrorTrap()
		{
			// Unlike okToEmitTrap, SQL areas are allowed, SETUP is excluded, and the SQL error
			// trap setting must be "Y".
			return this._debugStatusOn && (this._inAnyProcArea && (!this._inSETUP && ((this._currINCLUDELevel <= 0) || !this._retryingLargeProgram)) && (RegistrySettings.SQLErrorTrap == "Y"));
		}

		private void EmitSource(string sourceLine)
		{
			// Lines in inactive #IF branches are dropped from the generated program, though they
			// still get a SourceLine.
			if (this.IsActiveCode)
			{
				this.Emit(sourceLine);
			}
		}

		private void Emit(string sourceLine)
		{
			// Counting here keeps _execSourceLineNo equal to the number of lines in _execSource.
			this._execSourceLineNo++;
			this._execSource.Append(sourceLine);
			this._execSource.Append("\n");
		}

		private bool IsActiveCode
		{
			get
			{
				// A level is only switched on when its enclosing level was active, so checking the
				// current level alone is enough.
				return this._IFLevelSwitches[this._currIFLevel];
			}
		}
	}

}
