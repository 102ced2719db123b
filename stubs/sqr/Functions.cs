// Stand-in for the SQR runtime, written for this debugger's tests and tries; it is not the real
// product. This file: the functions expressions can call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqrStandIn
{
	internal static class Functions
	{
		private sealed class Fn
		{
			public int Min, Max;
			public Func<Value[], Value> Body;
			public Fn(int min, int max, Func<Value[], Value> body) { Min = min; Max = max; Body = body; }
		}

		private static readonly Dictionary<string, Fn> Table = new Dictionary<string, Fn>();

		private static void Add(string names, int min, int max, Func<Value[], Value> body)
		{
			foreach (string n in names.Split(' ')) Table[n] = new Fn(min, max, body);
		}

		private static string S(Value[] a, int i) { return a[i].AsString(); }
		private static double N(Value[] a, int i) { return a[i].AsNumber(); }
		private static int I(Value[] a, int i) { return (int)Math.Floor(a[i].AsNumber() + 1e-9); }
		private static Value Num(double d)
		{
			if (double.IsNaN(d) || double.IsInfinity(d)) throw new SqrError(2002, "The result of the function is not a number.");
			return Value.N(d);
		}

		public static Func<Value[], Value> Lookup(string name, int argCount)
		{
			Fn f;
			if (!Table.TryGetValue(name, out f)) throw new SqrError(1801, "Unknown function: " + name);
			if (argCount < f.Min || argCount > f.Max)
				throw new SqrError(1802, "Function " + name + " takes " + (f.Min == f.Max ? f.Min.ToString() : f.Min + " to " + f.Max) + " argument(s).");
			return f.Body;
		}

		/// <summary>SUBSTR with a 1-based start; a start or length past the end gives what is there.</summary>
		public static Value Substr(string s, int start, int len)
		{
			if (start < 1) { len += start - 1; start = 1; }
			if (len <= 0 || start > s.Length) return Value.Empty;
			return Value.S(s.Substring(start - 1, Math.Min(len, s.Length - start + 1)));
		}

		private static string TrimSet(string s, string set, bool left)
		{
			if (set.Length == 0) return s;
			return left ? s.TrimStart(set.ToCharArray()) : s.TrimEnd(set.ToCharArray());
		}

		private static string Pad(string s, int n, string pad, bool left)
		{
			if (n <= 0) return "";
			if (s.Length >= n) return s.Substring(0, n);
			if (pad.Length == 0) pad = " ";
			StringBuilder fill = new StringBuilder();
			while (fill.Length < n - s.Length) fill.Append(pad);
			string f = fill.ToString().Substring(0, n - s.Length);
			return left ? f + s : s + f;
		}

		private static DateTime Date(Value[] a, int i) { return Conv.ToDate(a[i]); }

		private static DateTime AddUnits(DateTime d, string unit, double n)
		{
			switch (unit.ToUpperInvariant())
			{
				case "YEAR": return d.AddYears((int)n);
				case "QUARTER": return d.AddMonths((int)n * 3);
				case "MONTH": return d.AddMonths((int)n);
				case "WEEK": return d.AddDays(n * 7);
				case "DAY": return d.AddDays(n);
				case "HOUR": return d.AddHours(n);
				case "MINUTE": return d.AddMinutes(n);
				case "SECOND": return d.AddSeconds(n);
				default: throw new SqrError(2003, "Unknown date unit '" + unit + "'.");
			}
		}

		private static double DiffUnits(DateTime a, DateTime b, string unit)
		{
			TimeSpan t = a - b;
			switch (unit.ToUpperInvariant())
			{
				case "YEAR": return (a.Year - b.Year) + (a.Month - b.Month) / 12.0;
				case "QUARTER": return ((a.Year - b.Year) * 12 + a.Month - b.Month) / 3.0;
				case "MONTH": return (a.Year - b.Year) * 12 + a.Month - b.Month + (a.Day - b.Day) / 31.0;
				case "WEEK": return t.TotalDays / 7;
				case "DAY": return t.TotalDays;
				case "HOUR": return t.TotalHours;
				case "MINUTE": return t.TotalMinutes;
				case "SECOND": return t.TotalSeconds;
				default: throw new SqrError(2003, "Unknown date unit '" + unit + "'.");
			}
		}

		static Functions()
		{
			// Text
			Add("SUBSTR SUBSTRB SUBSTRP SUBSTRT", 3, 3, a => Substr(S(a, 0), I(a, 1), I(a, 2)));
			Add("LENGTH LENGTHB LENGTHP LENGTHT", 1, 1, a => Value.N(S(a, 0).Length));
			Add("INSTR INSTRB", 2, 4, a =>
			{
				string s = S(a, 0), sub = S(a, 1);
				int start = a.Length > 2 ? Math.Max(1, I(a, 2)) : 1;
				if (start > s.Length + 1 || sub.Length == 0) return Value.Zero;
				return Value.N(s.IndexOf(sub, start - 1, StringComparison.Ordinal) + 1);
			});
			Add("UPPER", 1, 1, a => Value.S(S(a, 0).ToUpperInvariant()));
			Add("LOWER", 1, 1, a => Value.S(S(a, 0).ToLowerInvariant()));
			Add("LTRIM", 1, 2, a => Value.S(TrimSet(S(a, 0), a.Length > 1 ? S(a, 1) : " ", true)));
			Add("RTRIM", 1, 2, a => Value.S(TrimSet(S(a, 0), a.Length > 1 ? S(a, 1) : " ", false)));
			Add("LPAD", 2, 3, a => Value.S(Pad(S(a, 0), I(a, 1), a.Length > 2 ? S(a, 2) : " ", true)));
			Add("RPAD", 2, 3, a => Value.S(Pad(S(a, 0), I(a, 1), a.Length > 2 ? S(a, 2) : " ", false)));
			Add("REPLACE", 3, 3, a => Value.S(S(a, 1).Length == 0 ? S(a, 0) : S(a, 0).Replace(S(a, 1), S(a, 2))));
			Add("TRANSLATE", 3, 3, a =>
			{
				string s = S(a, 0), from = S(a, 1), to = S(a, 2);
				StringBuilder sb = new StringBuilder();
				foreach (char ch in s)
				{
					int k = from.IndexOf(ch);
					if (k < 0) sb.Append(ch);
					else if (k < to.Length) sb.Append(to[k]);
				}
				return Value.S(sb.ToString());
			});
			// Codes stay within a byte, as the debugger's hex protocol expects.
			Add("ASCII ASCIIC", 1, 1, a => { string s = S(a, 0); return Value.N(s.Length == 0 ? 0 : s[0] & 0xFF); });
			Add("CHR", 1, 1, a => Value.S(((char)I(a, 0)).ToString()));
			Add("TO_NUMBER", 1, 1, a => Value.N(a[0].AsNumber()));
			Add("TO_CHAR", 1, 1, a => Value.S(a[0].IsNum ? Conv.NumToShort(a[0].Num) : a[0].AsString()));
			Add("EDIT", 2, 2, a => Value.S(Conv.Edit(a[0], S(a, 1))));
			Add("ISBLANK", 1, 1, a => Value.B(S(a, 0).Trim().Length == 0));
			Add("ISNULL", 1, 1, a => Value.B(a[0].Kind == VKind.Str && a[0].Str.Length == 0));
			Add("NVL", 2, 2, a => a[0].Kind == VKind.Str && a[0].Str.Length == 0 ? a[1] : a[0]);
			Add("GETENV", 1, 1, a => Value.S(Environment.GetEnvironmentVariable(S(a, 0)) ?? ""));
			Add("WRAPDEPTH", 2, 6, a => Value.N(Math.Max(1, (int)Math.Ceiling(S(a, 0).Length / Math.Max(1.0, N(a, 1))))));

			// Numbers
			Add("ABS", 1, 1, a => Value.N(Math.Abs(N(a, 0))));
			Add("CEIL", 1, 1, a => Value.N(Math.Ceiling(N(a, 0))));
			Add("FLOOR", 1, 1, a => Value.N(Math.Floor(N(a, 0))));
			Add("ROUND", 1, 2, a => Value.N(Math.Round(N(a, 0), a.Length > 1 ? Math.Max(0, Math.Min(15, I(a, 1))) : 0, MidpointRounding.AwayFromZero)));
			Add("TRUNC", 1, 2, a =>
			{
				double p = Math.Pow(10, a.Length > 1 ? I(a, 1) : 0);
				return Value.N(Math.Truncate(N(a, 0) * p) / p);
			});
			Add("MOD", 2, 2, a => { if (N(a, 1) == 0) throw new SqrError(2001, "Division by zero."); return Value.N(N(a, 0) % N(a, 1)); });
			Add("POWER", 2, 2, a => Num(Math.Pow(N(a, 0), N(a, 1))));
			Add("SQRT", 1, 1, a => Num(Math.Sqrt(N(a, 0))));
			Add("SIGN", 1, 1, a => Value.N(Math.Sign(N(a, 0))));
			Add("EXP", 1, 1, a => Num(Math.Exp(N(a, 0))));
			Add("LOG", 1, 1, a => Num(Math.Log(N(a, 0))));
			Add("LOG10", 1, 1, a => Num(Math.Log10(N(a, 0))));
			Add("E10", 1, 1, a => Num(Math.Pow(10, N(a, 0))));
			Add("SIN", 1, 1, a => Num(Math.Sin(N(a, 0))));
			Add("COS", 1, 1, a => Num(Math.Cos(N(a, 0))));
			Add("TAN", 1, 1, a => Num(Math.Tan(N(a, 0))));
			Add("ASIN", 1, 1, a => Num(Math.Asin(N(a, 0))));
			Add("ACOS", 1, 1, a => Num(Math.Acos(N(a, 0))));
			Add("ATAN", 1, 1, a => Num(Math.Atan(N(a, 0))));
			Add("SINH", 1, 1, a => Num(Math.Sinh(N(a, 0))));
			Add("COSH", 1, 1, a => Num(Math.Cosh(N(a, 0))));
			Add("TANH", 1, 1, a => Num(Math.Tanh(N(a, 0))));
			Add("DEG", 1, 1, a => Value.N(N(a, 0) * 180 / Math.PI));
			Add("RAD", 1, 1, a => Value.N(N(a, 0) * Math.PI / 180));
			Add("RANGE", 3, 3, a => Value.B(Conv.Compare(a[0], a[1]) >= 0 && Conv.Compare(a[0], a[2]) <= 0));

			// Dates
			Add("DATENOW", 0, 0, a => Value.D(DateTime.Now));
			Add("STRTODATE", 1, 2, a =>
			{
				DateTime d;
				if (!Conv.TryParseDate(S(a, 0), a.Length > 1 ? S(a, 1) : null, out d))
					throw new SqrError(2301, "Cannot convert '" + S(a, 0) + "' to a date.");
				return Value.D(d);
			});
			Add("DATETOSTR", 1, 2, a => Value.S(a.Length > 1 ? Conv.FormatDate(Date(a, 0), S(a, 1)) : Conv.DateToString(Date(a, 0))));
			Add("DATEADD", 3, 3, a => Value.D(AddUnits(Date(a, 0), S(a, 1), N(a, 2))));
			Add("DATEDIFF", 3, 3, a => Value.N(DiffUnits(Date(a, 0), Date(a, 1), S(a, 2))));

			// Files: 0 means it worked (or, for EXISTS, that the file is there).
			Add("DELETE", 1, 1, a =>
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
			Add("EXISTS", 1, 1, a => Value.N(File.Exists(FileNames.Local(S(a, 0))) || Directory.Exists(FileNames.Local(S(a, 0))) ? 0 : 2));
			Add("RENAME", 2, 2, a =>
			{
				try { File.Move(FileNames.Local(S(a, 0)), FileNames.Local(S(a, 1))); return Value.Zero; }
				catch (Exception) { return Value.N(5); }
			});
		}
	}
}
