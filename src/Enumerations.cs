using System;

namespace SQRDebug
{
    /// <summary>
    /// Members take implicit values 0, 1, ... in declaration order, so reordering members of any
    /// enum here changes the integer each name casts to.
    /// </summary>
    public enum BreakpointType
    {
        Regular, Automatic
    }

    public enum ProcedureCallType
    {
        DoOrBoth, EventDriven
    }

    public enum SourceLineVariableType
    {
        Variable, Array, SubVar
    }

    public enum SyntaxHighlightColor
    {
        Default, SQRSymbol, Constant, Variable, Comment, Inactive, NoChange
    }

    /// <summary>
    /// Order of precedence is alphabetical!
    /// When a string contains a token in Array, CompilerDirective, Constant, 
    /// StatementKeyword, and Variable the order of precedence is as follows:
    /// Constant
    /// CompilerDirective
    /// StatementKeyword
    /// Variable
    /// Array
    /// </summary>
    public enum TokenType
    {
        /// <summary>
        /// None is first, so it is 0 and is the value of an unassigned TokenType.
        /// </summary>
        None, StatementKeyword, Label, OtherSQRSymbol, Variable, Array, Delimiter, Constant, CompilerDirective, Other
    }

    public enum TokenizerRule
    {
        AskInputParm, DefaultGroup, LetGroup, ArrayGroup, DoProcGroup, PrintGroup, CompilerGroup, QuotedString, SQLGroup, ExecuteGroup, Unknown
    }

    public enum VariableType
    {
        Variable, Array, ArrayField
    }

    public enum SQRArrayFieldType
    {
        Char, Number
    }

    public enum CommandLineType
    {
        Displayable, Executable
    }
}
