/*
 * Holds fixed sets of separator characters for splitting a line into tokens, one set per kind of
 * statement or clause, each exposed through a read-only static property. Every set contains space,
 * tab and the null character; the sets differ only in which punctuation also ends a token.
 */
namespace SQRDebug {

    public static class TokenizerDelimiters {

        /// <summary>
        /// The trailing '\0' in each set lets a null character end a token the same way whitespace
        /// does.
        /// </summary>
        private static readonly char[] _whitespaceDelimiters = { ' ', '\t', '\0' };
        private static readonly char[] _letGroupDelimiters = { ' ', '\t', '%', '^', '*', '(', ')', '<', '>', '|', '!', '+', '=', '\'', ',', '/', '\0' };
        /// <summary>
        /// Compared with the LET set, this one drops '!' and adds '[', ']' and ';'.
        /// </summary>
        private static readonly char[] _sqlGroupDelimiters = { ' ', '\t', '%', '^', '*', '(', ')', '<', '>', '|', '+', '=', '\'', ',', '/', '[', ']', ';', '\0' };
        private static readonly char[] _defaultGroupDelimitersVar = { ' ', '=', ':', '\t', '\0' };
        /// <summary>
        /// Identical to the Var set except that it also contains '(' and ')', so only this set
        /// breaks a token at parentheses.
        /// </summary>
        private static readonly char[] _defaultGroupDelimitersNotVar = { ' ', '=', ':', '\t', '(', ')', '\0' };
        private static readonly char[] _arrayGroupDelimiters = { ' ', '\t', '(', ')', ':', '=', '\0' };
        private static readonly char[] _doProcGroupDelimiters1 = { ' ', '\t', '(', ')', '\0' };
        /// <summary>
        /// The same characters as DoProcGroup1 plus ',' and ':'.
        /// </summary>
        private static readonly char[] _doProcGroupDelimiters2 = { ' ', '\t', '(', ')', ',', ':', '\0' };
        private static readonly char[] _printGroupDelimiters = { ' ', '\t', '=', '(', '\0' };
        private static readonly char[] _printPositionDelimiters = { ' ', '\t', ',', '+', '(', ')', '\0' };
        private static readonly char[] _executeGroupDelimiters = { ' ', '\t', '(', ')', ',', ':', '=', '@', '\0' };

        /// <summary>
        /// Each property returns the shared array itself, not a copy, so writing into the returned
        /// array changes it for every later caller.
        /// </summary>
        public static char[] Whitespace {
            get { return TokenizerDelimiters._whitespaceDelimiters; }
        }

        public static char[] LetGroup {
            get { return TokenizerDelimiters._letGroupDelimiters; }
        }

        public static char[] SQLGroup {
            get { return TokenizerDelimiters._sqlGroupDelimiters; }
        }

        public static char[] DefaultGroupVar {
            get { return TokenizerDelimiters._defaultGroupDelimitersVar; }
        }

        public static char[] DefaultGroupNotVar {
            get { return TokenizerDelimiters._defaultGroupDelimitersNotVar; }
        }

        public static char[] ArrayGroup {
            get { return TokenizerDelimiters._arrayGroupDelimiters; }
        }

        public static char[] DoProcGroup1 {
            get { return TokenizerDelimiters._doProcGroupDelimiters1; }
        }

        public static char[] DoProcGroup2 {
            get { return TokenizerDelimiters._doProcGroupDelimiters2; }
        }

        public static char[] PrintGroup {
            get { return TokenizerDelimiters._printGroupDelimiters; }
        }

        public static char[] PrintPosition {
            get { return TokenizerDelimiters._printPositionDelimiters; }
        }

        public static char[] ExecuteGroup {
            get { return TokenizerDelimiters._executeGroupDelimiters; }
        }
    }
}
