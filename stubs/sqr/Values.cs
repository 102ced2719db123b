// Stand-in for the SQR runtime, written for this debugger's tests and tries; it is not the real
// product. This file: values, conversions between text, numbers and dates, and edit masks.
using System;
using System.Globalization;
using System.Text;

namespace SqrStandIn
{
	internal enum VKind { Num, Str, Date }

	/// <summary>A number, a string or a date; the sigil of the variable decides what it holds.</summary>
	internal struct Value
	{
		public readonly VKind Kind;
		public readonly double Num;
		public readonly string Str;
		public readonly DateTime Date;

		private Value(VKind kind, double num, string str, DateTime date)
		{
			Kind = kind; Num = num; Str = str; Date = date;
		}

		public static readonly Value Empty = S("");
		public static readonly Value Zero = N(0);

		public static Value N(double n) { return new Value(VKind.Num, n == 0 ? 0 : n, null, default(DateTime)); }
		public static Value S(string s) { return new Value(VKind.Str, 0, s ?? "", default(DateTime)); }
		public static Value D(DateTime d) { return new Value(VKind.Date, 0, null, d); }
		public static Value B(bool b) { return N(b ? 1 : 0); }

		public bool IsNum { get { return Kind == VKind.Num; } }

		public string AsString()
		{
			switch (Kind)
			{
				case VKind.Num: return Conv.NumToString(Num);
				case VKind.Date: return Conv.DateToString(Date);
				default: return Str;
			}
		}

		public double AsNumber()
		{
			switch (Kind)
			{
				case VKind.Num: return Num;
				case VKind.Date: return Date.ToOADate();
				default: return Conv.ToNumber(Str);
			}
		}

		public bool Truth()
		{
			return Kind == VKind.Num ? Num != 0 : AsString().Length > 0;
		}

		/// <summary>Converts to what a variable with this sigil holds.</summary>
		public Value For(char sigil)
		{
			if (sigil == '#') return Kind == VKind.Num ? this : N(AsNumber());
			if (sigil == '$') return Kind == VKind.Num ? S(AsString()) : this;
			return this;
		}

		public override string ToString() { return AsString(); }
	}

	internal static class Conv
	{
		public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		private static readonly string[] MonthNames = CultureInfo.InvariantCulture.DateTimeFormat.MonthNames;

		/// <summary>Numbers become text with six decimals, e.g. 3 gives "3.000000".</summary>
		public static string NumToString(double n)
		{
			if (double.IsNaN(n) || double.IsInfinity(n)) return "0.000000";
			return n.ToString("0.000000", Inv);
		}

		/// <summary>The shortest text for a number: 3 gives "3", 2.5 gives "2.5".</summary>
		public static string NumToShort(double n)
		{
			return Math.Round(n, 10).ToString("0.##########", Inv);
		}

		/// <summary>Reads the leading number of a text; anything else gives 0 (also "").</summary>
		public static double ToNumber(string s)
		{
			if (s == null) return 0;
			s = s.Trim();
			int i = 0;
			if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++;
			int digitsStart = i;
			while (i < s.Length && char.IsDigit(s[i])) i++;
			if (i < s.Length && s[i] == '.') { i++; while (i < s.Length && char.IsDigit(s[i])) i++; }
			if (i == digitsStart || (i == digitsStart + 1 && s[digitsStart] == '.')) return 0;
			if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
			{
				int j = i + 1;
				if (j < s.Length && (s[j] == '+' || s[j] == '-')) j++;
				int expStart = j;
				while (j < s.Length && char.IsDigit(s[j])) j++;
				if (j > expStart) i = j;
			}
			double d;
			return double.TryParse(s.Substring(0, i), NumberStyles.Float, Inv, out d) ? d : 0;
		}

		/// <summary>UTF-8 when the bytes are UTF-8, otherwise one byte per character (Latin-1).</summary>
		public static string Decode(byte[] bytes, int start, int count)
		{
			try { return new UTF8Encoding(false, true).GetString(bytes, start, count); }
			catch (DecoderFallbackException) { return Encoding.GetEncoding(28591).GetString(bytes, start, count); }
		}

		public static bool LooksNumeric(string s)
		{
			double d;
			return double.TryParse(s.Trim(), NumberStyles.Float, Inv, out d);
		}

		public static string DateToString(DateTime d)
		{
			return FormatDate(d, "DD-MON-YYYY HH24:MI:SS");
		}

		public static int Compare(Value a, Value b)
		{
			if (a.Kind == VKind.Num && b.Kind == VKind.Num) return a.Num.CompareTo(b.Num);
			if (a.Kind == VKind.Num && LooksNumeric(b.AsString())) return a.Num.CompareTo(ToNumber(b.AsString()));
			if (b.Kind == VKind.Num && LooksNumeric(a.AsString())) return ToNumber(a.AsString()).CompareTo(b.Num);
			// Text compares as if blank-padded: trailing blanks do not count (so a watch operator
			// "= " that lost its blank when the debugger trimmed the message still matches).
			return string.CompareOrdinal(a.AsString().TrimEnd(' '), b.AsString().TrimEnd(' '));
		}

		// ---------------------------------------------------------------- edit masks

		/// <summary>EDIT: a number, date or text through a mask.</summary>
		public static string Edit(Value v, string mask)
		{
			if (v.Kind == VKind.Date) return FormatDate(v.Date, mask);
			if (IsNumericMask(mask)) return EditNumber(v.AsNumber(), mask);
			return EditText(v.AsString(), mask);
		}

		private static bool IsNumericMask(string m)
		{
			if (m.IndexOfAny(new[] { '9', '0', '8' }) < 0) return false;
			foreach (char c in m)
			{
				if (char.IsLetter(c)) return false;
			}
			return true;
		}

		/// <summary>
		/// 9 is a digit with a blank when not needed, 0 a digit with a zero, 8 a digit that is left
		/// out when not needed (so '88888888' gives the plain integer); '.' splits off the decimals,
		/// ',' groups, a '-' shows the sign, and other characters are copied.
		/// </summary>
		public static string EditNumber(double n, string mask)
		{
			bool neg = n < 0;
			double a = Math.Abs(n);
			int dot = mask.IndexOf('.');
			string intMask = dot >= 0 ? mask.Substring(0, dot) : mask;
			string decMask = dot >= 0 ? mask.Substring(dot + 1) : "";
			int decDigits = 0;
			foreach (char c in decMask) { if (IsDigitPos(c)) decDigits++; }
			a = Math.Round(a, decDigits, MidpointRounding.AwayFromZero);
			string digits = a.ToString("F" + decDigits, Inv);
			string intDigits = decDigits > 0 ? digits.Substring(0, digits.IndexOf('.')) : digits;
			string decPart = decDigits > 0 ? digits.Substring(digits.IndexOf('.') + 1) : "";
			bool signInMask = mask.IndexOf('-') >= 0;

			int intPositions = 0;
			foreach (char c in intMask) { if (IsDigitPos(c)) intPositions++; }
			if (intPositions == 0 && intDigits == "0") intDigits = "";
			if (intDigits.Length > intPositions) return new string('*', mask.Length);

			// The integer part is filled from the right; a mask that starts with 0 fills with zeros.
			int firstPos = intMask.IndexOfAny(new[] { '9', '0', '8' });
			bool zeroFill = firstPos >= 0 && intMask[firstPos] == '0';
			StringBuilder left = new StringBuilder();
			int di = intDigits.Length - 1;
			for (int i = intMask.Length - 1; i >= 0; i--)
			{
				char c = intMask[i];
				if (IsDigitPos(c))
				{
					if (di >= 0) left.Insert(0, intDigits[di--]);
					else if (c == '0' || (c == '9' && zeroFill)) left.Insert(0, '0');
					else if (c == '9') left.Insert(0, ' ');
				}
				else if (c == ',')
				{
					if (di >= 0 || zeroFill) left.Insert(0, ',');
					else if (intMask.Substring(0, i).IndexOf('9') >= 0) left.Insert(0, ' ');
				}
				else if (c == '-') left.Insert(0, neg ? '-' : ' ');
				else left.Insert(0, c);
			}
			string result = left.ToString();
			if (dot >= 0)
			{
				StringBuilder right = new StringBuilder(".");
				int dj = 0;
				foreach (char c in decMask)
				{
					if (IsDigitPos(c)) { if (dj < decPart.Length) right.Append(decPart[dj++]); }
					else if (c == '-') right.Append(neg ? '-' : ' ');
					else right.Append(c);
				}
				result += right.ToString();
			}
			if (neg && !signInMask)
			{
				// The sign goes just before the first digit, into a blank when there is one.
				int first = 0;
				while (first < result.Length && result[first] == ' ') first++;
				result = first > 0 ? result.Substring(0, first - 1) + "-" + result.Substring(first) : "-" + result;
			}
			return result;
		}

		private static bool IsDigitPos(char c) { return c == '9' || c == '0' || c == '8'; }

		/// <summary>Text masks: each X takes the next character, anything else is copied.</summary>
		public static string EditText(string s, string mask)
		{
			StringBuilder sb = new StringBuilder();
			int si = 0;
			foreach (char c in mask)
			{
				if (c == 'X' || c == 'x') { if (si < s.Length) sb.Append(s[si++]); else sb.Append(' '); }
				else sb.Append(c);
			}
			return sb.ToString();
		}

		// ---------------------------------------------------------------- dates

		private static readonly string[] DateTokens =
			{ "YYYY", "SSSSS", "MONTH", "HH24", "HH12", "YYY", "MON", "DAY", "NNN", "YY", "MM", "DD", "DY", "HH", "MI", "SS", "AM", "PM", "Y" };

		private static string MatchToken(string mask, int i)
		{
			foreach (string t in DateTokens)
			{
				if (string.Compare(mask, i, t, 0, t.Length, StringComparison.OrdinalIgnoreCase) == 0) return t;
			}
			return null;
		}

		private static string Cased(string text, string maskPart)
		{
			if (maskPart.ToUpperInvariant() == maskPart) return text.ToUpperInvariant();
			if (maskPart.Length > 1 && char.IsUpper(maskPart[0])) return char.ToUpperInvariant(text[0]) + text.Substring(1).ToLowerInvariant();
			return text.ToLowerInvariant();
		}

		/// <summary>YYYY YY MM MON MONTH DD DAY DY HH24 HH12 HH MI SS SSSSS (seconds since midnight) NNN (ms) AM/PM.</summary>
		public static string FormatDate(DateTime d, string mask)
		{
			StringBuilder sb = new StringBuilder();
			int i = 0;
			while (i < mask.Length)
			{
				string t = MatchToken(mask, i);
				if (t == null) { sb.Append(mask[i]); i++; continue; }
				string part = mask.Substring(i, t.Length);
				switch (t)
				{
					case "YYYY": sb.Append(d.Year.ToString("0000")); break;
					case "YYY": sb.Append((d.Year % 1000).ToString("000")); break;
					case "YY": sb.Append((d.Year % 100).ToString("00")); break;
					case "Y": sb.Append((d.Year % 10).ToString("0")); break;
					case "MM": sb.Append(d.Month.ToString("00")); break;
					case "MON": sb.Append(Cased(MonthNames[d.Month - 1].Substring(0, 3), part)); break;
					case "MONTH": sb.Append(Cased(MonthNames[d.Month - 1], part)); break;
					case "DD": sb.Append(d.Day.ToString("00")); break;
					case "DAY": sb.Append(Cased(d.DayOfWeek.ToString(), part)); break;
					case "DY": sb.Append(Cased(d.DayOfWeek.ToString().Substring(0, 3), part)); break;
					case "HH24": sb.Append(d.Hour.ToString("00")); break;
					case "HH12":
					case "HH": sb.Append(((d.Hour + 11) % 12 + 1).ToString("00")); break;
					case "MI": sb.Append(d.Minute.ToString("00")); break;
					case "SS": sb.Append(d.Second.ToString("00")); break;
					case "SSSSS": sb.Append(((int)d.TimeOfDay.TotalSeconds).ToString("00000")); break;
					case "NNN": sb.Append(d.Millisecond.ToString("000")); break;
					case "AM":
					case "PM": sb.Append(Cased(d.Hour < 12 ? "AM" : "PM", part)); break;
				}
				i += t.Length;
			}
			return sb.ToString();
		}
	}

	/// <summary>An error of the running program, reported as "(SQR code) text".</summary>
	internal class SqrError : Exception
	{
		public readonly int Code;
		public SqrError(int code, string message) : base(message) { Code = code; }
	}
}
