/*
 * Remembers the program, includes, flags and parms of a run, plus a list of files and directories
 * with their write times, so a later call can tell whether the same inputs come in again
 * unchanged. Init stores the trimmed strings and clears the list, then Add registers entries.
 * isSameInput returns false once after ForceReInit, or when any trimmed string differs, or when a
 * tracked entry is gone or has a new write time. It also clears the debug-off message flag when
 * the program name changes.
 */
using System;
using System.Collections;
using System.IO;

namespace SQRDebug
{
    public class SourceStatistics
    {
        private string _program = "";
        private string _includes = "";
        private string _flags = "";
        private string _parms = "";
        /// <summary>
        /// Holds SourceFileDir entries; 50 is only the starting capacity.
        /// </summary>
        private ArrayList _files = new ArrayList(50);
        private bool _forceReInit = false;
        private bool _debugOffMessageIssued = false;

        public void Init(string program, string includes, string flags, string parms, ParameterCollection parameterCollection)
        {
            _program = program.Trim();
            _includes = includes.Trim();
            _flags = flags.Trim();
            _parms = parms.Trim();
            _files.Clear();
        }

        public void Add(SourceFileDir file)
        {
            bool bFound = false;

            // Linear scan: an entry with the same kind and path is not added twice, so two missing
            // files, whose paths are both empty, keep only the first.
            foreach (SourceFileDir oSourceFileDir in _files)
            {
                if (oSourceFileDir.IsDirectory == file.IsDirectory && oSourceFileDir.Path == file.Path)
                {
                    bFound = true;
                    break;
                }
            }

            if (bFound == false)
            {
                _files.Add(file);
            }
        }

        public bool isSameInput(string program, string includes, string flags, string parms, ParameterCollection parameterCollection)
        {
            // Since we will no longer override the debug flag, we need to reset the 
            // Message Issued flag if the program name changes
            if (program.Trim() != _program)
            {
                // This reset runs before the forced-reinit check, so it happens even on a forced
                // call.
                _debugOffMessageIssued = false;
            }

            // An attempt to make the engine keep track of source file versions.
            if (_forceReInit)
            {
                // The flag is cleared before returning, so a single ForceReInit affects only the
                // next call.
                _forceReInit = false;
                return (false);
            }

            if (program.Trim() != _program || includes.Trim() != _includes || flags.Trim() != _flags || parms.Trim() != _parms)
            {
                return (false);
            }
            else
            {
                // Reached only when all four strings match; one missing or rewritten entry is
                // enough to return false.
                foreach (SourceFileDir oSourceFileDir in _files)
                {
                    if (oSourceFileDir.IsDirectory == true)
                    {
                        DirectoryInfo di = new DirectoryInfo(oSourceFileDir.Path);
                        if ((di.Exists == false) || (di.LastWriteTime != oSourceFileDir.ModificationTime))
                        {
                            return (false);
                        }
                    }
                    else
                    {
                        FileInfo fi = new FileInfo(oSourceFileDir.Path); ;
                        if ((fi.Exists == false) || (fi.LastWriteTime != oSourceFileDir.ModificationTime))
                        {
                            return (false);
                        }
                    }
                }
            }

            return (true);
        }

        public void ForceReInit()
        {
            // Makes the next isSameInput return false whatever the inputs.
            _forceReInit = true;
        }

        /// <summary>
        /// The caller sets this; isSameInput clears it when a different program name arrives.
        /// </summary>
        public bool DebugOffMessageIssued
        {
            set { _debugOffMessageIssued = value; }
            get { return _debugOffMessageIssued; }
        }
    }
}
