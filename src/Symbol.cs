/*
 * Describes a symbol through seven boolean flags and a tokenizer rule, all fixed once by the
 * primary constructor, plus one debug flag that stays settable.
 */
namespace SQRDebug;

/// <summary>
/// The seven boolean parameters share one type and are positional, so callers must keep this exact
/// order; a swapped pair still compiles.
/// </summary>
public class Symbol(
    bool compilerDirective,
    bool statementStart,
    bool trappableStatement,
    bool trapAfter,
    bool printStatement,
    bool predefinedVariable,
    bool modifiesVarValues,
    TokenizerRule parseRule
)
{
    private readonly bool _compilerDirective = compilerDirective;
    private readonly bool _statementStart = statementStart;
    private readonly bool _trappableStatement = trappableStatement;
    private readonly bool _trapAfter = trapAfter;
    private readonly bool _printStatement = printStatement;
    private readonly bool _predefinedVariable = predefinedVariable;
    private readonly bool _modifiesVarValues = modifiesVarValues;
    private readonly TokenizerRule _parseRule = parseRule;
    /// <summary>
    /// Starts false and is the only field not marked readonly.
    /// </summary>
    private bool _isDEBUG = false;

    public bool CompilerDirective => _compilerDirective;
    public bool StatementStart => _statementStart;
    public bool TrappableStatement => _trappableStatement;
    public bool TrapAfter => _trapAfter;
    public bool PrintStatement => _printStatement;
    public bool PredefinedVariable => _predefinedVariable;
    public bool ModifiesVarValues => _modifiesVarValues;
    public TokenizerRule ParseRule => _parseRule;
    /// <summary>
    /// Lets any holder of the instance toggle the flag after construction.
    /// </summary>
    public bool IsDEBUG { get => _isDEBUG; set => _isDEBUG = value; }
}
