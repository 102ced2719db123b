/*
 * Records a file or directory path together with its last write time at construction, so the
 * caller can later compare that time against the disk. The path is trimmed first. If nothing
 * exists at that path, the path becomes empty and the recorded time keeps its default value.
 */
using System;
using System.IO;

namespace SQRDebug
{
    public class SourceFileDir
    {
        private string _path;
        private bool _isDirectory;
        private DateTime _modificationTime;

        public SourceFileDir(string path, bool isDirectory)
        {
            // The trimmed path is the one checked on disk and returned by Path.
            _path = path.Trim();
            _isDirectory = isDirectory;
            if (_isDirectory)
            {
                DirectoryInfo di = new DirectoryInfo(_path);
                if (di.Exists == true)
                {
                    _modificationTime = di.LastWriteTime;
                }
                else
                {
                    // A missing directory leaves _modificationTime at default(DateTime); the file
                    // branch below does the same.
                    _path = "";
                }
            }
            else
            {
                FileInfo fi = new FileInfo(_path);
                if (fi.Exists == true)
                {
                    _modificationTime = fi.LastWriteTime;
                }
                else
                {
                    _path = "";
                }
            }
        }

        public string Path
        {
            get { return _path; }
        }

        public bool IsDirectory
        {
            get { return _isDirectory; }
        }

        public DateTime ModificationTime
        {
            get { return _modificationTime; }
        }
    }
}
