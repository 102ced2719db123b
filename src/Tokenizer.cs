using System;
using System.Windows.Forms;
using System.Collections;

namespace SQRDebug
{
    /// <summary>
    /// Tokenizes one source line per instance. Parse can replace the stored line with its
    /// substituted text, so token positions always refer to the resolved line and not the text
    /// passed to the constructor.
    /// </summary>
    public class Tokenizer
    {

        // ---------- CONSTANTS ----------

        private const int LARGE_NUMBER = 999999;

        // ---------- PRIVATE MEMBER VARIABLES ---------- 

        private string _inputLine;          // A line from the SQR report being debugged, in its original form
        private char[] _inputChars;         // The input line, as an array of characters
        private int _length;                // The length of the input line
        private int _startComment;          // Position of the start of the comment at the end of the line (if line contains a comment)
        private SQRRuntimeEnvironment _runtime; // SQR runtime environment (subvar values, active DEBUG switches, etc.)
        private TargetProgram _targetProgram;   // Program being debugged
        private TokenizerLogicalStatementInfo _currStatement; // Details about the statement currently being parsed


        // ---------- CONSTRUCTOR ---------- 

        public Tokenizer(string inputLine, SQRRuntimeEnvironment runtime, TargetProgram targetProgram,
            TokenizerLogicalStatementInfo currStatement)
        {
            _length = inputLine.Length;
            _inputLine = inputLine;
            // The char array, length and line must stay in step. Every substitution in Parse
            // rebuilds all three.
            _inputChars = _inputLine.ToCharArray();
            _runtime = runtime;
            _targetProgram = targetProgram;
            _currStatement = currStatement;
        }


        // ---------- PRIVATE HELPER METHODS ---------- 

        private bool isWhitespace(int charPos)
        {
            // Positions before the line, past its end, or at and after the comment start all count
            // as whitespace, so a token always ends at the line edge or where a comment begins.
            // findComment must have set _startComment before this is called.
            return charPos < 0 || charPos >= _length || _inputChars[charPos] == ' ' || _inputChars[charPos] == '\t' || !(charPos < _startComment);
        }

        // Check if presumed symbol is in position where procedure name is expected
        private bool isProcedureName(int tokenCount, Procedure currProcedure)
        {
            // A procedure name is the second token in a DO or BEGIN-PROCEDURE.
            if (tokenCount < 2 || _currStatement == null) return false;
            if (tokenCount == 2)
            {
                // A procedure name can only be the second token, as in "DO name" or
                // "BEGIN-PROCEDURE name".
                switch (_currStatement.StatementKeyword())
                {
                    case "DO":
                    case "BEGIN-PROCEDURE":
                        return true;
                }
            }

            // A procedure name may also follow BEFORE=, AFTER=, PROCEDURE= or ON-ERROR= inside a procedure.
            else if (tokenCount >= 3 && _currStatement.LastTokenValue() == "=" && currProcedure != null)
            {
                switch (_currStatement.PrevTokenValue())
                {
                    case "BEFORE":
                    case "AFTER":
                    case "PROCEDURE":
                    case "ON-ERROR":
                        return true;
                }
            }

            return false;
        }


        // ---------- MAIN TOKENIZER METHOD ---------- 

        public TokenizerLineInfo Parse(bool ResolveSubVars, TokenizerRule rule, bool detectStatementType,
            System.Collections.Hashtable subVarCurrValues, bool inSQLArea, bool inSELECT, ProcedureCallCollection procedureCalls,
            Procedure currProcedure, bool activeCode)
        {
            int i, j;
            int tokenCount = 0;
            char currChar;
            string firstTokenValue = "";
            bool lastTokenOnLine = false;

            bool debugPrefixSeen = false;
            bool compilerDirectiveSeen = false;
            bool inPrintParens = false;

            // The result starts with the unresolved line; InputLine is replaced further down only
            // when a substitution happened.
            TokenizerLineInfo currLine = new TokenizerLineInfo(_inputLine);


            // Return immediately if input line is empty
            if (_inputLine.Trim().Length == 0) {
                currLine.RuleUsed = rule;
                currLine.CommentStartPos = -1;
                currLine.Tokens.Clear();
                currLine.InCurrentStatement = false;
                return currLine;
            }


            // If code in current procedure was inactive, mark line as not in current statement

            if (!activeCode) {
                // Inactive code still gets tokens, but from the second token on the rest of the
                // line is collapsed into one token (see below).
                currLine.InCurrentStatement = false;
            }


            // If in a BEGIN-SQL or BEGIN-SELECT area, set parsing rule to SQL
            // If line begins with a left square bracket in a BEGIN-SELECT it's a SQL continuation line

            if (inSQLArea || (inSELECT && _inputLine.StartsWith("[")))
            {
                // The SQL rule is forced only when statement types are being detected; otherwise
                // the caller's rule stands.
                if (detectStatementType)
                    rule = TokenizerRule.SQLGroup;
            }


            // Search for start of comment at the end of the line

            findComment();

            // Look for DEBUG commands in the comment
            if (_startComment != LARGE_NUMBER)
            {
                // Debug commands are recognised only when "DEBUG" appears after the comment start.
                if (_inputLine.ToUpper().IndexOf("DEBUG") > _startComment)
                {
                    string strTempDebugCommand;
                    char[] debugDelimiters = new char[2] { ' ', '\t'};

                    // The first character of the trimmed line is dropped and the first word after
                    // it is the command. For example, "! debug-on now" becomes "DEBUG-ON". Unknown
                    // words are ignored.
                    strTempDebugCommand = _inputLine.Trim(new char[2] { ' ', '\t' }).ToUpper();
                    strTempDebugCommand = strTempDebugCommand.Substring(1).Trim(new char[2] { ' ', '\t' });

                    int index = strTempDebugCommand.IndexOfAny(debugDelimiters);
                    if (index >= 0) strTempDebugCommand = strTempDebugCommand.Substring(0, index);

                    switch (strTempDebugCommand)
                    {
                        case "DEBUG-OFF":
                        case "DEBUG_OFF":
                            _targetProgram.DebugStatusOn = false;
                            break;
                        case "DEBUG-ON":
                        case "DEBUG_ON":
                            _targetProgram.DebugStatusOn = true;
                            break;
                        case "DEBUG-BREAK":
                        case "DEBUG_BREAK":
                            _targetProgram.AutomaticBreakpointRequested = true;
                            break;
                    }
                }
            }


            // Resolve any substitution variables contained in this line

            if (ResolveSubVars)
            {

                // Resolve #IF subvars

                if (_inputLine.Contains("#"))
                {
                    // Only lines that start with #IF after trimming take this path. The names
                    // after #IF are bare, without braces.
                    string workLine = _inputLine.Trim().ToUpper();

                    if (workLine.StartsWith("#IF ") || workLine.StartsWith("#IF\t"))
                    {

                        // Find start of subvar name
                        for (i = 2; _inputChars[i] != 'F' && _inputChars[i] != 'f'; i++) ;
                        i++;

                        char[] delimiters = new char[] { ' ', '\t', '=', '<', '>', '!' };

                        // Loop to resolve another subvar
                        while (true)
                        {

                            // At start of a subvar name: resolve subvar
                            for (; i < _length && i < _startComment &&
                                (_inputChars[i] == ' ' || _inputChars[i] == '\t' || _inputChars[i] == '=' || _inputChars[i] == '<' || _inputChars[i] == '>' || _inputChars[i] == '!'); i++) ;

                            // Exit test
                            if (i >= _length || i >= _startComment) break;


                            // Find next delimiter

                            int pos = _inputLine.IndexOfAny(delimiters, i + 1);
                            if (pos >= _startComment) pos = _startComment;
                            if (pos == -1) pos = _length;

                            string subVarName = _inputLine.Substring(i, pos - i);

                            // Check for quotes first
                            if (!(subVarName.StartsWith("{") || subVarName.StartsWith("'")))
                            {
                                // Keys in subVarCurrValues are upper case, so lookups are
                                // case-insensitive. An unknown name is left as written.
                                string subVarValue = (string)subVarCurrValues[subVarName.ToUpper()];
                                if (subVarValue != null)
                                {
                                    _inputLine = _inputLine.Substring(0, i) + subVarValue + _inputLine.Substring(pos);
                                    _length = _inputLine.Length;
                                    _inputChars = _inputLine.ToCharArray();
                                    // The comment start must be found again because the
                                    // substituted text changed the line's length.
                                    findComment();   // Search for comment
                                    currLine.SubVarsFound = true;
                                    // Scanning resumes after the substituted text, so a value is
                                    // never substituted a second time in this loop.
                                    i += subVarValue.Length;   // Skip over substituted text, in case it contains a subvar name
                                }
                                else
                                {
                                    i = pos; // Not resolved; go to next subvar
                                }
                            }
                            else
                            {
                                i = pos; // Skip quoted strings
                            }
                        }
                    }
                }

                // Resolve other subvars
                i = 0;
                while (i < _length && i < _startComment)
                {

                    // Search for next substitution variable
                    i = _inputLine.IndexOf('{', i);
                    // A brace at or after the comment start belongs to the comment and ends the
                    // scan.
                    if (i == -1 || i >= _length || i > _startComment) break;
                    j = _inputLine.IndexOf('}', i + 1);
                    // An empty "{}" or a missing close brace stops all further substitution on the
                    // line.
                    if (j == -1 || j >= _length || j > _startComment || j == (i + 1)) break;

                    // Find subvar name and value
                    string subVarValue = (string)subVarCurrValues[_inputLine.Substring(i + 1, j - i - 1).ToUpper()];
                    // The first unknown name stops the scan, so any subvars after it on the line
                    // stay unresolved as well.
                    if (subVarValue == null)
                    {
                        currLine.ContainsUnresolvedSubVars = true;
                        break;
                    }

                    // Got subvar's value; substitute it
                    _inputLine = _inputLine.Substring(0, i) + subVarValue + _inputLine.Substring(j + 1);
                    _length = _inputLine.Length;
                    _inputChars = _inputLine.ToCharArray();

                    // Search for comment
                    findComment();

                    // Flag line as having at least one subvar
                    currLine.SubVarsFound = true;
                }

                // See if line contains any subvars
                if (currLine.SubVarsFound)
                {
                    // Callers must use the resolved text, since token Start positions refer to it.
                    currLine.InputLine = _inputLine;
                }
            }


            // Split line into tokens

            // If SQR comment found, use it to set parsing length
            int parseLength = (_startComment == LARGE_NUMBER) ? _length : _startComment;

            currLine.CommentStartPos = (_startComment == LARGE_NUMBER) ? -1 : _startComment;

            // Loop to find next token until past end of line
            i = 0;
            while (true)
            {

                // Find start of token
                for (; i < parseLength && isWhitespace(i); i++) ;
                if (i >= parseLength) break;

                // The count is 1-based. A DEBUG prefix resets it to 0 further down, so the
                // following word counts as the first token.
                tokenCount++;

                // Create token and put it on token list
                TokenInfo currToken = new TokenInfo();
                currToken.Start = i;
                debugPrefixSeen = false;

                // In inactive code, the rest of the line after the first token (minus the comment, if any)
                // is returned as a single 'other' token.
                if (!activeCode && tokenCount == 2)
                {
                    currToken.OriginalValue = _inputLine.Substring(i, parseLength - i).Trim();
                    currToken.Token = currToken.OriginalValue.ToUpper();
                    currToken.Type = TokenType.Other;
                    currToken.PositionWithinStatement = 1;
                    currToken.WhitespaceBefore = true;
                    currToken.WhitespaceAfter = true;
                    currLine.Tokens.Add(currToken);
                    break;  // exit the loop
                }


                // Find end of token (start of next whitespace); need to deal with string constant tokens that
                // contain embedded blanks (which don't count in determining ends of tokens like this one)

                currChar = _inputChars[i];

                // Quoted string
                if (currChar == '\'' || rule == TokenizerRule.QuotedString || (currChar == '\"' && (rule == TokenizerRule.DefaultGroup || firstTokenValue == "#INCLUDE")))
                {

                    currToken.Type = TokenType.Constant;
                    if (rule == TokenizerRule.QuotedString)
                    {
                        currChar = '\'';
                        // The token does not begin with a quote here, so stepping back one lets
                        // the IndexOf(i + 1) below start searching at the token's own first
                        // character.
                        i--;
                    }

                    while (true)
                    {
                        // A doubled quote character is an embedded quote, so the search goes on
                        // past it. For example, 'it''s' ends at the last quote, not the second.
                        i = _inputLine.IndexOf(currChar, i + 1);
                        if (i == -1 || i >= (_length - 1) || _inputChars[i + 1] != currChar)
                            break;
                        i++;
                    }
                    // A closing quote found before the comment ends the token, quotes included.
                    if (i >= 0 && i < _startComment)
                    {
                        currToken.Token = _inputLine.Substring(currToken.Start, i - currToken.Start + 1);
                        i++;

                        if (rule == TokenizerRule.DefaultGroup && currChar == '\"')
                        {
                            // In the default rule, "" inside a double-quoted string becomes a
                            // single ".
                            currToken.Token = currToken.Token.Replace("\"\"", "\"");
                        }

                    }
                    else
                    {
                        // An unterminated string takes the rest of the line up to the comment, and
                        // tokenizing stops after it.
                        if (_startComment >= 0 && _startComment < LARGE_NUMBER)
                        {
                            currToken.Token = _inputLine.Substring(currToken.Start, _startComment - currToken.Start);
                        }
                        else
                        {
                            currToken.Token = _inputLine.Substring(currToken.Start, _length - currToken.Start);
                        }
                        lastTokenOnLine = true;
                    }
                }

                // any other token:
                else
                {

                    // Find a delimiter
                    char[] delimiters;
                    switch (rule)
                    {
                        case TokenizerRule.LetGroup:
                        case TokenizerRule.QuotedString:
                            delimiters = TokenizerDelimiters.LetGroup;
                            break;
                        case TokenizerRule.SQLGroup:
                            delimiters = TokenizerDelimiters.SQLGroup;
                            break;
                        case TokenizerRule.ArrayGroup:
                            delimiters = TokenizerDelimiters.ArrayGroup;
                            break;
                        case TokenizerRule.DoProcGroup:
                            // DO and CALL-style statements use one delimiter set while the
                            // statement has at most two tokens, and another after that.
                            delimiters = (_currStatement != null && _currStatement.TokenCount() <= 2) ? TokenizerDelimiters.DoProcGroup1 : TokenizerDelimiters.DoProcGroup2;
                            break;
                        case TokenizerRule.CompilerGroup:
                            delimiters = TokenizerDelimiters.Whitespace;
                            break;
                        case TokenizerRule.PrintGroup:
                            // Inside PRINT position parentheses, a separate delimiter set applies
                            // until the matching ")".
                            delimiters = inPrintParens ? TokenizerDelimiters.PrintPosition : TokenizerDelimiters.PrintGroup;
                            break;
                        case TokenizerRule.ExecuteGroup:
                            delimiters = TokenizerDelimiters.ExecuteGroup;
                            break;
                        case TokenizerRule.DefaultGroup:
                            // In the default rule, a token that starts with $, # or & is split
                            // with variable delimiters, unless the statement context makes that
                            // character plain text.
                            delimiters = ((currChar == '$' || currChar == '#' || currChar == '&') && !variableException(currChar, null)) ? TokenizerDelimiters.DefaultGroupVar : TokenizerDelimiters.DefaultGroupNotVar;
                            break;
                        default:
                            delimiters = TokenizerDelimiters.LetGroup;
                            break;
                    }
                    i = _inputLine.IndexOfAny(delimiters, i);
                    // The next delimiter sits at the token start, so the token is that single
                    // delimiter character.
                    if (i == currToken.Start)
                    {

                        // Got delimiter
                        currToken.Token = _inputLine.Substring(currToken.Start, 1);
                        currToken.Type = TokenType.Delimiter;
                        i++;

                        if (rule == TokenizerRule.PrintGroup)
                        {
                            switch (currToken.Token)
                            {
                                case "(": // handles syntax PRINT (,13,) (1) EDIT $xxx by always assuming next () are print positions 
                                    inPrintParens = true;
                                    break;
                                case ")":
                                    inPrintParens = false;
                                    break;
                            }
                        }

                        // Deal with SELECT with nothing after it
                        if (inSELECT && !inSQLArea && currToken.Start == 0)
                        {
                            if (detectStatementType)
                            {
                                switch (currToken.Token)
                                {
                                    case "(":
                                    case "[":
                                        rule = TokenizerRule.SQLGroup;
                                        currLine.InCurrentStatement = false;
                                        if (_currStatement != null) _currStatement.Clear();
                                        break;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Got non-delimiter
                        if (i == -1 || i >= parseLength)
                        {
                            // Last token on line (and no comment)
                            currToken.OriginalValue = _inputLine.Substring(currToken.Start, parseLength - currToken.Start);
                            lastTokenOnLine = true;
                        }
                        else
                        {
                            currToken.OriginalValue = _inputLine.Substring(currToken.Start, i - currToken.Start);
                        }
                        currToken.Token = currToken.OriginalValue.ToUpper();
                        bool isKnownSymbol = false;


                        // Characterize token, unless comment

                        // If variable or keyword, look up symbol in symbol table
                        if ((currChar == '#' && (tokenCount == 1)) || ((currChar >= 'A' && currChar <= 'Z') || (currChar >= 'a' && currChar <= 'z')))
                        {

                            // token is a potential named constant/keyword/action/command/DEBUG switch
                            Symbol currSym = SymbolTable.GetSymbol(currToken.Token);

                            // Inside BEGIN-SELECT, a word at column 0 that is not a compiler
                            // directive starts SQL column text, and the statement collected so far
                            // is dropped.
                            bool beginSQLorBeginSelect = (inSELECT && !inSQLArea && currToken.Start == 0 && detectStatementType == true && (currSym == null || !currSym.CompilerDirective));
                            if (beginSQLorBeginSelect)
                            {
                                rule = TokenizerRule.SQLGroup;
                                currLine.InCurrentStatement = false;
                                if (_currStatement != null) _currStatement.Clear();
                            }



                            if (currSym != null)
                            {
                                // A known symbol is never treated as a variable, array or constant
                                // below.
                                isKnownSymbol = true;
                                if (tokenCount == 1)
                                {
                                    // A DEBUG prefix is dropped from the line's tokens, and
                                    // counting restarts so the next word is treated as the
                                    // statement's first token. If its switch is not active, the
                                    // rest of the line is not tokenized.
                                    if (currSym.IsDEBUG && ResolveSubVars)
                                    {
                                        debugPrefixSeen = true;
                                        currLine.IsDEBUG = true;
                                        tokenCount = 0;
                                        if (_runtime != null && _runtime.DEBUGSwitchActive(currToken.Token) == false)
                                        {
                                            currLine.IsInactiveDEBUG = true;
                                            lastTokenOnLine = true;
                                        }
                                    }
                                    else
                                    {
                                        if (!beginSQLorBeginSelect)
                                        {
                                            // Compiler-group symbols always set the rule. Other
                                            // symbols set it only while statement types are
                                            // detected and when the word is not a "name ="
                                            // parameter.
                                            if (currSym.ParseRule == TokenizerRule.CompilerGroup ||
                                                (detectStatementType && currSym.ParseRule != TokenizerRule.Unknown && !parmThatLooksLikeNewStatement(currToken, currLine)))
                                            {
                                                rule = currSym.ParseRule;
                                            }
                                        }

                                        // Directive lines are kept out of the current statement
                                        // (see compilerDirectiveSeen below).
                                        if (currSym.CompilerDirective)
                                        {
                                            currToken.Type = TokenType.CompilerDirective;
                                            compilerDirectiveSeen = true;
                                            currLine.InCurrentStatement = false;
                                        }
                                        else if (currSym.PredefinedVariable)
                                        {
                                            currToken.Type = TokenType.Variable;
                                        }
                                        else if (currSym.StatementStart && isWhitespace(i) && !parmThatLooksLikeNewStatement(currToken, currLine))
                                        {
                                            currToken.Type = TokenType.StatementKeyword;
                                            switch (currToken.Token)
                                            {
                                                case "BEGIN-SQL":
                                                case "BEGIN-SELECT":
                                                    rule = TokenizerRule.SQLGroup;
                                                    break;
                                                case "FROM":
                                                    // FROM inside a SELECT switches to SQL unless it
                                                    // continues a statement from the previous line.
                                                    if (inSELECT)
                                                    {
                                                        if (_currStatement == null || !_currStatement.ContinuedStatement)
                                                            rule = TokenizerRule.SQLGroup;
                                                    }
                                                    break;
                                            }
                                            if (currSym.PrintStatement && currProcedure != null) currProcedure.HasPRINTs = true;
                                        }
                                        else
                                        {
                                            currToken.Type = TokenType.OtherSQRSymbol;
                                        }

                                        // A new keyword ends the collected statement unless the
                                        // previous line ended with the "-" continuation.
                                        if (_currStatement != null && (currToken.Type == TokenType.StatementKeyword || currToken.Type == TokenType.Label) &&
                                            !_currStatement.ContinuedStatement && _currStatement.TokenCount() > 0)
                                        {
                                            _targetProgram.EndOfStatement();
                                            _currStatement.Clear();
                                        }
                                    }
                                }
                                else
                                {
                                    // Known symbols after the first token are never statement
                                    // keywords.
                                    currToken.Type = TokenType.OtherSQRSymbol;
                                }
                            }
                        }

                        // If token type still unknown, check for variable, array, constant
                        if (!isKnownSymbol)
                        {

                            // Look for variables
                            if ((currChar == '$' || currChar == '#' || currChar == '&') && !variableException(currChar, currToken))
                            {

                                currToken.Type = TokenType.Variable;

                                // Special handling for '&' character
                                if (currChar == '&')
                                {

                                    // Remove equals and subsequent text
                                    int equalsPos = currToken.Token.IndexOf('=');
                                    if (equalsPos >= 0)
                                    {
                                        currToken.OriginalValue = _inputLine.Substring(currToken.Start, equalsPos);
                                        currToken.Token = currToken.OriginalValue.ToUpper();
                                        i = currToken.Start + equalsPos;
                                        lastTokenOnLine = false;
                                    }

                                    // Remove ending comma or close parens
                                    if (currToken.Token.EndsWith(",") || currToken.Token.EndsWith(")"))
                                    {
                                        currToken.OriginalValue = _inputLine.Substring(currToken.Start, currToken.Token.Length - 1);
                                        currToken.Token = currToken.OriginalValue.ToUpper();
                                        i = currToken.Start + currToken.Token.Length;
                                        lastTokenOnLine = false;
                                    }
                                }
                                else if (inSELECT)
                                {
                                    // A close parens directly after a variable in a SELECT may have been taken as part
                                    // of the token. Remove that character if this is the case.
                                    if (currToken.Token.EndsWith(")") && !currToken.Token.Contains("("))
                                    {
                                        currToken.OriginalValue = _inputLine.Substring(currToken.Start, currToken.Token.Length - 1);
                                        currToken.Token = currToken.OriginalValue.ToUpper();
                                        i = currToken.Start + currToken.Token.Length;
                                        lastTokenOnLine = false;
                                    }
                                }
                            }

                            // Look for constants
                            else if (((currChar >= '0' && currChar <= '9') ||
                                (currChar == '.') ||
                                (currChar == '-' && currToken.Token.Length >= 2 && ".0123456789".IndexOf(currToken.Token.Substring(1, 1)) >= 0) ||
                                (currChar == '{' && currToken.Token.EndsWith("}"))) &&
                                !isProcedureName(tokenCount, currProcedure))
                            {
                                currToken.Type = TokenType.Constant;
                            }

                            // All other tokens — usually array names
                            else
                            {
                                currToken.Type = TokenType.Other;

                                // In ":$var" the colon becomes its own token, and the scan resumes
                                // at "$".
                                if (currToken.Token.StartsWith(":$"))
                                {
                                    i = currToken.Start + 1;
                                    currToken.Token = ":";
                                    currToken.OriginalValue = ":";
                                    lastTokenOnLine = false;
                                }

                                // this is a hack to deal with a syntax quirk of BEGIN-SELECT syntax of (...)-db$, which would be detected as tokens
                                // (...)- and -db$ otherwise
                                if (currToken.Token.StartsWith("-DB$"))
                                {
                                    if (!(_currStatement == null) && (_currStatement.StatementKeyword() == "BEGIN-SELECT" ||
                                                                      _currStatement.StatementKeyword() == "BEGIN-SQL"))
                                    {
                                        i = currToken.Start + 3;
                                        currToken.Token = "-DB";
                                        currToken.OriginalValue = currToken.OriginalValue.Substring(0, 3);
                                        lastTokenOnLine = false;
                                    }
                                }

                                // Records a procedure named after BEFORE=, AFTER=, PROCEDURE= or
                                // ON-ERROR= as called from the current procedure.
                                if ((tokenCount >= 3 && _currStatement != null && _currStatement.LastTokenValue() == "=" && currProcedure != null) &&
                                    (_currStatement.PrevTokenValue() == "BEFORE" || _currStatement.PrevTokenValue() == "AFTER" || _currStatement.PrevTokenValue() == "PROCEDURE" || _currStatement.PrevTokenValue() == "ON-ERROR"))
                                {
                                    procedureCalls.Add(currProcedure.Name, currToken.Token, ProcedureCallType.DoOrBoth);
                                }
                            }

                        }

                    }
                }

                // DEBUG prefix tokens are not added to the line
                if (!debugPrefixSeen)
                {
                    // Set whitespace before and after token
                    currToken.WhitespaceBefore = isWhitespace(currToken.Start - 1);
                    currToken.WhitespaceAfter = isWhitespace(i);


                    // From the second token on, Tokens always holds at least one earlier entry, so
                    // the lookbacks below are in range.
                    if (tokenCount > 1)
                    {

                        switch (rule)
                        {
                            case TokenizerRule.LetGroup:
                                // Special handling for aliases appearing as array[]
                                if (currToken.Token == "(")
                                {
                                    TokenInfo prevToken = (TokenInfo)currLine.Tokens[currLine.Tokens.Count - 1];

                                    int periodPos = prevToken.Token.IndexOf(".");
                                    // The period must have text on both sides. A leading or
                                    // trailing "." leaves the token as it is.
                                    if (periodPos > 0 && periodPos < prevToken.Token.Length - 1)
                                    {
                                        prevToken.Type = TokenType.Array;

                                        string currOriginalValue = prevToken.OriginalValue;
                                        bool currWhitespace = prevToken.WhitespaceAfter;
                                        prevToken.WhitespaceAfter = false;
                                        int currStart = prevToken.Start;

                                        prevToken.OriginalValue = currOriginalValue.Substring(0, periodPos);
                                        prevToken.Token = prevToken.OriginalValue.ToUpper();

                                        TokenInfo tempToken;

                                        tempToken = new TokenInfo();
                                        tempToken.OriginalValue = ".";
                                        tempToken.Token = ".";
                                        tempToken.Type = TokenType.Delimiter;
                                        tempToken.WhitespaceAfter = false;
                                        tempToken.WhitespaceBefore = false;
                                        tempToken.Start = currStart + periodPos;

                                        currLine.Tokens.Add(tempToken);

                                        tempToken = new TokenInfo();
                                        tempToken.OriginalValue = currOriginalValue.Substring(periodPos + 1, currOriginalValue.Length - periodPos - 1);
                                        tempToken.Token = tempToken.OriginalValue.ToUpper();
                                        tempToken.Type = TokenType.Other;
                                        tempToken.WhitespaceAfter = currWhitespace;
                                        tempToken.WhitespaceBefore = false;
                                        tempToken.Start = currStart + periodPos + 1;

                                        currLine.Tokens.Add(tempToken);

                                        // The two extra entries are counted so the count stays
                                        // equal to the number of tokens in Tokens.
                                        tokenCount += 2;
                                    }
                                }
                                break;
                            case TokenizerRule.ArrayGroup:
                                TokenInfo lastToken = (TokenInfo)currLine.Tokens[currLine.Tokens.Count - 1];
                                // Under the array rule, a token is an array name when it follows
                                // FROM, INTO, TO or TIMES, or "NAME =".
                                if (lastToken.Token == "FROM" || lastToken.Token == "INTO" || lastToken.Token == "TO" ||
                                    lastToken.Token == "TIMES" ||
                                    (tokenCount > 2 && lastToken.Token == "=" &&
                                        ((TokenInfo)currLine.Tokens[currLine.Tokens.Count - 2]).Token == "NAME"))
                                    currToken.Type = TokenType.Array;
                                break;
                        }
                    }

                    currLine.Tokens.Add(currToken);

                    // firstTokenValue keeps only the first token of the line, which is what the #INCLUDE
                    // check above compares against.
                    if (tokenCount == 1) firstTokenValue = currToken.Token;
                }

                // Tokens from compiler-directive lines never reach the statement.
                if (_currStatement != null && !compilerDirectiveSeen) _currStatement.Add(currToken);

                // Check to see if portion of input we just scanned was last token in line: if so, exit loop
                if (lastTokenOnLine) break;

            }


            // Remove continuation character from end of line, if needed and not in comments

            if (tokenCount > 0 && _currStatement != null)
            {
                // A trailing "-" marks a continuation. It is removed from the statement but stays
                // in the line's tokens.
                if (_currStatement.LastTokenValue() == "-")
                {
                    _currStatement.ContinuedStatement = true;
                    _currStatement.RemoveLastToken();
                }
                else
                {
                    _currStatement.ContinuedStatement = false;
                }

                // "name:" with nothing else on the line and no space before the colon is a label,
                // not part of a statement.
                if (tokenCount == 2)
                    if (currLine.TokenValue(1) == ":")
                    {
                        TokenInfo token = (TokenInfo)currLine.Tokens[1];
                        if (!token.WhitespaceBefore)
                        {
                            token = (TokenInfo)currLine.Tokens[0];
                            token.Type = TokenType.Label;
                            currLine.InCurrentStatement = false;
                        }
                    }
            }

            currLine.RuleUsed = rule;

            // A line holding only an inactive DEBUG prefix, or only comment text, ends up with no
            // tokens.
            if (tokenCount == 0)
                currLine.Tokens.Clear();
            else
                currLine.Tokens.TrimToSize();

            return currLine;

        }


        // Search for start of comment at the end of the line
        private void findComment()
        {
            // A "!" in the first column makes the whole line a comment.
            if (_length >= 1 && _inputChars[0] == '!')
            {
                _startComment = 0;
                return;
            }

            string endCommandSearch = null;
            int posEndCommand = -1;

            // If _inputLine contains "END-PROCEDURE"/'END-PROGRAM"/"END-REPORT", see if procedure ends with one of them.
            // Assumes that only one of them will be at the end of the line if it's at all.

            if (_inputLine.IndexOf("END-", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                endCommandSearch = "END-PROCEDURE";
                posEndCommand = _inputLine.IndexOf(endCommandSearch, StringComparison.OrdinalIgnoreCase);
                if (posEndCommand == -1)
                {
                    endCommandSearch = "END-PROGRAM";
                    posEndCommand = _inputLine.IndexOf(endCommandSearch, StringComparison.OrdinalIgnoreCase);
                }
                if (posEndCommand == -1)
                {
                    endCommandSearch = "END-REPORT";
                    posEndCommand = _inputLine.IndexOf(endCommandSearch, StringComparison.OrdinalIgnoreCase);
                }
            }

            // It's an END-* only if it's at the beginning of the line.

            if (posEndCommand >= 0 &&
                _inputLine.Trim().StartsWith(endCommandSearch, StringComparison.OrdinalIgnoreCase) &&
                    _inputLine.Length >= posEndCommand + endCommandSearch.Length + 1)
            {

                // If there's space after the END-*, then everything after it is just a comment.

                if (_inputChars[posEndCommand + endCommandSearch.Length] == ' ' ||
                     _inputChars[posEndCommand + endCommandSearch.Length] == '\t')
                {
                    // Everything from the blank after the END word on is treated as a comment. For
                    // example, "END-PROCEDURE x" gives a comment start of 13.
                    _startComment = posEndCommand + endCommandSearch.Length;
                    return;
                }
            }

            // For all other lines, search for ! that's not seen as part of != or !!, and flag first one seen as start of comment.

            if (_inputLine.IndexOf('!') == -1)
            {
                _startComment = LARGE_NUMBER;
            }
            else
            {
                // "!!" and "!=" are replaced by two spaces each, so positions in the copy still
                // match the real line.
                string TempInputLine = _inputLine.Replace("!!", "  ");
                TempInputLine = TempInputLine.Replace("!=", "  ");

                _startComment = TempInputLine.IndexOf('!');
                if (_startComment == -1) _startComment = LARGE_NUMBER;
            }
        }


        /// <summary>
        /// True when the token is followed, after optional blanks, by "=". That means it is a
        /// parameter name, such as "FROM=", and not a new statement.
        /// </summary>
        private bool parmThatLooksLikeNewStatement(TokenInfo token, TokenizerLineInfo lineInfo)
        {
            // WHEN clauses can look like statements in strange ways
            if (token.Token == "WHEN") return false;

            string inputLine = lineInfo.InputLine;

            int j = token.Start + token.Token.Length;
            while (j < inputLine.Length && (inputLine.Substring(j, 1) == " " || inputLine.Substring(j, 1) == "\t")) j++;
            if (j < inputLine.Length && inputLine.Substring(j, 1) == "=")  return true;

            return false;
        }

        // Certain command-related usages of dollar, pound, and ampersand are really just static text.
        private bool variableException(char c, TokenInfo token)
        {
            if (c == '$' || c == '#')
            {
                if (_currStatement != null)
                {
                    switch (_currStatement.StatementKeyword())
                    {
                        // PRINT ... EDIT $ / #, where last word before $ was EDIT.
                        case "PRINT":
                            if (c == '$' && _currStatement.LastTokenValue() == "EDIT") return true;
                            break;
                        // MOVE <1> TO <2> $, where the statement has 4 tokens so far
                        case "MOVE":
                            if (c == '$' && _currStatement.TokenCount() == 4) return true;
                            break;
                        // DISPLAY <1> $, where the statement has 2 tokens so far
                        case "DISPLAY":
                            if (c == '$' && _currStatement.TokenCount() == 2) return true;
                            break;
                        // CREATE-ARRAY ... FIELD = name:$ / name:#
                        case "CREATE-ARRAY":
                            if (_currStatement.LastTokenValue() == "=" && _currStatement.PrevTokenValue() == "FIELD") return true;
                            break;
                        case "GET":
                            // In GET, a $ or # after FROM is a field type only while no
                            // parenthesis is open.
                            return isArrayFieldName("FROM");
                        case "PUT":
                            return isArrayFieldName("INTO");
                    }
                }

            }
            else if (token != null)
            {
                if (token.Token == "&") return true;
            }
            return false;
        }

        // Search after "FROM" or INTO" statement keyword and assume this is an array field name if
        // no parenthesis opened after it is still open.
        private bool isArrayFieldName(string separatorWord)
        {
            // Walks the statement from the separator word on. For example, "GET $a FROM arr(#i) $"
            // has its parentheses closed, so it returns true. Without the separator word it
            // returns false.
            bool parenthesisOpen = false;
            int posSep = _currStatement.FirstPositionWithinStatement(separatorWord);
            if (posSep >= 0)
            {
                for (int i = posSep; i < _currStatement.TokenCount(); ++i)
                {
                    switch (_currStatement.TokenValue(i))
                    {
                        case "(":
                            parenthesisOpen = true;
                            break;
                        case ")":
                            parenthesisOpen = false;
                            break;
                    }
                }
                return !parenthesisOpen;
            }
            return false;
        }

    }

}
