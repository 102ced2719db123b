/*
 * Holds one process-wide set of SQR run settings in static fields, read from and written back to a
 * text file of Name=Value lines. Load reads the file line by line and copies each recognised value
 * into its field, ignoring unknown names; settings missing from the file keep whatever value they
 * already had. A successful Load records the path, which Save() later rewrites with all 18
 * settings in the same format. The registry entry for the last config file is updated by Load only
 * on request, and by every Save that finishes writing. The properties read or replace single
 * settings between those calls.
 */
using System;
using System.CodeDom;
using System.IO;
using Microsoft.VisualBasic;

namespace SQRDebug
{
    class ConfigurationFile
    {
        // ---------- PRIVATE MEMBER VARIABLES ---------- 

        private static string _ConfigFileName = "";

        /// <summary>
        /// Setting values as last loaded or assigned. The strings start empty and the booleans
        /// start with the defaults below, so a file that omits a name leaves these values in place.
        /// </summary>
        private static string _Program = "";
        private static string _Include1 = "";
        private static string _Include2 = "";
        private static string _Include3 = "";
        private static string _Include4 = "";
        private static string _LogFile = "";
        private static string _ReportFolder = "";
        private static string _InitializationFile = "";
        private static string _BinFolder = "";
        private static string _Flags = "";
        private static string _InputParms = "";
        private static string _DatabaseType = "";
        private static string _DatabaseName = "";
        private static string _UserID = "";
        private static bool _NTAuthentication = false;
        /// <summary>
        /// Only KeepPassword starts true; the other two flags start false.
        /// </summary>
        private static bool _KeepPassword = true;
        private static bool _LaunchViewer = false;
        private static string _RunMode = "";


        // ---------- PUBLIC METHODS ---------- 

        public static bool Load( string path, bool rememberLastConfigFile )
        {
            // Load config file
            char[] namevalseps = { '=' };
            char[] quotechars = { '\'', '"' };
            bool valid = false;
            string strLine;

            // Cleared before the attempt, so after a failed Load ConfigFileName is empty and a
            // plain Save() does nothing until Save(newFileName) sets a path.
            _ConfigFileName = "";

            // A blank or whitespace-only path skips the read entirely and returns false without
            // changing any setting.
            if (path.Trim().Length != 0)
            {
                // Any exception, such as a missing file or a read error, lands in the empty catch.
                // Settings assigned from lines read before the failure keep their new values,
                // while the path is not recorded and false is returned.
                try
                {
                    using (StreamReader stream = new StreamReader(path))
                    {

                        // Loop as long as there are lines to read
                        for (strLine = stream.ReadLine(); strLine != null; strLine = stream.ReadLine())
                        {

                            // Split name-value pair based on the equals sign
                            // The line is split at the first "=" only, so values may contain "=".
                            // For example, "Flags=-XC x=1" gives the value "-XC x=1".
                            string[] nameValRec = strLine.Split(namevalseps, 2);

                            // Set private member variable having the name of the config option
                            if (nameValRec[0] != null)
                            {
                                // A line without '=' yields a one-element array and so an empty
                                // value. Trim removes every leading and trailing ' or " but not
                                // spaces, so Program="C:\a b.sqr" gives C:\a b.sqr, while Program=
                                // 'x' keeps its leading space and its quote.
                                string optionValue = nameValRec.Length < 2 || nameValRec[1] == null ? "" : nameValRec[1].Trim(quotechars);

                                // The name is upper-cased but not trimmed, so "logfile=x" matches
                                // LOGFILE, but "LogFile =x" becomes "LOGFILE " and falls to the
                                // default case.
                                switch (nameValRec[0].ToUpper())
                                {
                                    case "PROGRAM":
                                        _Program = optionValue;
                                        break;
                                    case "INCLUDE1":
                                        _Include1 = optionValue;
                                        break;
                                    case "INCLUDE2":
                                        _Include2 = optionValue;
                                        break;
                                    case "INCLUDE3":
                                        _Include3 = optionValue;
                                        break;
                                    case "INCLUDE4":
                                        _Include4 = optionValue;
                                        break;
                                    case "LOGFILE":
                                        _LogFile = optionValue;
                                        break;
                                    case "REPORTFOLDER":
                                        _ReportFolder = optionValue;
                                        break;
                                    case "INITIALIZATIONFILE":
                                        _InitializationFile = optionValue;
                                        break;
                                    case "BINFOLDER":
                                    // Both names fill the same field. Save writes SQRWFolder, so
                                    // saved files come back through this second label.
                                    case "SQRWFOLDER":
                                        _BinFolder = optionValue;
                                        break;
                                    case "FLAGS":
                                        _Flags = optionValue;
                                        break;
                                    case "INPUTPARMS":
                                        _InputParms = optionValue;
                                        break;
                                    case "DATABASETYPE":
                                        _DatabaseType = optionValue;
                                        break;
                                    case "DATABASENAME":
                                        _DatabaseName = optionValue;
                                        break;
                                    case "USERID":
                                        _UserID = optionValue;
                                        break;
                                    // Only the exact strings Y and 1 give true. "y", "Yes", "N"
                                    // and an empty value all give false. Surrounding quotes were
                                    // already trimmed, so 'Y' also counts.
                                    case "NTAUTHENTICATION":
                                        _NTAuthentication = (optionValue == "Y" || optionValue == "1");
                                        break;
                                    case "KEEPPASSWORD":
                                        _KeepPassword = (optionValue == "Y" || optionValue == "1");
                                        break;
                                    case "LAUNCHVIEWER":
                                        _LaunchViewer = (optionValue == "Y" || optionValue == "1");
                                        break;
                                    case "RUNMODE":
                                        _RunMode = optionValue;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                        // Close file
                        stream.Close();

                        // Reached only after every line was read without an exception, so the path
                        // is recorded only for a complete read.
                        _ConfigFileName = path;

                        // The caller decides whether a Load updates the registry. Save() updates
                        // it whenever its write succeeds.
                        if (rememberLastConfigFile) RegistrySettings.ConfigFile = _ConfigFileName;

                        valid = true;
                    }
                }

                catch
                {
                    // probably there is no config file
                }
            }


            return valid;

        }

        /// <summary>
        /// The new name is kept even if the write below fails, so later Save() calls keep targeting
        /// it.
        /// </summary>
        public static void Save( string newFileName )
        {
            // This function saves the current settings of config items to a file.

            _ConfigFileName = newFileName;
            Save();
        }


        /// <summary>
        /// Writes nothing while ConfigFileName is empty, for example before any successful Load or
        /// after a failed one.
        /// </summary>
        public static void Save()
        {
            // This function saves the current settings of config items to the previously established file.
            if (_ConfigFileName.Length != 0)
            {
                try
                {
                    // StreamWriter replaces any existing file content. Lines that Load ignored,
                    // such as unknown names, are not carried over.
                    using (StreamWriter sw = new StreamWriter(_ConfigFileName))
                    {
                        // Each value is written verbatim after the name. A value that begins or
                        // ends with a quote character loses it on the next Load because of the
                        // quote trimming there.
                        sw.WriteLine("Program=" + _Program);
                        sw.WriteLine("Include1=" + _Include1);
                        sw.WriteLine("Include2=" + _Include2);
                        sw.WriteLine("Include3=" + _Include3);
                        sw.WriteLine("Include4=" + _Include4);
                        sw.WriteLine("LogFile=" + _LogFile);
                        sw.WriteLine("ReportFolder=" + _ReportFolder);
                        sw.WriteLine("InitializationFile=" + _InitializationFile);
                        // The bin folder is written under the SQRWFolder name, which Load maps
                        // back to the same field.
                        sw.WriteLine("SQRWFolder=" + _BinFolder);
                        sw.WriteLine("Flags=" + _Flags);
                        sw.WriteLine("InputParms=" + _InputParms);
                        sw.WriteLine("DatabaseType=" + _DatabaseType);
                        sw.WriteLine("DatabaseName=" + _DatabaseName);
                        sw.WriteLine("UserID=" + _UserID);
                        // Booleans are written as Y or N, which Load reads back as true and false.
                        sw.WriteLine("NTAuthentication=" + (_NTAuthentication ? "Y" : "N"));
                        sw.WriteLine("KeepPassword=" + (_KeepPassword ? "Y" : "N"));
                        sw.WriteLine("LaunchViewer=" + (_LaunchViewer ? "Y" : "N"));
                        sw.WriteLine("RunMode=" + _RunMode);
                    }

                    // Reached only if every write above succeeded, since any exception skips to
                    // the empty catch.
                    RegistrySettings.ConfigFile = _ConfigFileName;
                }
                catch
                {
                    // Write errors are ignored
                }
            }
        }



        // ---------- PUBLIC PROPERTIES ---------- 

        public static string ConfigFileName
        {
            // Read-only. Only Load (clearing it, then setting it after a full read) and
            // Save(newFileName) change it.
            get { return _ConfigFileName; }
        }

        /// <summary>
        /// These setters store values without checks. Nothing reaches disk until Save or
        /// Save(newFileName) is called.
        /// </summary>
        public static string Program
        {
            set { _Program = value; }
            get { return _Program; }
        }

        public static string Include1
        {
            set { _Include1 = value; }
            get { return _Include1; }
        }

        public static string Include2
        {
            set { _Include2 = value; }
            get { return _Include2; }
        }

        public static string Include3
        {
            set { _Include3 = value; }
            get { return _Include3; }
        }

        public static string Include4
        {
            set { _Include4 = value; }
            get { return _Include4; }
        }

        public static string LogFile
        {
            set { _LogFile = value; }
            get { return _LogFile; }
        }

        public static string ReportFolder
        {
            set { _ReportFolder = value; }
            get { return _ReportFolder; }
        }

        public static string InitializationFile
        {
            set { _InitializationFile = value; }
            get { return _InitializationFile; }
        }

        /// <summary>
        /// Saved under the name SQRWFolder. Load accepts either BinFolder or SQRWFolder for it.
        /// </summary>
        public static string BinFolder
        {
            set { _BinFolder = value; }
            get { return _BinFolder; }
        }

        public static string Flags
        {
            set { _Flags = value; }
            get { return _Flags; }
        }

        public static string InputParms
        {
            set { _InputParms = value; }
            get { return _InputParms; }
        }

        public static string DatabaseType
        {
            set { _DatabaseType = value; }
            get { return _DatabaseType; }
        }

        public static string DatabaseName
        {
            set { _DatabaseName = value; }
            get { return _DatabaseName; }
        }

        public static string UserID
        {
            set { _UserID = value; }
            get { return _UserID; }
        }

        /// <summary>
        /// A true value is saved as Y and false as N.
        /// </summary>
        public static bool NTAuthentication
        {
            set { _NTAuthentication = value; }
            get { return _NTAuthentication; }
        }

        /// <summary>
        /// True by default when no file has set it.
        /// </summary>
        public static bool KeepPassword
        {
            set { _KeepPassword = value; }
            get { return _KeepPassword; }
        }

        public static bool LaunchViewer
        {
            set { _LaunchViewer = value; }
            get { return _LaunchViewer; }
        }

        /// <summary>
        /// Stored and saved as free text, with no check against a set of modes here.
        /// </summary>
        public static string RunMode
        {
            set { _RunMode = value; }
            get { return _RunMode; }
        }

    }
}
