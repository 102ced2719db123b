/*
 * Holds per-line data for one source line: statement keyword, include depth, exec and view line
 * numbers, hit counts and timings, variable spans and text.
 */
namespace SQRDebug
{
	public class SourceLine
	{
		public string StatementKeyword;
		public bool InCurrentStatement;
		public bool InLocalProcedure;
		public bool DebugStatusOn;
		public int IncludeLevel;
		public int ExecSourceLineNo;
		public int ViewSourceLineNo;
		public int CharIndexFirstChar;
		public int ExecCount;
		public int ElapsedTime;
		public SourceLineVariable[] Variables;
		public string RTF;
		public string Text;

		public bool IsStatementStart()
		{
			return (this.StatementKeyword.Length != 0);
		}

		/// <summary>
		/// A line is trappable only if it starts a statement and SymbolTable marks that keyword as
		/// a trappable statement.
		/// </summary>
		public bool IsTrappable()
		{
			if (this.StatementKeyword.Length == 0)
			{
				return false;
			}
			Symbol s = SymbolTable.GetSymbol(this.StatementKeyword);
			return (s != null && s.TrappableStatement);
		}

		public bool InIncludeFile
		{
			get
			{
				return (IncludeLevel > 0);
			}
		}
	}
}
