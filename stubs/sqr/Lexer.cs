// Stand-in for the SQR runtime, written for this debugger's tests and tries; it is not the real
// product. This file: splitting one line of program text into tokens.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqrStandIn
{
	internal enum TK { Var, Word, Num, Str, Op }

	internal class Token
	{
		public TK Kind;
		/// <summary>Var: name with sigil; Word: as written; Num: as written; Str: the value; Op: the symbol.</summary>
		public string Text;
		/// <summary>The line of the file the token is on (statements can go on over several lines).</summary>
		public int Line;

		public Token(TK kind, string text) { Kind = kind; Text = text; }

		public string Upper { get { return Text.ToUpperInvariant(); } }
		public bool Is(string op) { return Kind == TK.Op && Text == op; }
		public bool IsWord(string w) { return Kind == TK.Word && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase); }
		public override string ToString() { return Kind == TK.Str ? "'" + Text.Replace("'", "''") + "'" : Text; }
	}

	internal static class Lexer
	{
		/// <summary>
		/// Characters of names. Besides letters, digits and '_', the debugger's generated code uses
		/// char 2 in local variable names and char 4 in procedure names.
		/// </summary>
		public static bool IsNameChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '\u0002' || c == '\u0004';
		}

		private static bool IsWordStart(char c)
		{
			return char.IsLetter(c) || c == '_' || c == '\u0002' || c == '\u0004';
		}

		private static readonly string[] Ops = { "||", "<=", ">=", "<>", "!=", "=", "<", ">", "+", "-", "*", "/", "%", "(", ")", ",", ":", ";", "^", "[", "]", "@", "?", "{", "}" };

		/// <summary>Index of a '!' comment outside quotes, or -1 ("!=" is an operator).</summary>
		public static int CommentStart(string line)
		{
			char quote = '\0';
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (quote != '\0') { if (c == quote) quote = '\0'; }
				else if (c == '\'' || c == '"') quote = c;
				else if (c == '!' && !(i + 1 < line.Length && line[i + 1] == '=')) return i;
			}
			return -1;
		}

		public static string StripComment(string line)
		{
			int i = CommentStart(line);
			return i >= 0 ? line.Substring(0, i) : line;
		}

		/// <summary>
		/// A '-' belongs to a name when a name character follows it (so "#return-status" is one
		/// name while "#4-#0" is a subtraction); in words a '.' followed by a letter is kept too,
		/// for array fields such as "emp.name".
		/// </summary>
		public static List<Token> Tokenize(string line)
		{
			List<Token> list = new List<Token>();
			int i = 0;
			while (i < line.Length)
			{
				char c = line[i];
				if (char.IsWhiteSpace(c) || c == '\u001a') { i++; continue; }
				int start = i;
				if (c == '#' || c == '$' || c == '&')
				{
					i++;
					while (i < line.Length && (IsNameChar(line[i]) || (line[i] == '-' && i + 1 < line.Length && IsNameChar(line[i + 1]) && i > start + 1)))
						i++;
					if (i == start + 1) throw new SqrError(1101, "Bad variable name at '" + line.Substring(start) + "'.");
					list.Add(new Token(TK.Var, line.Substring(start, i - start)));
				}
				else if (IsWordStart(c))
				{
					i++;
					while (i < line.Length && (IsNameChar(line[i]) ||
						((line[i] == '-' || line[i] == '.') && i + 1 < line.Length && IsNameChar(line[i + 1]))))
						i++;
					list.Add(new Token(TK.Word, line.Substring(start, i - start)));
				}
				else if (char.IsDigit(c) || (c == '.' && i + 1 < line.Length && char.IsDigit(line[i + 1])))
				{
					while (i < line.Length && char.IsDigit(line[i])) i++;
					if (i < line.Length && line[i] == '.') { i++; while (i < line.Length && char.IsDigit(line[i])) i++; }
					if (i < line.Length && (line[i] == 'e' || line[i] == 'E') && i + 1 < line.Length && (char.IsDigit(line[i + 1]) || ((line[i + 1] == '+' || line[i + 1] == '-') && i + 2 < line.Length && char.IsDigit(line[i + 2]))))
					{
						i += 2;
						while (i < line.Length && char.IsDigit(line[i])) i++;
					}
					list.Add(new Token(TK.Num, line.Substring(start, i - start)));
				}
				else if (c == '\'' || c == '"')
				{
					StringBuilder sb = new StringBuilder();
					i++;
					while (true)
					{
						if (i >= line.Length) throw new SqrError(1102, "Missing closing quote.");
						if (line[i] == c)
						{
							if (i + 1 < line.Length && line[i + 1] == c) { sb.Append(c); i += 2; continue; }
							i++;
							break;
						}
						sb.Append(line[i++]);
					}
					list.Add(new Token(TK.Str, sb.ToString()));
				}
				else
				{
					string op = null;
					foreach (string o in Ops)
					{
						if (string.CompareOrdinal(line, i, o, 0, o.Length) == 0) { op = o; break; }
					}
					if (op == null) throw new SqrError(1103, "Unexpected character '" + c + "'.");
					i += op.Length;
					list.Add(new Token(TK.Op, op));
				}
			}
			return list;
		}
	}
}
