/*
 * Holds the program-wide constants, settings and helpers that other code reads through static
 * members. A static constructor runs before first use: it cleans the application path, builds the
 * internal procedure name and the statement prefixes derived from it, and turns on every View menu
 * flag. Other members open the compiled help file in that folder, fetch the latest published
 * version from a web page, resolve the temporary work folder from registry settings, and collect a
 * trace string in memory until it is cleared.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.Net;
using System.IO;
using System.Text;


namespace SQRDebug {
    class Global {
        public const bool TESTING			= false;
		public const string MONTH			= "2014-07";
        public const string VERSION         = "2.0.6";
        public const string COPYRIGHT_YEARS = "2004-2014";
        public const double SPLASH_TIME		= 2.5;

        public const string INACTIVE_CODE_COLOR_INDEX	= @"\cf5 ";
        public static readonly DateTime EXPDT           = new DateTime(2014, 09, 30);
        /// <summary>
        /// CodeBase is a URI, so GetDirectoryName leaves a "file:\" prefix ("file:" under Mono). The
        /// static constructor strips it.
        /// </summary>
        public static readonly string   AppPath         = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
        /// <summary>
        /// Set and read by other code; nothing here assigns it.
        /// </summary>
        public static string            CurrentDirectory;
        public static float             DPIX;
        public static float             DPIY;
        public static bool StartupCodeWarningAlreadyIssued = false;

        /// <summary>
        /// Built once in the static constructor and exposed read-only, so every derived name below
        /// uses the same value.
        /// </summary>
        private static string _SQRProcName; // this must not conflict with any Procedure names in either the runtime or the user code
        private static string _generatedStatementStart;
        private static string _DO_SQRProcName_Paren;

        /// <summary>
        /// Grows with each Trace call until ClearTrace empties it; it starts empty rather than
        /// null, so TraceText never returns null.
        /// </summary>
        private static string _traceText = "";

        static Global() {
            // Substring(5) drops "file:" and TrimStart then removes any backslashes that remain,
            // so "file:\C:\app" becomes "C:\app". A path without the prefix is left as it is.
            if (AppPath.StartsWith("file:"))
                AppPath = AppPath.Substring(5).TrimStart('\\');

            // The name is made from a single byte decoded as ASCII, giving a one-character string.
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] procNameBytes = new byte[]{4};
            _SQRProcName = encoding.GetString(procNameBytes);
            // Both prefixes start with the same text, so GeneratedStatementStart is also a prefix
            // of DO_SQRProcName_Paren.
            _generatedStatementStart = " do " + _SQRProcName;
            _DO_SQRProcName_Paren = " do " + _SQRProcName + @"(";


            // Every View menu flag starts as true.
            ViewMenuProgramMap = true;
            ViewMenuVariables = true;
            ViewMenuSQRLog = true;
            ViewMenuHistory = true;
            ViewMenuPrevStatement = true;
            ViewMenuNextStatement = true;
            ViewMenuProfiler = true;
        }

        public static string TempWorkDir
        {
            // An empty registry setting falls back to the system temp path. Either way the result
            // ends in the platform's separator, so callers can append a file name directly.
            get
            {
                string folder = RegistrySettings.TempFolder;
                if (folder.Length == 0)
                    return Path.GetTempPath();
                else
                {
                    if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        folder += Path.DirectorySeparatorChar;
                    return folder;
                }
            }
        }
        private static System.Windows.Forms.ComboBox.ObjectCollection _searchDialogItems;
        public static System.Windows.Forms.ComboBox.ObjectCollection SearchDialogItems
        {
            get { return _searchDialogItems; }
            set { _searchDialogItems = value; }
        }

        public static string Copyright {
            get { return "©2004-2014 SelbeRio Technologies, Inc."; }
        }

        public static string SQRProcName {
            get { return _SQRProcName; }
        }

        public static string GeneratedStatementStart {
            get { return _generatedStatementStart; }
        }

        public static string DO_SQRProcName_Paren {
            get { return _DO_SQRProcName_Paren; }
        }

        public static string SQRInputNotificationProcName {
            // The proc name with "Z" appended, so it has the same one-character start as the
            // generated statements.
            get { return _SQRProcName + "Z"; }
        }

        public static void showHelpFile(Control parent, string topicFile) {
            // The help file must sit in the application folder; the path is joined with a
            // backslash.
            string helpFile = AppPath + "\\sqrdebug.chm";
			Help.ShowHelp(parent, helpFile, topicFile);
		}

        // this method does not throw exceptions
        public static string GetCurrentVersion() {
            // Every exception lands in the catch below and gives null, so callers only need to
            // check for a null result.
            try {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://www.selberio.example/products.html");
                // Closing the response closes its stream and frees the connection.
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse()) {
                    Stream s = resp.GetResponseStream();
                    byte[] line = new byte[200];
                    // Only the bytes that one read returns, at most 200, are examined, so the
                    // marker must appear near the start of the page.
                    int byteCount = s.Read(line, 0, line.Length);
                    string sLine = Encoding.UTF8.GetString(line, 0, byteCount);
                    int index = sLine.IndexOf("DEBUGGER=");
                    if (index == -1)
                        return null;
                    // The 9 skipped characters are the length of "DEBUGGER=". For
                    // "DEBUGGER=Version 2.1-->", rest is "Version 2.1-->".
                    string rest = sLine.Substring(index + 9);
                    // The comparison ignores case; removing the 8 characters leaves "2.1-->". A
                    // rest shorter than 8 characters makes Substring throw, and that also returns
                    // null.
                    if (rest.Substring(0, 8).ToUpper() == "VERSION ")
                        rest = rest.Substring(8);
                    index = rest.IndexOf(@"-->");
                    if (index == -1)
                        return null;
                    // Returns the text up to the comment close, "2.1" in the example.
                    return rest.Substring(0, index);
                }
            }
            catch {
                return null;
            }
        }

        // ViewMenuProgramMap exists only to hide/show the Program Map toolbar button
        public static bool ViewMenuProgramMap {
            get; set;
        }

        public static bool ViewMenuVariables {
            get; set;
        }

        public static bool ViewMenuSQRLog {
            get; set;
        }

        public static bool ViewMenuHistory {
            get; set;
        }

        public static bool ViewMenuPrevStatement {
            get; set;
        }

        public static bool ViewMenuNextStatement {
            get; set;
        }

        public static bool ViewMenuProfiler {
            get; set;
        }

        public static string GetDownloadURL() {
            return "http://www.selberio.example/download.php?id=1593342";
        }

        public static void showHelpNavigation(Control parent, HelpNavigator helpNavigator) {
            // Opens the same help file as showHelpFile, positioned by the navigator rather than by
            // a topic file.
            string helpFile = AppPath + "\\sqrdebug.chm";
            Help.ShowHelp(parent, helpFile, helpNavigator, "");
        }

        public static void Trace(string text) {
            // Each call adds one line, ending in "\n", to the accumulated text.
            _traceText = _traceText + text + "\n";
        }

        public static string TraceText {
            get { return _traceText; }
        }

        public static void ClearTrace() {
            _traceText = "";
        }
    }
}
