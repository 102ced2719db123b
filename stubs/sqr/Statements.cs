// Stand-in for the SQR runtime, written for this debugger's tests and tries; it is not the real
// product. This file: what each command does.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqrStandIn
{
	internal partial class Interp
	{
		/// <summary>Returns what the statement does when run, or null when it does nothing.</summary>
		private Action ParseStatement(Stmt s)
		{
			string kw = s.Keyword;
			Cur c = new Cur(s.Toks, 1);
			switch (kw)
			{
				case "LET":
				{
					LVal target = Target(c);
					c.ExpectOp("=");
					Func<Value> e = Expr(c);
					c.ExpectEnd();
					return () => target.Set(e());
				}
				case "MOVE":
				{
					Func<Value> src = Operand(c);
					c.ExpectWord("to");
					LVal dst = Target(c);
					c.ExpectEnd();
					return () => dst.Set(src());
				}
				case "ADD":
				{
					Func<Value> src = Operand(c);
					c.ExpectWord("to");
					LVal dst = Target(c);
					c.ExpectEnd();
					return () => dst.Set(Value.N(src().AsNumber() + dst.Get().AsNumber()));
				}
				case "DISPLAY":
				{
					Func<Value> src = Operand(c);
					bool noline = c.AcceptWord("noline");
					if (!c.AtEnd) throw new SqrError(1701, "Unexpected '" + c.Peek() + "' in DISPLAY.");
					return () => _out.Log(src().AsString() + (noline ? "" : "\n"));
				}
				case "SHOW":
					return ParseShow(c);
				case "DO":
					return ParseDo(s, c);
				case "CREATE-ARRAY":
					return ParseCreateArray(c);
				case "GET":
				case "PUT":
					return ParseGetPut(kw == "GET", c);
				case "OPEN":
					return ParseOpen(c);
				case "CLOSE":
				{
					Func<Value> num = Operand(c);
					c.ExpectEnd();
					return () => CloseFile(Index(num()));
				}
				case "READ":
					return ParseRead(c);
				case "WRITE":
					return ParseWrite(c);
				case "UNSTRING":
				{
					Func<Value> src = Operand(c);
					c.ExpectWord("by");
					Func<Value> delim = Operand(c);
					c.ExpectWord("into");
					List<LVal> targets = new List<LVal>();
					while (!c.AtEnd) targets.Add(Target(c));
					return () =>
					{
						string d = delim().AsString();
						string[] pieces = d.Length == 0 ? new[] { src().AsString() } : src().AsString().Split(new[] { d }, StringSplitOptions.None);
						for (int i = 0; i < targets.Count; i++) targets[i].Set(Value.S(i < pieces.Length ? pieces[i] : ""));
					};
				}
				case "COMMIT":
					// Real SQR commits the database transaction here; this stub does nothing.
					return null; // there is no database
				case "DECLARE-VARIABLE":
				case "END-DECLARE":
					// Real SQR gives the declared variables their types; this stub ignores the
					// whole declare block.
					return null; // the types are not needed here
				case "INPUT":
					return ParseInput(c);
				case "STOP":
				{
					c.AcceptWord("quiet");
					c.ExpectEnd();
					return () => { throw new StopSignal(); };
				}
				case "PRINT":
					return ParsePrint(c);
				case "CALL":
					return ParseCall(c);
				case "BEGIN-SELECT":
				case "BEGIN-SQL":
					// Real SQR runs these paragraphs against the database. This stub refuses them,
					// sets #SQL-STATUS and $SQL-ERROR, and calls the ON-ERROR procedure or stops.
					return ParseRefusedSql(s, kw, c);
				default:
					throw new SqrError(1705, "Unknown command: " + (kw.Length > 0 ? kw : s.Toks[0].ToString()));
			}
		}

		/// <summary>INPUT variable ['prompt'].</summary>
		private Action ParseInput(Cur c)
		{
			LVal target = Target(c);
			string prompt = !c.AtEnd && c.Peek().Kind == TK.Str ? c.Next().Text : null;
			c.ExpectEnd();
			return () => Input(target, prompt);
		}

		private Action ParseShow(Cur c)
		{
			List<Func<Value>> items = new List<Func<Value>>();
			while (!c.AtEnd) items.Add(Operand(c));
			return () =>
			{
				StringBuilder sb = new StringBuilder();
				foreach (Func<Value> item in items) sb.Append(item().AsString());
				sb.Append('\n');
				_out.Log(sb.ToString());
			};
		}

		private Action ParseDo(Stmt s, Cur c)
		{
			Token nameTok = c.Next();
			if (nameTok.Kind != TK.Word) throw new SqrError(1707, "Bad procedure name '" + nameTok + "'.");
			string name = nameTok.Upper;
			List<Func<Value>> args = new List<Func<Value>>();
			List<LVal> outs = new List<LVal>();
			if (c.AcceptOp("("))
			{
				if (!c.AcceptOp(")"))
				{
					do
					{
						// A lone variable or array field can take a value back (":" parameters).
						int start = c.P;
						LVal lv = null;
						Token t = c.Peek();
						if (t.Kind == TK.Var || (t.Kind == TK.Word && t.Text.IndexOf('.') > 0))
						{
							try
							{
								lv = Target(c);
								if (!(c.PeekOp(",") || c.PeekOp(")"))) { lv = null; c.P = start; }
							}
							catch (SqrError) { lv = null; c.P = start; }
						}
						if (lv != null) args.Add(lv.Get);
						else args.Add(Expr(c));
						outs.Add(lv);
					} while (c.AcceptOp(","));
					c.ExpectOp(")");
				}
			}
			c.ExpectEnd();
			_calls.Add(Tuple.Create(name, args.Count, s));
			Func<Value>[] a = args.ToArray();
			LVal[] o = outs.ToArray();
			return () => CallProc(name, a, o);
		}

		private Action ParseCreateArray(Cur c)
		{
			string name = null;
			int size = 0;
			List<ArrayField> fields = new List<ArrayField>();
			while (!c.AtEnd)
			{
				string opt = c.PeekOption();
				if (opt == null) throw new SqrError(1708, "Unexpected '" + c.Peek() + "' in CREATE-ARRAY.");
				c.P += 2;
				switch (opt)
				{
					case "NAME": name = c.Next().Text; break;
					case "SIZE": size = (int)ParseNum(c.Next().Text); break;
					case "FIELD":
					{
						ArrayField f = new ArrayField { Name = c.Next().Upper, Occurs = 1 };
						c.ExpectOp(":");
						f.Kind = c.Next().Upper == "NUMBER" ? VKind.Num : VKind.Str;
						if (c.AcceptOp(":")) f.Occurs = Math.Max(1, (int)ParseNum(c.Next().Text));
						fields.Add(f);
						break;
					}
					default: c.Next(); break;
				}
			}
			if (name == null || size <= 0 || fields.Count == 0) throw new SqrError(1709, "CREATE-ARRAY needs NAME=, SIZE= and at least one FIELD=.");
			return () => _arrays[name] = new SqrArray(name, size, fields);
		}

		/// <summary>GET targets FROM arr(row) [field[(occ)]...] / PUT sources INTO arr(row) [field[(occ)]...].</summary>
		private Action ParseGetPut(bool get, Cur c)
		{
			List<LVal> targets = new List<LVal>();
			List<Func<Value>> sources = new List<Func<Value>>();
			string sep = get ? "from" : "into";
			while (!c.PeekWord(sep))
			{
				if (get) targets.Add(Target(c));
				else sources.Add(Operand(c));
			}
			c.ExpectWord(sep);
			string array = c.Next().Text;
			c.ExpectOp("(");
			Func<Value> row = Expr(c);
			c.ExpectOp(")");
			List<string> fieldNames = new List<string>();
			List<Func<Value>> occs = new List<Func<Value>>();
			while (!c.AtEnd)
			{
				Token f = c.Next();
				if (f.Kind != TK.Word) throw new SqrError(1710, "Expected a field name, found '" + f + "'.");
				fieldNames.Add(f.Upper);
				if (c.AcceptOp("(")) { occs.Add(Expr(c)); c.ExpectOp(")"); }
				else occs.Add(null);
			}
			int count = get ? targets.Count : sources.Count;
			if (fieldNames.Count > 0 && fieldNames.Count != count)
				throw new SqrError(1711, "The number of fields does not match the number of " + (get ? "variables." : "values."));
			return () =>
			{
				SqrArray arr = FindArray(array);
				int r = Index(row());
				for (int i = 0; i < count; i++)
				{
					string field;
					int occ = 0;
					if (fieldNames.Count > 0)
					{
						field = fieldNames[i];
						if (occs[i] != null) occ = Index(occs[i]());
					}
					else
					{
						if (i >= arr.Fields.Count) throw new SqrError(2101, "Array " + array + " has only " + arr.Fields.Count + " fields.");
						field = arr.Fields[i].Name;
					}
					if (get) targets[i].Set(arr.Get(r, field, occ));
					else arr.Set(r, field, occ, sources[i]());
				}
			};
		}

		private Action ParseOpen(Cur c)
		{
			Func<Value> name = Operand(c);
			c.ExpectWord("as");
			Func<Value> num = Operand(c);
			FileMode mode = FileMode.None;
			LVal status = null;
			while (!c.AtEnd)
			{
				Token t = c.Peek();
				if (t.IsWord("for-reading")) { c.Next(); mode = FileMode.Read; continue; }
				if (t.IsWord("for-writing")) { c.Next(); mode = FileMode.Write; continue; }
				if (c.AcceptOption("STATUS")) status = Target(c);
				else if (c.AcceptOption("RECORD"))
				{
					// The RECORD= length is read and dropped here, while real SQR uses it for the
					// file's records.
					c.Next();
					if (c.AcceptOp(":")) c.Next();
				}
				else throw new SqrError(1712, "Unexpected '" + t + "' in OPEN.");
			}
			if (mode == FileMode.None) throw new SqrError(1713, "OPEN needs FOR-READING or FOR-WRITING.");
			return () => OpenFile(name().AsString(), Index(num()), mode, status);
		}

		private Action ParseRead(Cur c)
		{
			Func<Value> num = Operand(c);
			c.ExpectWord("into");
			LVal target = Target(c);
			int length = c.AcceptOp(":") ? (int)ParseNum(c.Next().Text) : 0;
			c.ExpectEnd();
			return () => ReadFile(Index(num()), target, length);
		}

		private Action ParseWrite(Cur c)
		{
			Func<Value> num = Operand(c);
			c.ExpectWord("from");
			List<Func<Value>> items = new List<Func<Value>>();
			while (!c.AtEnd) items.Add(Operand(c));
			return () =>
			{
				StringBuilder sb = new StringBuilder();
				foreach (Func<Value> item in items) sb.Append(item().AsString());
				WriteFile(Index(num()), sb.ToString());
			};
		}

		/// <summary>PRINT's (row, column); a part left out keeps the current one.</summary>
		private Func<Value>[] ParsePosition(Cur c)
		{
			Func<Value>[] parts = new Func<Value>[2];
			c.ExpectOp("(");
			for (int i = 0; i < 2; i++)
			{
				if (c.PeekOp(")")) break;
				if (!c.PeekOp(",")) parts[i] = Operand(c);
				if (!c.AcceptOp(",")) break;
			}
			c.ExpectOp(")");
			return parts;
		}

		private int[] EvalPos(Func<Value>[] parts)
		{
			int[] r = { _report.Row, _report.Col };
			for (int i = 0; i < 2; i++)
			{
				if (parts[i] != null) r[i] = Index(parts[i]());
			}
			return r;
		}

		private Action ParsePrint(Cur c)
		{
			Func<Value> item = Operand(c);
			Func<Value>[] pos = c.PeekOp("(") ? ParsePosition(c) : new Func<Value>[2];
			c.ExpectEnd();
			return () =>
			{
				_report.Print(item().AsString(), EvalPos(pos));
				SetVar("#CURRENT-LINE", Value.N(_report.Row));
				SetVar("#CURRENT-COLUMN", Value.N(_report.Col));
			};
		}

		private Action ParseCall(Cur c)
		{
			// Real SQR also calls user routines through CALL; this stub accepts only CALL SYSTEM.
			if (!c.AcceptWord("system")) throw new SqrError(1716, "Only CALL SYSTEM is supported by this stand-in for the SQR runtime.");
			c.ExpectWord("using");
			Func<Value> cmd = Operand(c);
			LVal status = Target(c);
			bool wait = c.AcceptWord("wait");
			if (!c.AtEnd) throw new SqrError(1717, "Unexpected '" + c.Peek() + "' in CALL SYSTEM.");
			return () => status.Set(Value.N(CallSystem(cmd().AsString(), wait)));
		}

		/// <summary>
		/// There is no database: SQL paragraphs fail as refused statements. ON-ERROR= names the
		/// procedure that gets the failure; without it the run stops with an error.
		/// </summary>
		private Action ParseRefusedSql(Stmt s, string kw, Cur c)
		{
			string handler = null;
			List<Func<Value>> args = new List<Func<Value>>();
			while (!c.AtEnd)
			{
				if (c.AcceptOption("ON-ERROR"))
				{
					handler = c.Next().Upper;
					if (c.PeekOp("(")) args = Arguments(c);
				}
				else c.Next();
			}
			if (kw == "BEGIN-SQL" && s.Body != null && OnlyTransactionControl(s.Body)) return null; // COMMIT does nothing
			if (handler != null) _calls.Add(Tuple.Create(handler, args.Count, s));
			Func<Value>[] a = args.ToArray();
			LVal[] outs = new LVal[a.Length];
			return () =>
			{
				string message = kw + " refused: this stand-in for the SQR runtime has no database connection.";
				SetVar("#SQL-STATUS", Value.N(-1));
				SetVar("$SQL-ERROR", Value.S(message));
				SetVar("#SQL-COUNT", Value.N(0));
				if (handler == null) throw new SqrError(3301, message);
				CallProc(handler, a, outs);
			};
		}

		/// <summary>True when the SQL only commits or begins a transaction.</summary>
		private static bool OnlyTransactionControl(List<string> body)
		{
			foreach (string part in string.Join(" ", body).Split(';'))
			{
				string t = part.Trim().ToUpperInvariant();
				if (t.Length > 0 && !t.StartsWith("COMMIT") && !t.StartsWith("BEGIN TRAN") && !t.StartsWith("BEGIN WORK"))
					return false;
			}
			return true;
		}
	}

	internal enum FileMode { None, Read, Write }

	/// <summary>STOP: ends the run with #return-status as the exit code.</summary>
	internal class StopSignal : Exception { }
}
