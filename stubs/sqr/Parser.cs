// Stand-in for the SQR runtime, written for this debugger's tests and tries; it is not the real
// product. This file: turning statements into runnable nodes, and expressions into delegates.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SqrStandIn
{
	internal abstract class Node { public string File; public int Line; }
	internal sealed class Cmd : Node { public Action Run; }
	internal sealed class BreakNode : Node { }
	internal sealed class IfNode : Node { public Func<Value> Cond; public List<Node> Then; public List<Node> Else; }
	internal sealed class WhileNode : Node { public Func<Value> Cond; public List<Node> Body; }
	internal sealed class WhenCase { public List<Func<Value, bool>> Tests = new List<Func<Value, bool>>(); public List<Node> Body; }
	internal sealed class EvalNode : Node { public Func<Value> Subject; public List<WhenCase> Cases = new List<WhenCase>(); public List<Node> Other; }

	/// <summary>Something that can be assigned: a variable or an array field.</summary>
	internal sealed class LVal
	{
		public Func<Value> Get;
		public Action<Value> Set;
	}

	internal sealed class Param { public string Key; public bool Out; }

	internal sealed class Proc
	{
		public string Name;
		public int Number;
		public bool Local;
		public List<Param> Params = new List<Param>();
		public List<Node> Body;
	}

	/// <summary>A cursor over the tokens of one statement.</summary>
	internal sealed class Cur
	{
		private readonly List<Token> _t;
		public int P;
		/// <summary>The line of the last token looked at, for errors in statements over several lines.</summary>
		public static int LastLine;
		public Cur(List<Token> t, int start) { _t = t; P = start; LastLine = 0; }
		public bool AtEnd { get { return P >= _t.Count; } }
		public Token Peek(int k = 0)
		{
			if (P + k >= _t.Count) return null;
			if (_t[P + k].Line > LastLine) LastLine = _t[P + k].Line;
			return _t[P + k];
		}
		public Token Next()
		{
			if (AtEnd) throw new SqrError(1401, "The statement ends too early.");
			if (_t[P].Line > LastLine) LastLine = _t[P].Line;
			return _t[P++];
		}
		public bool PeekWord(string w) { Token t = Peek(); return t != null && t.IsWord(w); }
		public bool PeekOp(string o) { Token t = Peek(); return t != null && t.Is(o); }
		public bool AcceptWord(string w) { if (PeekWord(w)) { P++; return true; } return false; }
		public bool AcceptOp(string o) { if (PeekOp(o)) { P++; return true; } return false; }
		public void ExpectWord(string w) { if (!AcceptWord(w)) throw new SqrError(1402, "Expected " + w.ToUpperInvariant() + (AtEnd ? " at the end." : " before '" + Peek() + "'.")); }
		public void ExpectOp(string o) { if (!AcceptOp(o)) throw new SqrError(1403, "Expected '" + o + "'" + (AtEnd ? " at the end." : " before '" + Peek() + "'.")); }
		public void ExpectEnd() { if (!AtEnd) throw new SqrError(1404, "Unexpected '" + Peek() + "'."); }
		/// <summary>A "name=" option: the upper-case name when the next tokens are a word and '='.</summary>
		public string PeekOption()
		{
			Token a = Peek(), b = Peek(1);
			return a != null && a.Kind == TK.Word && b != null && b.Is("=") ? a.Upper : null;
		}
		public bool AcceptOption(string name) { if (PeekOption() == name) { P += 2; return true; } return false; }
	}

	internal partial class Interp
	{
		private static readonly HashSet<string> Predefined = new HashSet<string>
		{
			"#CURRENT-COLUMN", "$CURRENT-DATE", "#CURRENT-LINE", "#END-FILE", "#PAGE-COUNT", "#RETURN-STATUS",
			"#SQL-COUNT", "$SQL-ERROR", "#SQL-STATUS", "$SQR-DATABASE", "$SQR-LOCALE", "#SQR-PID", "$SQR-PLATFORM",
			"$SQR-PROGRAM", "$SQR-VER", "$SQR-REPORT", "$SQR-TOC-TEXT", "#SQR-TOC-LEVEL", "#SQR-TOC-PAGE", "$SQR-DBCS",
			"$SQR-ENCODING", "$SQR-HOSTNAME", "#SQR-MAX-LINES", "#SQR-MAX-COLUMNS", "$SQR-ENCODING-DATABASE",
			"$SQR-ENCODING-FILE-INPUT", "$SQR-ENCODING-FILE-OUTPUT", "$SQR-ENCODING-REPORT-OUTPUT",
			"$SQR-ENCODING-CONSOLE", "$SQR-ENCODING-SOURCE", "$USERNAME",
		};

		private List<Stmt> _stmts;
		private int _pos;
		/// <summary>The procedure being parsed; null in the program, setup and outside sections.</summary>
		private Proc _ctx;
		private readonly List<Diag> _compileErrors = new List<Diag>();
		private readonly List<Tuple<string, int, Stmt>> _calls = new List<Tuple<string, int, Stmt>>();

		public List<Node> SetupBody = new List<Node>();
		public List<Node> ProgramBody;

		// ------------------------------------------------------------------ sections

		public List<Diag> Compile(List<Stmt> stmts)
		{
			_stmts = stmts;
			_pos = 0;
			int procNo = 0;
			while (_pos < _stmts.Count)
			{
				Stmt s = _stmts[_pos];
				string kw = s.Keyword;
				try
				{
					switch (kw)
					{
						case "BEGIN-SETUP":
							_pos++;
							ParseSetup();
							break;
						case "BEGIN-PROGRAM":
						case "BEGIN-REPORT":
							_pos++;
							_ctx = null;
							if (ProgramBody != null) throw new SqrError(1501, "Only one BEGIN-PROGRAM or BEGIN-REPORT is allowed.");
							ProgramBody = ParseBlock("END-" + kw.Substring(6));
							_pos++;
							break;
						case "BEGIN-HEADING":
						case "BEGIN-FOOTING":
						{
							// Page headings and footings are not run by this stand-in.
							string end = "END-" + kw.Substring(6);
							while (_pos < _stmts.Count && _stmts[_pos].Keyword != end) _pos++;
							if (_pos >= _stmts.Count) throw new SqrError(1502, "Did not find " + end + ".");
							_pos++;
							break;
						}
						case "BEGIN-PROCEDURE":
							procNo++;
							_pos++;
							ParseProcedure(s, procNo);
							break;
						default:
							throw new SqrError(1503, "Command not allowed outside a section: " + (kw.Length > 0 ? kw : s.Toks[0].ToString()));
					}
				}
				catch (SqrError e)
				{
					_compileErrors.Add(new Diag(s.File, s.Line, e.Code, e.Message));
					// Go on at the next section start.
					_pos++;
					while (_pos < _stmts.Count && !IsSectionStart(_stmts[_pos].Keyword)) _pos++;
				}
				_ctx = null;
			}
			foreach (Tuple<string, int, Stmt> call in _calls)
			{
				Proc p;
				if (!_procs.TryGetValue(call.Item1, out p))
					_compileErrors.Add(new Diag(call.Item3.File, call.Item3.Line, 1504, "Procedure " + Printable(call.Item1) + " was not found."));
				else if (p.Params.Count != call.Item2)
					_compileErrors.Add(new Diag(call.Item3.File, call.Item3.Line, 1505, "Procedure " + Printable(call.Item1) + " takes " + p.Params.Count + " argument(s), not " + call.Item2 + "."));
			}
			return _compileErrors;
		}

		private static string Printable(string s) { return s.Replace("\u0004", "<04>").Replace("\u0002", "<02>"); }

		private static bool IsSectionStart(string kw)
		{
			return kw == "BEGIN-SETUP" || kw == "BEGIN-PROGRAM" || kw == "BEGIN-REPORT" || kw == "BEGIN-HEADING" ||
				kw == "BEGIN-FOOTING" || kw == "BEGIN-PROCEDURE";
		}

		private void ParseSetup()
		{
			while (true)
			{
				if (_pos >= _stmts.Count) throw new SqrError(1506, "Did not find END-SETUP.");
				Stmt s = _stmts[_pos];
				string kw = s.Keyword;
				if (kw == "END-SETUP") { _pos++; return; }
				if (IsSectionStart(kw)) throw new SqrError(1506, "Did not find END-SETUP.");
				_pos++;
				// In setup only arrays are acted on; the declarations are accepted as they are.
				if (kw == "CREATE-ARRAY") AddNode(SetupBody, s);
			}
		}

		private void ParseProcedure(Stmt s, int number)
		{
			Cur c = new Cur(s.Toks, 1);
			Token nameTok = c.Next();
			if (nameTok.Kind != TK.Word) throw new SqrError(1507, "Bad procedure name.");
			Proc p = new Proc { Name = nameTok.Upper, Number = number };
			_ctx = p;
			List<string> names = new List<string>();
			List<bool> outputs = new List<bool>();
			if (c.AcceptOp("("))
			{
				p.Local = true;
				while (!c.AcceptOp(")"))
				{
					outputs.Add(c.AcceptOp(":"));
					Token v = c.Next();
					if (v.Kind != TK.Var) throw new SqrError(1508, "Bad parameter '" + v + "'.");
					names.Add(v.Text);
					c.AcceptOp(",");
				}
			}
			if (c.AcceptWord("local")) p.Local = true;
			c.ExpectEnd();
			for (int i = 0; i < names.Count; i++) p.Params.Add(new Param { Key = VarKey(names[i]), Out = outputs[i] });
			if (_procs.ContainsKey(p.Name)) throw new SqrError(1509, "Procedure " + Printable(p.Name) + " is defined twice.");
			_procs[p.Name] = p;
			p.Body = ParseBlock("END-PROCEDURE");
			_pos++;
		}

		/// <summary>Parses statements up to one whose keyword is among the ends (not consumed).</summary>
		private List<Node> ParseBlock(params string[] ends)
		{
			List<Node> list = new List<Node>();
			while (true)
			{
				if (_pos >= _stmts.Count) throw new SqrError(1510, "Did not find " + string.Join(" or ", ends) + ".");
				Stmt s = _stmts[_pos];
				string kw = s.Keyword;
				if (Array.IndexOf(ends, kw) >= 0) return list;
				if (IsSectionStart(kw) || kw == "END-PROCEDURE" || kw == "END-PROGRAM" || kw == "END-REPORT" || kw == "END-SETUP")
					throw new SqrError(1510, "Did not find " + string.Join(" or ", ends) + " before " + kw + " (line " + s.Line + ").");
				_pos++;
				try
				{
					switch (kw)
					{
						case "IF":
						{
							IfNode n = new IfNode { File = s.File, Line = s.Line };
							Cur c = new Cur(s.Toks, 1);
							n.Cond = Expr(c);
							c.ExpectEnd();
							n.Then = ParseBlock("ELSE", "END-IF");
							if (_stmts[_pos].Keyword == "ELSE")
							{
								_pos++;
								n.Else = ParseBlock("END-IF");
							}
							_pos++;
							list.Add(n);
							break;
						}
						case "WHILE":
						{
							WhileNode n = new WhileNode { File = s.File, Line = s.Line };
							Cur c = new Cur(s.Toks, 1);
							n.Cond = Expr(c);
							c.ExpectEnd();
							n.Body = ParseBlock("END-WHILE");
							_pos++;
							list.Add(n);
							break;
						}
						case "EVALUATE":
							list.Add(ParseEvaluate(s));
							break;
						case "BREAK":
							list.Add(new BreakNode { File = s.File, Line = s.Line });
							break;
						case "ELSE":
						case "END-IF":
						case "END-WHILE":
						case "WHEN":
						case "WHEN-OTHER":
						case "END-EVALUATE":
							throw new SqrError(1511, kw + " without its opening statement.");
						default:
							AddNode(list, s);
							break;
					}
				}
				catch (SqrError e)
				{
					_compileErrors.Add(new Diag(s.File, Math.Max(s.Line, Cur.LastLine), e.Code, e.Message));
				}
			}
		}

		private EvalNode ParseEvaluate(Stmt s)
		{
			EvalNode n = new EvalNode { File = s.File, Line = s.Line };
			Cur c = new Cur(s.Toks, 1);
			n.Subject = Expr(c);
			c.ExpectEnd();
			while (true)
			{
				if (_pos >= _stmts.Count) throw new SqrError(1512, "Did not find END-EVALUATE.");
				Stmt w = _stmts[_pos];
				string kw = w.Keyword;
				if (kw == "END-EVALUATE") { _pos++; return n; }
				if (kw == "WHEN-OTHER")
				{
					_pos++;
					n.Other = ParseBlock("END-EVALUATE");
					continue;
				}
				if (kw != "WHEN") throw new SqrError(1513, "Expected WHEN after EVALUATE, found " + (kw.Length > 0 ? kw : w.Toks[0].ToString()) + " (line " + w.Line + ").");
				WhenCase wc = new WhenCase();
				// WHENs that follow each other share the statements after the last of them.
				while (_pos < _stmts.Count && _stmts[_pos].Keyword == "WHEN")
				{
					wc.Tests.Add(ParseWhen(_stmts[_pos]));
					_pos++;
				}
				wc.Body = ParseBlock("WHEN", "WHEN-OTHER", "END-EVALUATE");
				n.Cases.Add(wc);
			}
		}

		private Func<Value, bool> ParseWhen(Stmt s)
		{
			Cur c = new Cur(s.Toks, 1);
			string op = AcceptCompareOp(c) ?? "=";
			Func<Value> e = Expr(c);
			c.ExpectEnd();
			return subject => CompareOp(op, Conv.Compare(subject, e()));
		}

		/// <summary>The comparison operators, each two-character one before its first character.</summary>
		internal static readonly string[] CompareOps = { "<=", ">=", "<>", "!=", "=", "<", ">" };

		/// <summary>The comparison operator that comes next, taken; null when none does.</summary>
		private static string AcceptCompareOp(Cur c)
		{
			foreach (string op in CompareOps)
			{
				if (c.AcceptOp(op)) return op;
			}
			return null;
		}

		internal static bool CompareOp(string op, int c)
		{
			switch (op)
			{
				case "=": return c == 0;
				case "<": return c < 0;
				case ">": return c > 0;
				case "<=": return c <= 0;
				case ">=": return c >= 0;
				default: return c != 0;
			}
		}

		private void AddNode(List<Node> list, Stmt s)
		{
			Action a = ParseStatement(s);
			if (a != null) list.Add(new Cmd { File = s.File, Line = s.Line, Run = a });
		}

		// ------------------------------------------------------------------ variables

		/// <summary>
		/// The storage key of a variable named in the current procedure. Inside a LOCAL procedure (or
		/// one with parameters) a plain name is private to it and is kept under the name the
		/// debugger reads it by: sigil, char 2, the procedure number in 5 digits, the name. "#_x"
		/// there means the global "#x", and reserved variables are always global.
		/// </summary>
		private string VarKey(string text)
		{
			char sigil = text[0];
			string name = text.Substring(1).ToUpperInvariant();
			if (_ctx != null && _ctx.Local)
			{
				if (name.StartsWith("_")) return sigil + name.Substring(1);
				if (Predefined.Contains(sigil + name)) return sigil + name;
				return sigil + "\u0002" + _ctx.Number.ToString("00000") + name;
			}
			return sigil + name;
		}

		private LVal VarLVal(string key)
		{
			return new LVal { Get = () => GetVar(key), Set = v => SetVar(key, v) };
		}

		/// <summary>ARR.FIELD(row[, occurrence]) as something to read or assign.</summary>
		private LVal ArrayFieldLVal(string dotted, Cur c)
		{
			int dot = dotted.IndexOf('.');
			string array = dotted.Substring(0, dot);
			string field = dotted.Substring(dot + 1);
			c.ExpectOp("(");
			Func<Value> row = Expr(c);
			Func<Value> occ = null;
			if (c.AcceptOp(",")) occ = Expr(c);
			c.ExpectOp(")");
			return new LVal
			{
				Get = () => FindArray(array).Get(Index(row()), field, occ == null ? 0 : Index(occ())),
				Set = v => FindArray(array).Set(Index(row()), field, occ == null ? 0 : Index(occ()), v),
			};
		}

		internal static int Index(Value v) { return (int)Math.Floor(v.AsNumber() + 1e-9); }

		/// <summary>A variable or an array field to assign to.</summary>
		private LVal Target(Cur c)
		{
			Token t = c.Next();
			if (t.Kind == TK.Var) return VarLVal(VarKey(t.Text));
			if (t.Kind == TK.Word && t.Text.IndexOf('.') > 0 && c.PeekOp("(")) return ArrayFieldLVal(t.Text, c);
			throw new SqrError(1601, "Expected a variable, found '" + t + "'.");
		}

		private static double ParseNum(string s) { return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture); }

		// ------------------------------------------------------------------ expressions

		private Func<Value> Expr(Cur c)
		{
			Func<Value> left = AndExpr(c);
			while (c.AcceptWord("or"))
			{
				Func<Value> l = left, r = AndExpr(c);
				left = () => Value.B(l().Truth() || r().Truth());
			}
			return left;
		}

		private Func<Value> AndExpr(Cur c)
		{
			Func<Value> left = NotExpr(c);
			while (c.AcceptWord("and"))
			{
				Func<Value> l = left, r = NotExpr(c);
				left = () => Value.B(l().Truth() && r().Truth());
			}
			return left;
		}

		private Func<Value> NotExpr(Cur c)
		{
			if (c.AcceptWord("not"))
			{
				Func<Value> e = NotExpr(c);
				return () => Value.B(!e().Truth());
			}
			return CmpExpr(c);
		}

		private Func<Value> CmpExpr(Cur c)
		{
			Func<Value> left = CatExpr(c);
			string op = AcceptCompareOp(c);
			if (op == null) return left;
			Func<Value> r = CatExpr(c);
			return () => Value.B(CompareOp(op, Conv.Compare(left(), r())));
		}

		private Func<Value> CatExpr(Cur c)
		{
			Func<Value> left = AddExpr(c);
			while (c.AcceptOp("||"))
			{
				Func<Value> l = left, r = AddExpr(c);
				left = () => Value.S(l().AsString() + r().AsString());
			}
			return left;
		}

		private Func<Value> AddExpr(Cur c)
		{
			Func<Value> left = MulExpr(c);
			while (true)
			{
				Func<Value> l = left;
				if (c.AcceptOp("+")) { Func<Value> r = MulExpr(c); left = () => Value.N(l().AsNumber() + r().AsNumber()); }
				else if (c.AcceptOp("-")) { Func<Value> r = MulExpr(c); left = () => Value.N(l().AsNumber() - r().AsNumber()); }
				else return left;
			}
		}

		private Func<Value> MulExpr(Cur c)
		{
			Func<Value> left = Operand(c);
			while (true)
			{
				Func<Value> l = left;
				if (c.AcceptOp("*")) { Func<Value> r = Operand(c); left = () => Value.N(l().AsNumber() * r().AsNumber()); }
				else if (c.AcceptOp("/")) { Func<Value> r = Operand(c); left = () => { double d = Divisor(r); return Value.N(l().AsNumber() / d); }; }
				else if (c.AcceptOp("%")) { Func<Value> r = Operand(c); left = () => { double d = Divisor(r); return Value.N(l().AsNumber() % d); }; }
				else return left;
			}
		}

		private static double Divisor(Func<Value> r)
		{
			double d = r().AsNumber();
			if (d == 0) throw new SqrError(2001, "Division by zero.");
			return d;
		}

		/// <summary>
		/// A literal, a variable, an array field, a function call or an expression in parentheses,
		/// with an optional sign: the operands of expressions and of most commands.
		/// </summary>
		private Func<Value> Operand(Cur c)
		{
			if (c.AcceptOp("-")) { Func<Value> e = Operand(c); return () => Value.N(-e().AsNumber()); }
			if (c.AcceptOp("+")) return Operand(c);
			return Primary(c);
		}

		private Func<Value> Primary(Cur c)
		{
			Token t = c.Next();
			switch (t.Kind)
			{
				case TK.Num: { Value v = Value.N(ParseNum(t.Text)); return () => v; }
				case TK.Str: { Value v = Value.S(t.Text); return () => v; }
				case TK.Var: { string key = VarKey(t.Text); return () => GetVar(key); }
				case TK.Op:
					if (t.Text == "(")
					{
						Func<Value> e = Expr(c);
						c.ExpectOp(")");
						return e;
					}
					break;
				case TK.Word:
					if (t.Text.IndexOf('.') > 0 && c.PeekOp("(")) return ArrayFieldLVal(t.Text, c).Get;
					if (c.PeekOp("(")) return FunctionCall(t.Upper, c);
					break;
			}
			throw new SqrError(1603, "Unexpected '" + t + "' in an expression.");
		}

		private Func<Value> FunctionCall(string name, Cur c)
		{
			List<Func<Value>> args = Arguments(c);
			if (name == "COND")
			{
				if (args.Count != 3) throw new SqrError(1604, "COND takes 3 arguments.");
				Func<Value> a = args[0], b = args[1], d = args[2];
				return () => a().Truth() ? b() : d();
			}
			Func<Value[], Value> f = Functions.Lookup(name, args.Count);
			Func<Value>[] fa = args.ToArray();
			return () =>
			{
				Value[] vals = new Value[fa.Length];
				for (int i = 0; i < fa.Length; i++) vals[i] = fa[i]();
				return f(vals);
			};
		}

		/// <summary>"(" [expression {"," expression}] ")".</summary>
		private List<Func<Value>> Arguments(Cur c)
		{
			c.ExpectOp("(");
			List<Func<Value>> args = new List<Func<Value>>();
			if (!c.AcceptOp(")"))
			{
				do args.Add(Expr(c)); while (c.AcceptOp(","));
				c.ExpectOp(")");
			}
			return args;
		}
	}
}
