/*
 * Checks paths typed into controls and colours each control white when valid or yellow when not,
 * with an empty entry counting as valid. Lists of folders separated by ';' are rewritten in a tidy
 * form, and a log path's [PROGRAM] placeholder is filled in from a program file name.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace SQRDebug
{
  class FileSystemValidator
  {
    public static bool ValidateFile(Control c)
    {
      bool retval = false;

      string path = c.Text.Trim();
      if (path.Trim().Length == 0)
      {
        retval = true;
      }
      else
      {
        try
        {
          // Any exception from FileInfo, such as one for illegal characters, is caught and counts
          // as invalid.
          FileInfo fI = new FileInfo(path);
          retval = fI.Exists;
        }
        catch
        {
          retval = false;
        }
      }
      c.BackColor = retval ? System.Drawing.Color.White : System.Drawing.Color.Yellow;
      return retval;
    }

    public static bool ValidateAndReformatListOfFolders(Control c)
    {
      char[] c_sep = { ';' };
      string[] folders = c.Text.Trim().Split(c_sep, StringSplitOptions.RemoveEmptyEntries);
      StringBuilder sb = new StringBuilder(100);
      foreach (string f in folders)
      {
        if (!ValidateFolder(f.Trim(), false))
        {
          c.BackColor = System.Drawing.Color.Yellow;
          // The first missing folder stops the check and leaves the text as typed.
          return false;
        }
        if (sb.Length > 0)
        {
          sb.Append(';');
        }
        sb.Append(f.Trim());
      }
      // Reached only when every folder exists, so the text becomes the trimmed entries joined by
      // ';': "a ; b;;" becomes "a;b".
      c.Text = sb.ToString();
      c.BackColor = System.Drawing.Color.White;
      return true;
    }

    public static bool ValidateFolder(Control c)
    {
      // Only the control named txtLogFile holds a file path, so the folder that contains the file
      // is what has to exist.
      bool retval = FileSystemValidator.ValidateFolder(c.Text.Trim(), (c.Name == "txtLogFile"));
      c.BackColor = retval ? System.Drawing.Color.White : System.Drawing.Color.Yellow;
      return retval;
    }

    // validate the folder of a path that could contain a filename at the end.
    public static bool ValidateFolder(string path, bool logFile)
    {
      if (path.Length == 0)
      {
        return true;
      }

      if (logFile)
      {
        try
        {
          FileInfo fI = new FileInfo(path);
          path = fI.DirectoryName;
        }
        catch
        {
          return false;
        }
      }

      try
      {
        DirectoryInfo dI = new DirectoryInfo(path);
        return dI.Exists;
      }
      catch
      {
        return false;
      }
    }

    public static string GetResultLogPath(string logPath, string programPath)
    {
      string retval = logPath.Trim();
      // [PROGRAM] is matched case-insensitively and replaced only after the last backslash or
      // colon, which is the file-name part. The search always takes the first match, so the loop
      // ends once that match lies in the folder part or none is left. Example:
      // "C:\logs\[program].log" with "C:\src\report.sqr" gives "C:\logs\report.log".
      int slashIndex = retval.LastIndexOfAny(new char[] { '\\', ':' });

      bool overlayedPlaceHolder = true;
      while (overlayedPlaceHolder)
      {
        overlayedPlaceHolder = false;
        string s = retval.ToUpper();
        int ndx = s.IndexOf(("[PROGRAM]"));
        if (ndx >= 0 && ndx > slashIndex)
        {
          string prgmFileName;
          try
          {
            prgmFileName = Path.GetFileNameWithoutExtension(programPath);
          }
          catch
          {
            prgmFileName = string.Empty;
          }
          retval = retval.Substring(0, ndx) + prgmFileName + retval.Substring(ndx + 9);
          overlayedPlaceHolder = true;
        }
      }
      return retval;
    }

  }
}
