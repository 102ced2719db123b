/*
 * Turns a command-line-style parameter string into an ordered list of parameters, which callers
 * then read one by one. Load splits the text into space-separated tokens, where single or double
 * quotes keep spaces inside a token. Each token is added as it stands, except that a token
 * starting with "@" is replaced by every line of the named file. Load clears earlier results but
 * does not reset the read cursor, so InitParameterList must be called before GetNextParameter
 * starts from the first parameter.
 */
using System;
using System.IO;
using System.Collections;

namespace SQRDebug
{
    public class ParameterCollection
    {
        /// <summary>
        /// Names of the files that were read, without the leading "@", in the order they were read.
        /// </summary>
        private  ArrayList _parmFiles;                  // list of parameter files used
        private ArrayList _parameters;              // parameters passed to SQR
        /// <summary>
        /// Index of the next parameter that GetNextParameter will return.
        /// </summary>
        private int _parmsUsed;                     // the number of parameters returned via GetNextParameter()

        public ParameterCollection()
        {
            _parmFiles = new ArrayList(5);
            _parameters = new ArrayList(100);
        }

        public ArrayList ParmFiles
        {
            get { return _parmFiles; }
        }

        public void InitParameterList()
        {
            _parmsUsed = 0;
        }

        public string GetNextParameter()
        {
            if (_parmsUsed >= _parameters.Count)
                return null;
            // Reads the current parameter, then advances the cursor; after the last one it returns
            // null.
            return (string)_parameters[_parmsUsed++];
        }

        public bool Load(string askInputParmsText, string currentDirectory)
        {
            string delimiter = "";
            int start;
            int end;
            int totalLength = askInputParmsText.Length;
            _parmFiles.Clear();
            _parameters.Clear();
            start = 0;
            while (start < totalLength)
            {
                // Skips runs of spaces between tokens; text that is empty or all spaces exits with
                // true and no parameters.
                while (start < totalLength && askInputParmsText.Substring(start, 1) == " ")
                    start++;
                if (start == totalLength)
                    break;
                switch (askInputParmsText.Substring(start, 1))
                {
                    case "\"":
                        delimiter = "\"";
                        break;
                    case "'":
                        delimiter = "'";
                        break;
                    default:
                        delimiter = " ";
                        break;
                }
                // For "a \"b c\"" the first token ends at the space at index 1. The quoted token
                // begins at index 2, and the search from index 3 finds the closing quote at index
                // 6. A missing closing quote takes the token to the end of the text.
                end = askInputParmsText.IndexOf(delimiter, start + 1);
                if (end == -1)
                    end = totalLength;
                string token = askInputParmsText.Substring(start, end - start);
                // remove any quotes
                if (token.StartsWith(delimiter))
                {
                    // Only a quoted token starts with its delimiter; "\"b c" becomes "b c" here.
                    // With an unterminated quote, only the opening quote is removed.
                    token = token.Substring(1);
                    if (token.EndsWith(delimiter))
                        token = token.Substring(0, token.Length - 1);
                }
                if (!addParmOrFileContents(token, currentDirectory))
                    return false;
                // Moves one past the delimiter, skipping the closing quote or the space.
                start = end;
                start++;
            }
            return true;
        }

        private bool addParmOrFileContents(string token, string currentDirectory)
        {
            if (token.StartsWith("@"))
            {
                // Add file contents
                string fileName;
                // is it a complete filename specification
                string f = token.Substring(1);
                // A path counts as complete when its second character is ':' or it starts with a
                // backslash. Anything else, including a one-character name, is joined to
                // currentDirectory, so "@p.txt" with "C:\work" reads "C:\work\p.txt".
                if (f.Length >= 2 && (f.Substring(1, 1) == ":" || f.StartsWith(@"\")))
                    fileName = f;
                else
                {
                    string temp = currentDirectory;
                    if (!(temp.EndsWith(":") || temp.EndsWith(@"\")))
                        temp += @"\";
                    fileName = temp + f;
                }
                try
                {
                    using (StreamReader sr = new StreamReader(fileName))
                    {
                        string text;
                        while ((text = sr.ReadLine()) != null)
                            _parameters.Add(text);
                        sr.Close();
                    }
                }
                catch
                {
                    // A failed read makes Load return false at once; parameters added before the
                    // failure stay in the list.
                    return false;
                }
                _parmFiles.Add(f);
            }
            else
                _parameters.Add(token);   // Add token verbatim
            return true;
        }
    }
}
