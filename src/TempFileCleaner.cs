using System.Collections;
using System.IO;

namespace SQRDebug
{
    /// <summary>
    /// Keeps the temporary files passed to Add so that DeleteFiles can delete them all. A file may
    /// be added more than once, and it need not exist.
    /// </summary>
    class TempFileCleaner
    {
        private static ArrayList _list = new ArrayList(10);

        public static void Add(string path)
        {
            _list.Add(path);
        }

        public static void DeleteFiles()
        {
            foreach (string path in _list)
            {
                try
                {
                    File.Delete(path);
                } catch { }
            }

            _list = new ArrayList(10);
        }
    }
}
