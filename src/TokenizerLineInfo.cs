/*
 * Keeps the tokens and flags for one source line and turns that line into a colored RTF fragment.
 * Tokens, CommentStartPos and the flags are set from outside this class. The query methods
 * classify the line by its first tokens, and CreateRTF reads the same tokens to decide where each
 * color starts. Token Start values are character offsets into InputLine, so the tokens must match
 * the current text; replacing InputLine without rebuilding Tokens leaves offsets pointing at the
 * old text.
 */
namespace SQRDebug {
    using System;
    using System.Collections;

    public class TokenizerLineInfo {
  
        public TokenizerRule RuleUsed = TokenizerRule.Unknown;
  
        public bool SubVarsFound = false;
        public bool ContainsUnresolvedSubVars = false;

        public bool IsDEBUG = false;
        public bool IsInactiveDEBUG = false;

        /// <summary>
        /// Offset of the comment start in InputLine, where -1 means the line has no comment. The
        /// field starts at 0, not -1, so it must be set before TokenThruEndOfLine or CreateRTF is
        /// used.
        /// </summary>
        public int CommentStartPos;

        public bool InCurrentStatement = true;

        public System.Collections.ArrayList Tokens;

        private string _inputLine;
        public string RTF;

        ///<summary>
        ///Get or set the current line
        ///</summary>
        public string InputLine {
            get { return _inputLine; }
            set { _inputLine = value; }
        }

        public TokenizerLineInfo(string inputLine) {
            // The capacity of 50 is only an initial size; the list grows if a line has more
            // tokens.
            Tokens = new System.Collections.ArrayList(50);
            _inputLine = inputLine;
        }

        public bool IsCompilerDirective() {
            return Tokens.Count > 0
            && ((TokenInfo)Tokens[0]).Type == TokenType.CompilerDirective;
        }

        /// <summary>
        /// True when the first token is a statement keyword, except when the first two tokens are
        /// "DO" followed by "=", which is not taken as the start of a statement.
        /// </summary>
        public bool IsStatementStart() {
            return Tokens.Count > 0
            && ((TokenInfo)Tokens[0]).Type == TokenType.StatementKeyword
            && (!(Tokens.Count > 1
                && ((TokenInfo)Tokens[0]).Token == "DO"
                && ((TokenInfo)Tokens[1]).Token == "="));
        }

        public bool IsLabel() {
            return Tokens.Count == 1
            && ((TokenInfo)Tokens[0]).Type == TokenType.Label;
        }

        /// <summary>
        /// A line counts as a flow target if it holds a single label token, or if it starts a
        /// statement with one of the keywords listed below.
        /// </summary>
        public bool IsFlowTarget() {
            if (IsLabel() == true) return true;
            if (IsStatementStart()) {
                switch (this.TokenValue(0)) {
                    case "BEGIN-SELECT":
                    case "WHILE":
                    case "WHEN":
                    case "WHEN-OTHER":
                    case "ELSE":
                    case "END-IF":
                    case "DO" :
                        return true;
                }
            }
            return false;
        }

        public bool IsAllWhitespace() {
            return Tokens.Count == 0;
        }

        /// <summary>
        /// Only an index past the last token returns an empty string instead of throwing, so
        /// callers can probe positions such as 0 or 1 on short lines.
        /// </summary>
        public string TokenValue(int tokenNumber) {
            if (tokenNumber <= Tokens.Count - 1) {
                return ((TokenInfo)Tokens[tokenNumber]).Token;
            } else {
                return string.Empty;
            }
        }

        public string TokenOriginalValue(int tokenNumber) {
            if (tokenNumber <= Tokens.Count - 1) {
                return ((TokenInfo)Tokens[tokenNumber]).OriginalValue;
            } else {
                return string.Empty;
            }
        } 

        public bool ContainsToken(string s) {
            foreach (TokenInfo t in Tokens) {
                if (t.Token == s) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the raw text from the start of the given token up to just before the comment,
        /// trimmed. For "LET $a = 1 ! c" with CommentStartPos 11, token 1 starts at 4, so
        /// Substring(4, 7) gives "$a = 1 " and then "$a = 1".
        /// </summary>
        public string TokenThruEndOfLine(int tokenNumber) {
            if (tokenNumber > Tokens.Count - 1) { return string.Empty; }
            TokenInfo firstToken = (TokenInfo)Tokens[tokenNumber];
            // commentStart is an inclusive end index: the character before the comment, or the
            // last character when CommentStartPos is -1.
            int commentStart = (CommentStartPos > -1) ? CommentStartPos - 1 : _inputLine.Length - 1;
            // A token that begins after the end index lies inside the comment, so nothing is
            // returned.
            if (firstToken.Start > commentStart) { return string.Empty; }
            return _inputLine.Substring(firstToken.Start, (commentStart - firstToken.Start + 1)).Trim();
        }

        /// <summary>
        /// Builds RTF for the line into the RTF field; each \cfN control word selects entry N of
        /// the RTF color table in use. Active code is colored per token, while inactive code and
        /// inactive DEBUG lines are written in a single color.
        /// </summary>
        public void CreateRTF(bool codeIsActive, bool inSQLArea) {

            int LineLength = _inputLine.Length;

            // An empty line becomes just a paragraph break.
            if (LineLength == 0)
                RTF = @"\par" + "\n";
            else if (!codeIsActive || IsInactiveDEBUG) {
                // Backslashes are escaped before braces; with the opposite order, the backslashes
                // added in front of braces would be doubled again.
                RTF = @"\cf5 " +
                    _inputLine.Substring(0, LineLength)
                        .Replace(@"\", @"\\")
                        .Replace("{", @"\{")
                        .Replace("}", @"\}") +
                    @"\par" + "\n";
                // Vertical tab and form feed are written as '?', the same as in the per-character
                // loop below.
                if (RTF.Contains("\v")) {
                    RTF = RTF.Replace('\v', '?');
                }
                if (RTF.Contains("\f")) {
                    RTF = RTF.Replace('\f', '?');
                }
                return;
            }
            else {
                char[] Characters = _inputLine.ToCharArray();

                SyntaxHighlightColor[] Colored = new SyntaxHighlightColor[LineLength];
                Colored[0] = SyntaxHighlightColor.Default;
                for (int i = 0; i < LineLength; i++) {
                    Colored[i] = SyntaxHighlightColor.NoChange;
                }

                // On a DEBUG line, only the first '#' gets the symbol color; the loop stops there.
                if (IsDEBUG) {
                    for (int i = 0; i < LineLength; i++) {
                        if (Characters[i] == '#') {
                            Colored[i] = SyntaxHighlightColor.SQRSymbol;
                            break;
                        }
                    }
                }

                System.Text.StringBuilder sb = new System.Text.StringBuilder(2000);
                // Each token marks only its own start offset; the color then carries on until the
                // next marked offset, so the characters between tokens keep the previous token's
                // color.
                foreach (TokenInfo t in Tokens) {
                    switch (t.Type) {
                        case TokenType.StatementKeyword:
                        case TokenType.OtherSQRSymbol:
                            // Inside an SQL area, keywords are shown in the default color unless
                            // the line itself starts with BEGIN-SQL.
                            Colored[t.Start] = (inSQLArea == true && ((TokenInfo)Tokens[0]).Token != "BEGIN-SQL") ? SyntaxHighlightColor.Default : SyntaxHighlightColor.SQRSymbol;
                            break;
                        case TokenType.CompilerDirective:
                            Colored[t.Start] = SyntaxHighlightColor.SQRSymbol;
                            break;
                        case TokenType.Variable:
                            Colored[t.Start] = SyntaxHighlightColor.Variable;
                            break;
                        case TokenType.Array:
                            Colored[t.Start] = (inSQLArea == true) ? SyntaxHighlightColor.Default : SyntaxHighlightColor.Variable;
                            break;
                        case TokenType.Constant:
                            Colored[t.Start] = SyntaxHighlightColor.Constant;
                            break;
                        // For other tokens, each {...} span is marked as a constant and the color
                        // is reset just after the closing brace. For token "ab{x}c" at Start 10,
                        // offset 12 becomes Constant and offset 15 becomes Default, and then the
                        // search for '{' resumes at offset 5 of the token.
                        default:
                            Colored[t.Start] = SyntaxHighlightColor.Default;
                            int IndexOfOpenBRACE = t.Token.IndexOf('{');
                            while (IndexOfOpenBRACE >= 0) {
                                Colored[t.Start + IndexOfOpenBRACE] = SyntaxHighlightColor.Constant;
                                IndexOfOpenBRACE = t.Token.IndexOf('}', IndexOfOpenBRACE);
                                // Stops when there is no closing brace, or when it is the last
                                // character of the line, so the reset at +1 never indexes past the
                                // array.
                                if (IndexOfOpenBRACE == -1 || t.Start + IndexOfOpenBRACE >= LineLength - 1) { break; }
                                Colored[t.Start + IndexOfOpenBRACE + 1] = SyntaxHighlightColor.Default;
                                IndexOfOpenBRACE = t.Token.IndexOf('{', IndexOfOpenBRACE + 1);
                            }
                            break;
                    }
                }
                // Set after the token marks so the comment color wins when a token starts at the
                // same offset.
                if (CommentStartPos > -1 && CommentStartPos < LineLength) {
                    Colored[CommentStartPos] = SyntaxHighlightColor.Comment;
                }

                // Writes a color control word only where the mark differs from the color in
                // effect; NoChange offsets and repeated colors add no output.
                SyntaxHighlightColor currentColor = SyntaxHighlightColor.NoChange;
                for (int i = 0; i < LineLength; i++) {
                    if (i == 0 || Colored[i] != currentColor) {
                        if (Colored[i] != SyntaxHighlightColor.NoChange) {
                            switch (Colored[i]) {
                                case SyntaxHighlightColor.SQRSymbol:
                                    sb.Append(@"\cf1 ");
                                    break;
                                case SyntaxHighlightColor.Variable:
                                    sb.Append(@"\cf2 ");
                                    break;
                                case SyntaxHighlightColor.Constant:
                                    sb.Append(@"\cf3 ");
                                    break;
                                case SyntaxHighlightColor.Comment:
                                    sb.Append(@"\cf4 ");
                                    break;
                                default:
                                    sb.Append(@"\cf0 ");
                                    break;
                            }
                            currentColor = Colored[i];
                        }
                    }
                    var ch = Characters[i];
                    switch (ch)
                    {
                        // Backslash and braces are RTF control characters, so each one is written
                        // with a backslash in front of it.
                        case '\\':
                        case '{':
                        case '}':
                            sb.Append('\\');
                            break;
                        default:
                            if (ch == '\v' || ch == '\f')
                                ch = '?';
                            break;
                    }
                    sb.Append(ch);
                }
                sb.Append(@"\par" + "\n");
                RTF = sb.ToString();
            }
        }
    }
}
