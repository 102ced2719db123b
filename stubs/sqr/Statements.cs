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
			if (s.Toks.Count == 2 && s.Toks[1].Is(":") && s.Toks[0].Kind == TK.Word) return null; // a label
			if (NoOps.Contains(kw) || kw.StartsWith("DECLARE")) return null;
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
					string mask = Mask(c);
					c.ExpectEnd();
					if (mask == null) return () => dst.Set(src());
					return () => dst.Set(Value.S(Conv.Edit(src(), mask)));
				}
				case "ADD":
				case "SUBTRACT":
				case "MULTIPLY":
				case "DIVIDE":
					return ParseArithmetic(kw, c);
				case "CONCAT":
				{
					Func<Value> src = Operand(c);
					c.ExpectWord("with");
					LVal dst = Target(c);
					string mask = Mask(c);
					c.ExpectEnd();
					return () => dst.Set(Value.S(dst.Get().AsString() + (mask == null ? src().AsString() : Conv.Edit(src(), mask))));
				}
				case "DISPLAY":
				{
					Func<Value> src = Operand(c);
					string mask = null;
					bool noline = false;
					while (!c.AtEnd)
					{
						Token t = c.Next();
						if (t.Kind == TK.Str || t.Kind == TK.Num) mask = MaskText(c, t);
						else if (t.IsWord("noline")) noline = true;
						else if (t.IsWord("number") || t.IsWord("money") || t.IsWord("date") || t.IsWord("edit")) { }
						else throw new SqrError(1701, "Unexpected '" + t + "' in DISPLAY.");
					}
					return () =>
					{
						Value v = src();
						_out.Log((mask == null ? v.AsString() : Conv.Edit(v, mask)) + (noline ? "" : "\n"));
					};
				}
				case "SHOW":
					return ParseShow(c);
				case "DO":
					return ParseDo(s, c);
				case "CREATE-ARRAY":
					return ParseCreateArray(c);
				case "CLEAR-ARRAY":
				{
					string name = null;
					while (!c.AtEnd)
					{
						if (c.PeekOption() == "NAME") { c.P += 2; name = c.Next().Text; }
						else c.Next();
					}
					if (name == null) throw new SqrError(1702, "CLEAR-ARRAY needs NAME=.");
					return () => FindArray(name).Clear();
				}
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
				case "STRING":
				{
					List<Func<Value>> parts = new List<Func<Value>>();
					while (!c.PeekWord("by")) parts.Add(Operand(c));
					c.ExpectWord("by");
					Func<Value> delim = Operand(c);
					c.ExpectWord("into");
					LVal dst = Target(c);
					c.ExpectEnd();
					return () =>
					{
						string d = delim().AsString();
						StringBuilder sb = new StringBuilder();
						for (int i = 0; i < parts.Count; i++) { if (i > 0) sb.Append(d); sb.Append(parts[i]().AsString()); }
						dst.Set(Value.S(sb.ToString()));
					};
				}
				case "UNSTRING":
				{
					Func<Value> src = Operand(c);
					c.ExpectWord("by");
					Func<Value> delim = Operand(c);
					c.ExpectWord("into");
					List<LVal> targets = new List<LVal>();
					LVal status = null;
					while (!c.AtEnd)
					{
						if (c.PeekOption() == "STATUS") { c.P += 2; status = Target(c); }
						else targets.Add(Target(c));
					}
					return () =>
					{
						string d = delim().AsString();
						string[] pieces = d.Length == 0 ? new[] { src().AsString() } : src().AsString().Split(new[] { d }, StringSplitOptions.None);
						for (int i = 0; i < targets.Count; i++) targets[i].Set(Value.S(i < pieces.Length ? pieces[i] : ""));
						if (status != null) status.Set(Value.N(pieces.Length > targets.Count ? 1 : 0));
					};
				}
				case "UPPERCASE":
				case "LOWERCASE":
				{
					LVal v = Target(c);
					c.ExpectEnd();
					bool up = kw == "UPPERCASE";
					return () => { string x = v.Get().AsString(); v.Set(Value.S(up ? x.ToUpperInvariant() : x.ToLowerInvariant())); };
				}
				case "EXTRACT":
				{
					LVal dst = Target(c);
					c.ExpectWord("from");
					Func<Value> src = Operand(c), start = Operand(c), len = Operand(c);
					c.ExpectEnd();
					return () => dst.Set(Functions.Substr(src().AsString(), Index(start()) + 1, Index(len())));
				}
				case "FIND":
				{
					Func<Value> what = Operand(c);
					c.ExpectWord("in");
					Func<Value> src = Operand(c), start = Operand(c);
					LVal loc = Target(c);
					c.ExpectEnd();
					return () =>
					{
						string s2 = src().AsString();
						int st = Math.Max(0, Index(start()));
						int i = st <= s2.Length ? s2.IndexOf(what().AsString(), st, StringComparison.Ordinal) : -1;
						loc.Set(Value.N(i));
					};
				}
				case "ENCODE":
				{
					Token t = c.Next();
					if (t.Kind != TK.Str) throw new SqrError(1703, "ENCODE needs a literal.");
					c.ExpectWord("into");
					LVal dst = Target(c);
					c.ExpectEnd();
					string text = Encode(t.Text);
					return () => dst.Set(Value.S(text));
				}
				case "INPUT":
					return ParseInput(c);
				case "STOP":
				{
					bool quiet = c.AcceptWord("quiet");
					c.ExpectEnd();
					return () => { throw new StopSignal(quiet); };
				}
				case "PRINT":
					return ParsePrint(c);
				case "POSITION":
				{
					PosPart[] pos = ParsePosition(c);
					return () => _report.Position(EvalPos(pos));
				}
				case "NEW-PAGE":
					return () => _report.NewPage();
				case "NEXT-LISTING":
					return () => _report.NextListing();
				case "CALL":
					return ParseCall(c);
				case "BEGIN-SELECT":
				case "BEGIN-SQL":
				case "EXECUTE":
				case "LOAD-LOOKUP":
				case "LOOKUP":
					return ParseRefusedSql(s, kw, c);
				case "GOTO":
				case "ARRAY-ADD":
				case "ARRAY-SUBTRACT":
				case "ARRAY-MULTIPLY":
				case "ARRAY-DIVIDE":
					throw new SqrError(1704, kw + " is not supported by this stand-in for the SQR runtime.");
				default:
					throw new SqrError(1705, "Unknown command: " + (kw.Length > 0 ? kw : s.Toks[0].ToString()));
			}
		}

		/// <summary>An optional edit mask after MOVE or CONCAT: a literal, or NUMBER / MONEY / DATE (ignored).</summary>
		private static string Mask(Cur c)
		{
			if (c.AtEnd) return null;
			Token t = c.Peek();
			if (t.Kind == TK.Str || t.Kind == TK.Num) { c.Next(); return MaskText(c, t); }
			if (t.IsWord("number") || t.IsWord("money") || t.IsWord("date")) { c.Next(); return null; }
			return null;
		}

		/// <summary>
		/// A mask as a literal, or written bare (999,999.99): the tokens that follow without a blank
		/// in between belong to it.
		/// </summary>
		private static string MaskText(Cur c, Token first)
		{
			if (first.Kind == TK.Str) return first.Text;
			StringBuilder sb = new StringBuilder(first.Text);
			while (!c.AtEnd && !c.Peek().SpaceBefore && c.Peek().Kind != TK.Str) sb.Append(c.Next().Text);
			return sb.ToString();
		}

		private Action ParseArithmetic(string kw, Cur c)
		{
			Func<Value> src = Operand(c);
			c.ExpectWord(kw == "ADD" ? "to" : kw == "SUBTRACT" ? "from" : kw == "MULTIPLY" ? "times" : "into");
			LVal dst = Target(c);
			int round = -1;
			string onError = null;
			while (!c.AtEnd)
			{
				string opt = c.PeekOption();
				if (opt == "ROUND") { c.P += 2; round = (int)ParseNum(c.Next().Text); }
				else if (opt == "ON-ERROR") { c.P += 2; onError = c.Next().Upper; }
				else throw new SqrError(1706, "Unexpected '" + c.Peek() + "'.");
			}
			return () =>
			{
				double a = src().AsNumber(), b = dst.Get().AsNumber(), r;
				switch (kw)
				{
					case "ADD": r = b + a; break;
					case "SUBTRACT": r = b - a; break;
					case "MULTIPLY": r = b * a; break;
					default:
						if (a == 0)
						{
							if (onError == "ZERO") r = 0;
							else if (onError == "HIGH") r = double.MaxValue;
							else throw new SqrError(2001, "Division by zero.");
						}
						else r = b / a;
						break;
				}
				if (round >= 0) r = Math.Round(r, round, MidpointRounding.AwayFromZero);
				dst.Set(Value.N(r));
			};
		}

		private Action ParseShow(Cur c)
		{
			List<Func<Value>> items = new List<Func<Value>>();
			List<string> masks = new List<string>();
			bool noline = false;
			while (!c.AtEnd)
			{
				Token t = c.Peek();
				if (t.Is("("))
				{
					// A screen position is accepted and not used.
					int depth = 0;
					do { Token x = c.Next(); if (x.Is("(")) depth++; else if (x.Is(")")) depth--; } while (depth > 0 && !c.AtEnd);
					continue;
				}
				if (t.Kind == TK.Word && !(c.Peek(1) != null && c.Peek(1).Is("(")))
				{
					c.Next();
					if (t.IsWord("noline")) noline = true;
					else if (t.IsWord("edit") && masks.Count > 0) masks[masks.Count - 1] = MaskText(c, c.Next());
					// CLEAR-SCREEN, CLEAR-LINE, BEEP, BOLD, BLINK, UNDERLINE, REVERSE, NORMAL,
					// NUMBER, MONEY, DATE: nothing to do in a log.
					continue;
				}
				items.Add(Operand(c));
				masks.Add(null);
			}
			return () =>
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < items.Count; i++)
				{
					Value v = items[i]();
					sb.Append(masks[i] == null ? v.AsString() : Conv.Edit(v, masks[i]));
				}
				if (!noline) sb.Append('\n');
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
					case "EXTENT": c.Next(); break;
					case "FIELD":
					{
						ArrayField f = new ArrayField { Name = c.Next().Upper, Occurs = 1 };
						c.ExpectOp(":");
						string type = c.Next().Upper;
						f.Kind = type == "NUMBER" || type == "DECIMAL" || type == "INTEGER" || type == "FLOAT" ? VKind.Num
							: type == "DATE" ? VKind.Date : VKind.Str;
						if (c.AcceptOp("(")) { while (!c.AcceptOp(")")) c.Next(); }
						if (c.AcceptOp(":")) f.Occurs = Math.Max(1, (int)ParseNum(c.Next().Text));
						f.Init = f.Kind == VKind.Num ? Value.Zero : Value.Empty;
						if (c.AcceptOp("="))
						{
							Func<Value> init = Operand(c);
							f.Init = init();
						}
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
			int recLen = 0;
			while (!c.AtEnd)
			{
				Token t = c.Peek();
				if (t.IsWord("for-reading")) { c.Next(); mode = FileMode.Read; continue; }
				if (t.IsWord("for-writing")) { c.Next(); mode = FileMode.Write; continue; }
				if (t.IsWord("for-append")) { c.Next(); mode = FileMode.Append; continue; }
				string opt = c.PeekOption();
				if (opt == "STATUS") { c.P += 2; status = Target(c); }
				else if (opt == "RECORD")
				{
					c.P += 2;
					recLen = (int)ParseNum(c.Next().Text);
					if (c.AcceptOp(":")) c.Next();
				}
				else if (opt != null) { c.P += 2; c.Next(); }
				else throw new SqrError(1712, "Unexpected '" + t + "' in OPEN.");
			}
			if (mode == FileMode.None) throw new SqrError(1713, "OPEN needs FOR-READING, FOR-WRITING or FOR-APPEND.");
			return () => OpenFile(name().AsString(), Index(num()), mode, recLen, status);
		}

		private Action ParseRead(Cur c)
		{
			Func<Value> num = Operand(c);
			c.ExpectWord("into");
			List<LVal> targets = new List<LVal>();
			List<int> lengths = new List<int>();
			LVal status = null;
			while (!c.AtEnd)
			{
				if (c.PeekOption() == "STATUS") { c.P += 2; status = Target(c); continue; }
				targets.Add(Target(c));
				lengths.Add(c.AcceptOp(":") ? (int)ParseNum(c.Next().Text) : 0);
			}
			if (targets.Count == 0) throw new SqrError(1714, "READ needs a variable.");
			return () => ReadFile(Index(num()), targets, lengths, status);
		}

		private Action ParseWrite(Cur c)
		{
			Func<Value> num = Operand(c);
			c.ExpectWord("from");
			List<Func<Value>> items = new List<Func<Value>>();
			List<int> lengths = new List<int>();
			LVal status = null;
			while (!c.AtEnd)
			{
				if (c.PeekOption() == "STATUS") { c.P += 2; status = Target(c); continue; }
				items.Add(Operand(c));
				lengths.Add(c.AcceptOp(":") ? (int)ParseNum(c.Next().Text) : 0);
			}
			return () =>
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < items.Count; i++)
				{
					string v = items[i]().AsString();
					int len = lengths[i];
					if (len > 0) v = v.Length > len ? v.Substring(0, len) : v.PadRight(len);
					sb.Append(v);
				}
				WriteFile(Index(num()), sb.ToString(), status);
			};
		}

		private Action ParseInput(Cur c)
		{
			LVal target = Target(c);
			string prompt = null;
			int maxLen = 0;
			LVal status = null;
			bool noPrompt = false;
			while (!c.AtEnd)
			{
				Token t = c.Peek();
				if (t.Kind == TK.Str) { c.Next(); prompt = t.Text; continue; }
				if (t.IsWord("noprompt")) { c.Next(); noPrompt = true; continue; }
				if (t.IsWord("batch-mode")) { c.Next(); continue; }
				string opt = c.PeekOption();
				if (opt == "STATUS") { c.P += 2; status = Target(c); }
				else if (opt == "MAXLEN") { c.P += 2; maxLen = (int)ParseNum(c.Next().Text); }
				else if (opt != null) { c.P += 2; c.Next(); }
				else throw new SqrError(1715, "Unexpected '" + t + "' in INPUT.");
			}
			return () => Input(target, noPrompt ? "" : prompt, maxLen, status);
		}

		internal sealed class PosPart { public int Sign; public Func<Value> Value; }

		private PosPart[] ParsePosition(Cur c)
		{
			PosPart[] parts = new PosPart[3];
			c.ExpectOp("(");
			for (int i = 0; i < 3; i++)
			{
				if (c.PeekOp(")")) break;
				if (!c.PeekOp(","))
				{
					PosPart p = new PosPart();
					if (c.AcceptOp("+")) p.Sign = 1;
					else if (c.AcceptOp("-")) p.Sign = -1;
					p.Value = Operand(c);
					parts[i] = p;
				}
				if (!c.AcceptOp(",")) break;
			}
			c.ExpectOp(")");
			return parts;
		}

		private int[] EvalPos(PosPart[] parts)
		{
			int[] r = new int[3];
			int[] cur = { _report.Row, _report.Col, 0 };
			for (int i = 0; i < 3; i++)
			{
				PosPart p = parts[i];
				if (p == null) r[i] = i < 2 ? cur[i] : 0;
				else if (p.Sign == 0) r[i] = Index(p.Value());
				else r[i] = (i < 2 ? cur[i] : 0) + p.Sign * Index(p.Value());
			}
			return r;
		}

		private Action ParsePrint(Cur c)
		{
			Func<Value> item = Operand(c);
			PosPart[] pos = c.PeekOp("(") ? ParsePosition(c) : new PosPart[3];
			string mask = null;
			bool center = false;
			while (!c.AtEnd)
			{
				Token t = c.Next();
				if (t.IsWord("edit") && !c.AtEnd) mask = MaskText(c, c.Next());
				else if (t.IsWord("center")) center = true;
				// BOLD, FILL, WRAP ..., UNDERLINE, FOREGROUND=... and the like are layout only.
			}
			return () =>
			{
				Value v = item();
				_report.Print(mask == null ? v.AsString() : Conv.Edit(v, mask), EvalPos(pos), center);
				SetVar("#CURRENT-LINE", Value.N(_report.Row));
				SetVar("#CURRENT-COLUMN", Value.N(_report.Col));
				SetVar("#PAGE-COUNT", Value.N(_report.PageCount));
			};
		}

		private Action ParseCall(Cur c)
		{
			if (!c.AcceptWord("system")) throw new SqrError(1716, "Only CALL SYSTEM is supported by this stand-in for the SQR runtime.");
			c.ExpectWord("using");
			Func<Value> cmd = Operand(c);
			LVal status = Target(c);
			bool wait = false;
			while (!c.AtEnd)
			{
				Token t = c.Next();
				if (t.IsWord("wait")) wait = true;
				else if (t.IsWord("nowait")) wait = false;
				else throw new SqrError(1717, "Unexpected '" + t + "' in CALL SYSTEM.");
			}
			return () => status.Set(Value.N(CallSystem(cmd().AsString(), wait)));
		}

		/// <summary>
		/// There is no database: SQL paragraphs and lookups fail as refused statements. ON-ERROR=
		/// names the procedure that gets the failure; without it the run stops with an error.
		/// </summary>
		private Action ParseRefusedSql(Stmt s, string kw, Cur c)
		{
			string handler = null;
			List<Func<Value>> args = new List<Func<Value>>();
			while (!c.AtEnd)
			{
				if (c.PeekOption() == "ON-ERROR")
				{
					c.P += 2;
					handler = c.Next().Upper;
					if (c.AcceptOp("("))
					{
						if (!c.AcceptOp(")"))
						{
							do args.Add(Expr(c)); while (c.AcceptOp(","));
							c.ExpectOp(")");
						}
					}
				}
				else c.Next();
			}
			if (kw == "BEGIN-SQL" && s.Body != null && OnlyTransactionControl(s.Body)) return null; // COMMIT does nothing
			bool keyword = handler == "STOP" || handler == "WARN" || handler == "SKIP";
			if (handler != null && !keyword) _calls.Add(Tuple.Create(handler, args.Count, s));
			Func<Value>[] a = args.ToArray();
			LVal[] outs = new LVal[a.Length];
			return () =>
			{
				string message = kw + " refused: this stand-in for the SQR runtime has no database connection.";
				SetVar("#SQL-STATUS", Value.N(-1));
				SetVar("$SQL-ERROR", Value.S(message));
				SetVar("#SQL-COUNT", Value.N(0));
				if (handler == null || handler == "STOP") throw new SqrError(3301, message);
				if (handler == "WARN") _out.Log("Warning: " + message + "\n");
				else if (handler != "SKIP") CallProc(handler, a, outs);
			};
		}

		/// <summary>True when the SQL only commits, rolls back or begins a transaction.</summary>
		private static bool OnlyTransactionControl(List<string> body)
		{
			foreach (string part in string.Join(" ", body).Split(';'))
			{
				string t = part.Trim().ToUpperInvariant();
				if (t.Length > 0 && !t.StartsWith("COMMIT") && !t.StartsWith("ROLLBACK") && !t.StartsWith("BEGIN TRAN") && !t.StartsWith("BEGIN WORK"))
					return false;
			}
			return true;
		}

		/// <summary>ENCODE '&lt;27&gt;[1m': each &lt;n&gt; is the character with that code.</summary>
		private static string Encode(string s)
		{
			StringBuilder sb = new StringBuilder();
			int i = 0;
			while (i < s.Length)
			{
				int close = s[i] == '<' ? s.IndexOf('>', i) : -1;
				int code;
				if (close > i && int.TryParse(s.Substring(i + 1, close - i - 1), out code)) { sb.Append((char)code); i = close + 1; }
				else sb.Append(s[i++]);
			}
			return sb.ToString();
		}
	}

	internal enum FileMode { None, Read, Write, Append }

	/// <summary>STOP: ends the run with #return-status as the exit code.</summary>
	internal class StopSignal : Exception
	{
		public readonly bool Quiet;
		public StopSignal(bool quiet) { Quiet = quiet; }
	}
}
