// Stand-in for the SQR runtime, written for this debugger's tests and tries; it is not the real
// product. This file: the functions expressions can call.
using System;
using System.Collections.Generic;
using System.IO;

namespace SqrStandIn
{
	internal static class Functions
	{
		private sealed class Fn
		{
			public int Args;
			public Func<Value[], Value> Body;
			public Fn(int args, Func<Value[], Value> body) { Args = args; Body = body; }
		}

		private static readonly Dictionary<string, Fn> Table = new Dictionary<string, Fn>();

		private static void Add(string name, int args, Func<Value[], Value> body)
		{
			Table[name] = new Fn(args, body);
		}

		private static string S(Value[] a, int i) { return a[i].AsString(); }
		private static int I(Value[] a, int i) { return Interp.Index(a[i]); }

		public static Func<Value[], Value> Lookup(string name, int argCount)
		{
			Fn f;
			if (!Table.TryGetValue(name, out f)) throw new SqrError(1801, "Unknown function: " + name);
			if (argCount != f.Args) throw new SqrError(1802, "Function " + name + " takes " + f.Args + " argument(s).");
			return f.Body;
		}

		/// <summary>SUBSTR with a 1-based start; a start or length past the end gives what is there.</summary>
		private static Value Substr(string s, int start, int len)
		{
			if (start < 1) { len += start - 1; start = 1; }
			if (len <= 0 || start > s.Length) return Value.Empty;
			return Value.S(s.Substring(start - 1, Math.Min(len, s.Length - start + 1)));
		}

		static Functions()
		{
			// Text
			Add("SUBSTR", 3, a => Substr(S(a, 0), I(a, 1), I(a, 2)));
			Add("LENGTH", 1, a => Value.N(S(a, 0).Length));
			Add("INSTR", 3, a =>
			{
				string s = S(a, 0), sub = S(a, 1);
				int start = Math.Max(1, I(a, 2));
				if (start > s.Length + 1 || sub.Length == 0) return Value.Zero;
				return Value.N(s.IndexOf(sub, start - 1, StringComparison.Ordinal) + 1);
			});
			// Codes stay within a byte, as the debugger's hex protocol expects.
			Add("ASCII", 1, a => { string s = S(a, 0); return Value.N(s.Length == 0 ? 0 : s[0] & 0xFF); });
			Add("CHR", 1, a => Value.S(((char)I(a, 0)).ToString()));
			Add("TO_NUMBER", 1, a => Value.N(a[0].AsNumber()));
			Add("TO_CHAR", 1, a => Value.S(a[0].IsNum ? Conv.NumToShort(a[0].Num) : a[0].AsString()));
			Add("EDIT", 2, a => Value.S(Conv.Edit(a[0], S(a, 1))));

			// Numbers
			Add("FLOOR", 1, a => Value.N(Math.Floor(a[0].AsNumber())));

			// Dates
			Add("DATENOW", 0, a => Value.D(DateTime.Now));

			// Files: 0 means it worked.
			Add("DELETE", 1, a =>
			{
				string path = FileNames.Local(S(a, 0));
				try
				{
					if (!File.Exists(path)) return Value.N(2);
					File.Delete(path);
					return Value.Zero;
				}
				catch (Exception) { return Value.N(5); }
			});
		}
	}
}
