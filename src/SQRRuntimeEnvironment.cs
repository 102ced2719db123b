/*
 * Gathers one run's settings from the main form: program path parts, include folders, log file,
 * flags and parameters, plus the temp and communication file names. The constructor strips
 * disallowed flags and stray non-flag words from the form's flags text, writes the cleaned text
 * back and reports what it removed. It then reads the -DEBUG switch letters from the result.
 * getCommandLine assembles the SQR argument string from these fields. The temp file properties all
 * derive from one random prefix, so RandomizeTempFilePathPrefix renames them together.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.IO;

namespace SQRDebug
{

public class SQRRuntimeEnvironment
{
	private frmMain _mainForm;
	private BreakpointCollection _breakpoints;

	private string _instance; //random number used mainly for communication files
	
	private string _tempFilePathPrefix;
	private string _tempExecFilePathName;
	private string _SQRFullPath;
	private string _SQRProgramFolder;
	private ArrayList _includeFolders = new ArrayList(50);
	private string _SQRProgramBaseName;
	private string _SQRProgramExt;
	private string _logFile;
	private string _ZIF;
	private string _flags;
	private string _DEBUGSwitches;
	private string _disallowedFlags;
	private string _parms;
	private ParameterCollection _parameterCollection;
	private WatchCollection _watches = new WatchCollection();
	private bool _rerun;
	private bool _retryParse;

	public SQRRuntimeEnvironment(frmMain form, 
		BreakpointCollection breakpoints,
		ParameterCollection parameterCollection)
	{
		this._mainForm = form;
		// A null collection is replaced with an empty one, so Breakpoints is never null.
		if (breakpoints == null)
		{
			this._breakpoints = new BreakpointCollection();
		}
		else
		{
			this._breakpoints = breakpoints;
		}
		_SQRFullPath = this._mainForm.txtProgram_Text.Trim();
		_SQRProgramFolder = Path.GetDirectoryName(_SQRFullPath);
		// The folder always ends in the platform's separator so base name and extension can be
		// appended directly (under Mono a backslash in the unquoted program argument is eaten).
		if (!_SQRProgramFolder.EndsWith(Path.DirectorySeparatorChar.ToString())) _SQRProgramFolder += Path.DirectorySeparatorChar;
		_SQRProgramBaseName = Path.GetFileNameWithoutExtension(_SQRFullPath);
		_SQRProgramExt = Path.GetExtension(_SQRFullPath);
		
		// Must follow the base name assignment, because the exec file name is built from it.
		RandomizeTempFilePathPrefix();
		// Include folders are semicolon-separated; quotes and spaces are trimmed, empty entries
		// dropped, and each kept folder gets a trailing directory separator.
		foreach (string rawIncludeFolder in this._mainForm.txtIncludes_Text.Split(
			new char[] {';'}))
		{
			if (rawIncludeFolder != null)
			{
				string stringIncludeFolder = rawIncludeFolder.Trim(new char[] {'"', ' '});
				if (stringIncludeFolder.Length > 0)
				{
					if (!stringIncludeFolder.EndsWith(Path.DirectorySeparatorChar.ToString())) stringIncludeFolder += Path.DirectorySeparatorChar;
					this._includeFolders.Add(stringIncludeFolder);
				}
			}
		}
		this._includeFolders.TrimToSize();

		_parameterCollection = parameterCollection;
		_logFile = FileSystemValidator.GetResultLogPath(_mainForm.txtLogFile_Text, _mainForm.txtProgram_Text);
		_ZIF = _mainForm.txtZIF_Text;
		_parms = _mainForm.txtParms_Text;

		// Each DisallowFlag call rereads the form's flags text, which earlier calls have
		// rewritten, so the removals build on each other; DisallowNonFlags then leaves the final
		// _flags that the -DEBUG scan and getCommandLine use.
		_disallowedFlags = "";
		DisallowFlag("-I");
		DisallowFlag("-O");
		DisallowFlag("-F");
		DisallowFlag("-ZIF");
		DisallowFlag("-XL");
		DisallowFlag("-ZIV");
		// In run type "D" a further set is removed, including the -E, -XCB and -XMB that
		// getCommandLine appends itself in that mode.
		if (this._mainForm.RunType == "D")
		{
			DisallowFlag("-MB");
			DisallowFlag("-XMB");
			DisallowFlag("-CB");
			DisallowFlag("-XCB");
			DisallowFlag("-C");
			DisallowFlag("-E");
		}
		string stringDatabaseType = this._mainForm.cboDatabaseType_SelectedItem.ToString();
		if (stringDatabaseType != "Sybase" && stringDatabaseType != "MS SQL Server") 
		{
			DisallowFlag("-V");
		}
		if (stringDatabaseType != "Sybase") DisallowFlag("-XP");

		DisallowNonFlags();
		if (_disallowedFlags.Length > 0)
		{
			MessageBox.Show(
				"The following flag(s) are set automatically by the program\r\n" +
				"or cannot be used in this context, and have been removed:\r\n\r\n" +
				_disallowedFlags,
				"Flags",
				MessageBoxButtons.OK,
				MessageBoxIcon.Asterisk);
		}
		_DEBUGSwitches = null;
		// Uses the last -DEBUG: the letters after it, up to the next space, become the upper-cased
		// switch set, so "-debugab" gives "AB". A bare -DEBUG yields a single space, and no -DEBUG
		// leaves null.
		int i = _flags.ToUpper().LastIndexOf("-DEBUG");
		if (i >= 0)
		{
			i += 6;
			int iEnd = i;
			while (iEnd < _flags.Length && _flags.Substring(iEnd, 1) != " ")
			{
				iEnd += 1;
			}
			if (iEnd == i)
			{
				_DEBUGSwitches = " ";
			}
			else
			{
				_DEBUGSwitches = _flags.Substring(i,iEnd-i).ToUpper();
			}
		}
	}

	/// <summary>
	/// The instance number falls in 100000 to 999998. Global.TempWorkDir is concatenated without
	/// adding a separator, and the exec file name depends only on the program base name.
	/// </summary>
	public void RandomizeTempFilePathPrefix()
	{
		Random rand = new Random();
		_instance = rand.Next(100000, 999999).ToString();
		string sTmpDir = Global.TempWorkDir;
		_tempFilePathPrefix = sTmpDir + "SQRDebug_" + _instance + "_";
		_tempExecFilePathName = sTmpDir + _SQRProgramBaseName + ".tmp";
	}

	/// <summary>
	/// Builds the full argument string. Displayable gives a display form with the password masked; the
	/// executable form carries the debug-only temp file switches.
	/// </summary>
	public string getCommandLine(CommandLineType type)
	{
		StringBuilder commandLineSB = new StringBuilder(300);
		string errorFilePath;
		string commandLine;
		// The displayable form always names the real program; the executable form names the temp
		// exec copy in run type "D", and otherwise either a startup wrapper file or the program
		// itself.
		if (type == CommandLineType.Displayable)
		{
			commandLine = _SQRProgramFolder + _SQRProgramBaseName + _SQRProgramExt;
		}
		else 
		{
			if (_mainForm.RunType == "D")
			{
				commandLine = _tempExecFilePathName;
			}
			else
			{
				if (RegistrySettings.StartupCode.Trim().Length > 0)
				{
					if (RegistrySettings.WarningStartupCode == "Y" && 
						!Global.StartupCodeWarningAlreadyIssued)
					{
						string message =
							"You have specified startup code to be included at the top of every SQR.  " +
							"\r\nSince you are not running this program in debugging mode, you will not" +
							"\r\nsee this startup code in your program, but it will be included." +
							"\r\n\r\nGo to Tools | Options to see this code and modify it if necessary." +
							"\r\n\r\nThis message will appear only once per session.";
						MessageBox.Show(
							message,
							"Startup Code",
							MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);
						Global.StartupCodeWarningAlreadyIssued = true;
					}

					// The wrapper puts the startup code in a setup section and then includes the
					// real program, so SQR runs the wrapper; it is rewritten on each such call and
					// registered with TempFileCleaner.
					using (StreamWriter writer = new StreamWriter(StartupCodeFile, false))
					{
						writer.WriteLine("begin-setup");
						writer.WriteLine(RegistrySettings.StartupCode);
						writer.WriteLine("end-setup");
						writer.WriteLine("#include '" + _SQRProgramFolder + _SQRProgramBaseName + _SQRProgramExt + "'");
						writer.Close();
					}
					commandLine = StartupCodeFile;
					TempFileCleaner.Add(StartupCodeFile);
				}
				else
				{
					commandLine = _SQRProgramFolder + _SQRProgramBaseName + _SQRProgramExt;
				}
			}
		}
		commandLineSB.Append(Quote(commandLine));
		bool NTAuthentication = _mainForm.chkNTAuthentication_Checked;
		string password = _mainForm.txtPassword_Text;
		if (type == CommandLineType.Displayable && password.Length > 0)
		{
			// Shows one asterisk per character, capped at 20, so a 6-character password appears as
			// six asterisks.
			password = (password.Length > 20 ? "********************" : "********************".Substring(0, password.Length));
		}
		// The login argument depends on the database type: Oracle gives user/password@database,
		// and the SQL Server group gives database/user/password. NT authentication leaves the user
		// and password parts empty, and an unlisted type adds nothing.
		switch (_mainForm.cboDatabaseType_SelectedItem.ToString())
		{
			case "Sybase":
				if (!NTAuthentication)
				{
					commandLineSB.Append(_mainForm.txtUserID_Text);
				}
				commandLineSB.Append('/');
				if (!NTAuthentication)
				{
					commandLineSB.Append(password);
				}
				break;
			case "Oracle":
				if (NTAuthentication)
				{
					commandLineSB.Append('/');
				}
				else
				{
					commandLineSB.Append(_mainForm.txtUserID_Text);
					commandLineSB.Append('/');
					commandLineSB.Append(password);
					commandLineSB.Append('@');
					commandLineSB.Append(_mainForm.txtDatabaseName_Text);
				}
				break;
			case "MS SQL Server":
			case "ODBC":
			case "Informix":
				commandLineSB.Append(_mainForm.txtDatabaseName_Text);
				commandLineSB.Append('/');
				if (!NTAuthentication)
				{
					commandLineSB.Append(_mainForm.txtUserID_Text);
				}
				commandLineSB.Append('/');
				if (!NTAuthentication)
				{
					commandLineSB.Append(password);
				}
				break;
			case "No Database Login":
					commandLineSB.Append("/ -XL");
				break;
		}

		commandLineSB.Append(' ');
		// Include folders are joined by semicolons into a single -I argument, so folders a/ and b/
		// give -Ia/;b/; only the executable form in run type "D" leaves it out.
		if (_mainForm.RunType != "D" || type == CommandLineType.Displayable)
		{
			bool anyAdded = false;
			string includeFolders = "-I";
			foreach (string includeFolder in _includeFolders)
			{
				if (anyAdded)
					includeFolders += ";";
				includeFolders += includeFolder;
				anyAdded = true;
			}
			commandLineSB.Append(Quote(includeFolders));
		}
		commandLineSB.Append(Quote("-O" + _logFile));					
		// The folder ends in the platform's separator: under Mono a backslash before the space
		// that ends the argument would join it to the next one.
		if (_mainForm.txtLisFolder_Text.EndsWith(Path.DirectorySeparatorChar.ToString()))
		{
			commandLine = _mainForm.txtLisFolder_Text;
		}
		else
		{
			commandLine = _mainForm.txtLisFolder_Text + Path.DirectorySeparatorChar;
		}
		commandLineSB.Append(Quote("-F" + commandLine));					
		commandLineSB.Append(Quote("-ZIF" + _ZIF));					
		if (_mainForm.RunType == "D" && type == CommandLineType.Executable)
		{
			commandLineSB.Append(Quote("-M" + _tempFilePathPrefix + "mfile.tmp"));
		}
		if (_mainForm.cboDatabaseType_SelectedItem.ToString() == "Sybase" && 
			_mainForm.txtDatabaseName_Text.Trim().Length != 0)
		{
			commandLineSB.Append("-DB" + _mainForm.txtDatabaseName_Text + " ");
		}
		if (_mainForm.chkLaunchViewer_Checked)
		{
			// In run type "D", -ZIV is skipped when the flags ask for -PRINTER:PD, HT or EP; the
			// padding spaces make each match whole-word.
			if (_mainForm.RunType == "D")
			{
				commandLine = " " + _mainForm.txtFlags_Text.ToUpper() + " ";
				if (!commandLine.Contains(" -PRINTER:PD ") &&
					!commandLine.Contains(" -PRINTER:HT ") &&
					!commandLine.Contains(" -PRINTER:EP "))
				{
					commandLineSB.Append("-ZIV ");					
				}
			}
			else
			{
				commandLineSB.Append("-ZIV ");					
			}
		}
		commandLineSB.Append(_flags);
		commandLineSB.Append(' ');
		// The error file and -XCB -XMB go only into the executable form in run type "D"; ErrorFile
		// returns the same path.
		if (_mainForm.RunType == "D" && type == CommandLineType.Executable)
		{
			errorFilePath = _tempFilePathPrefix + "err.tmp";
			commandLineSB.Append(Quote("-E" + errorFilePath));
			TempFileCleaner.Add(errorFilePath);
			commandLineSB.Append("-XCB -XMB ");
		}
		commandLineSB.Append(_parms);
		return commandLineSB.ToString();
	}

	public string Instance
	{
		get {return _instance;}
	}
	
	public string SQRProgramBaseName
	{
		get {return _SQRProgramBaseName;}
	}

	public string SQRProgramFullName
	{
		get {return _SQRProgramBaseName + _SQRProgramExt;}
	}
	
	public string SQRFullPath
	{
		get {return _SQRFullPath;}
	}
	
	public string DEBUGSwitches
	{
		get {return _DEBUGSwitches;}
	}

	public ArrayList IncludeFolders
	{
		get {return _includeFolders;}
	}

	public ArrayList ParameterFiles
	{
		get {return _parameterCollection.ParmFiles;}
	}
	
	public void InitParameterList()
	{
		_parameterCollection.InitParameterList();
	}
	
	public string GetNextParameter()
	{
		return _parameterCollection.GetNextParameter();
	}

	public string ExecFile
	{
		get {return _tempExecFilePathName;}
	}

	public string LogFile
	{
		get {return _logFile;}
	}

	public string ErrorFile
	{
		get {return _tempFilePathPrefix + "err.tmp";}
	}

	public string SetupFile
	{
		get {return _tempFilePathPrefix + "setup.tmp";}
	}

	public string StartupCodeFile
	{
		get {return _tempFilePathPrefix + "startup.tmp";}
	}

	public string CommFileS2D
	{
		get {return _tempFilePathPrefix + "s2d.tmp";}
	}
	
	public string CommFileD2S
	{
		get {return _tempFilePathPrefix + "d2s.tmp";}
	}

	public string MFile
	{
		get {return _tempFilePathPrefix + "mfile.tmp";}
	}

	public string ParmFile
	{
		get {return _tempFilePathPrefix + "parms.tmp";}
	}

	public BreakpointCollection Breakpoints
	{
		get {return _breakpoints;}
	}

	public WatchCollection Watches
	{
		get {return _watches;}
	}

	/// <summary>
	/// Characters after the token's first six act as switch letters. A token without a suffix is
	/// active whenever any -DEBUG was given; otherwise one matching letter is enough. With switches
	/// "AB", suffix "XB" is active and suffix "X" is not.
	/// </summary>
	public bool DEBUGSwitchActive(string DEBUGToken)
	{
		string debugTokenSuffix = (DEBUGToken.Length == 6 ? "" : DEBUGToken.Substring(6, DEBUGToken.Length-6));
		if (_DEBUGSwitches == null) 
		{
			return false;
		}
		if (debugTokenSuffix.Length == 0) 
		{
			return true;
		}
		for (int i = 0; i<debugTokenSuffix.Length; i++)
		{
			if (_DEBUGSwitches.IndexOf(debugTokenSuffix.Substring(i,1).ToUpper()) >= 0)
			{
				return true;
			}
		}
		return false;
	}

	public bool Rerun
	{
		get
		{
			return _rerun;
		}
		set
		{
			_rerun = value;
		}
	}

	public bool RetryParse
	{
		get {return _retryParse;}
		set {_retryParse = value;}
	}


	/// <summary>
	/// Matches case-insensitively any flag that begins with badFlag, so "-C" also catches "-CB".
	/// Space-led copies are removed up to the next space, and quoted copies through their closing
	/// quote. For " -Ofoo -x ", removing -O leaves " -x ". Each removal is recorded, written back
	/// to the form and marks it dirty.
	/// </summary>
	private void DisallowFlag(string badFlag)
	{
		bool removedSomething = false;
		this._flags = " " + this._mainForm.txtFlags_Text + " ";
		int matchIndex;
		int thingCount;
		string thingToStrip = " " + badFlag;
		while ((matchIndex = this._flags.ToUpper().IndexOf(thingToStrip)) != -1)
		{
			thingCount = this._flags.IndexOf(' ', matchIndex + 1) - matchIndex;
			this._flags = this._flags.Remove(matchIndex, thingCount);
			removedSomething = true;
		}
		thingToStrip = "\"" + badFlag;
		while ((matchIndex = this._flags.ToUpper().IndexOf(thingToStrip)) != -1)
		{
			thingCount = this._flags.IndexOf('"', matchIndex + 1);
			// The extra one also removes the closing quote; without one the flag runs to the end.
			thingCount = (thingCount == -1 ? this._flags.Length - 1 : thingCount) - matchIndex;
			this._flags = this._flags.Remove(matchIndex, thingCount + 1);
			removedSomething = true;
		}
		if (removedSomething) 
		{
			this._disallowedFlags = this._disallowedFlags + badFlag + " ";
			this._mainForm.txtFlags_Text = this._flags.Trim();
			this._mainForm.SetDirty(true);
		}
	}

	/// <summary>
	/// Scanning from the end removes each word that follows a space but does not start with "-",
	/// "\"-" or "'-", such as the "abc" in "-x abc -y". Going backwards keeps earlier indexes valid
	/// after each removal, and the trailing pad spaces keep the look-ahead and the space search
	/// within the string.
	/// </summary>
	private void DisallowNonFlags()
	{
		this._flags = " " + this._mainForm.txtFlags_Text + "  ";
		for (int i = (this._flags.Length - 1); i > 0; i--)
		{
			if (this._flags.Substring(i-1,1) == " " &&
				this._flags.Substring(i,1) != " " &&
				this._flags.Substring(i,1) != "-" &&
				this._flags.Substring(i,2) != "\"-" &&
				this._flags.Substring(i,2) != "'-")
			{
				int j = _flags.IndexOf(' ',i) - i;
				_disallowedFlags = _disallowedFlags + this._flags.Substring(i,j) + " ";
				_flags = _flags.Remove(i,j+1);
				_mainForm.txtFlags_Text = _flags.Trim();
				this._mainForm.SetDirty(true);
			}
		}
	}

	/// <summary>
	/// Trims the value and appends one separating space, and adds double quotes only when it
	/// contains a space: "-Oa b.log" becomes "\"-Oa b.log\" ".
	/// </summary>
	private static string Quote(string s)
	{
		if (!s.Trim().Contains(" "))
		{
			return s.Trim() + " ";
		}
		else
		{
			return '"' + s.Trim() + "\" ";
		}
	}

}
}
