// Stand-in for the SQR runtime, written for this debugger's tests and tries; it is not the real
// product. This file: running the nodes; variables, arrays, procedures, files, INPUT, CALL SYSTEM.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace SqrStandIn
{
	internal sealed class ArrayField
	{
		public string Name;
		public VKind Kind;
		public int Occurs;
	}

	internal sealed class SqrArray
	{
		public readonly string Name;
		public readonly int Size;
		public readonly List<ArrayField> Fields;
		private readonly Dictionary<string, int> _index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		private readonly Value[][] _data;

		public SqrArray(string name, int size, List<ArrayField> fields)
		{
			Name = name;
			Size = size;
			Fields = fields;
			_data = new Value[fields.Count][];
			for (int i = 0; i < fields.Count; i++)
			{
				if (_index.ContainsKey(fields[i].Name)) throw new SqrError(2102, "Field " + fields[i].Name + " is defined twice in array " + name + ".");
				_index[fields[i].Name] = i;
				_data[i] = new Value[size * fields[i].Occurs];
				Value init = fields[i].Kind == VKind.Num ? Value.Zero : Value.Empty;
				for (int j = 0; j < _data[i].Length; j++) _data[i][j] = init;
			}
		}

		private int Slot(int row, string field, int occ, out int f)
		{
			if (!_index.TryGetValue(field, out f)) throw new SqrError(2103, "Array " + Name + " has no field " + field + ".");
			if (row < 0 || row >= Size) throw new SqrError(2104, "Array " + Name + ": row " + row + " is out of range (0 to " + (Size - 1) + ").");
			if (occ < 0 || occ >= Fields[f].Occurs) throw new SqrError(2105, "Array " + Name + ": field " + field + " occurrence " + occ + " is out of range.");
			return row * Fields[f].Occurs + occ;
		}

		public Value Get(int row, string field, int occ)
		{
			int f;
			int slot = Slot(row, field, occ, out f);
			return _data[f][slot];
		}

		/// <summary>Values are converted to the field's type (text and numbers both ways).</summary>
		public void Set(int row, string field, int occ, Value v)
		{
			int f;
			int slot = Slot(row, field, occ, out f);
			_data[f][slot] = v.For(Fields[f].Kind == VKind.Num ? '#' : '$');
		}
	}

	internal partial class Interp
	{
		private readonly Dictionary<string, Value> _vars = new Dictionary<string, Value>(StringComparer.Ordinal);
		private readonly Dictionary<string, SqrArray> _arrays = new Dictionary<string, SqrArray>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, Proc> _procs = new Dictionary<string, Proc>(StringComparer.Ordinal);
		private readonly Dictionary<int, SqrFile> _files = new Dictionary<int, SqrFile>();
		private readonly Output _out;
		private readonly Report _report;
		private readonly Options _opt;
		private int _depth;

		/// <summary>The statement being run, for the line of a run-time error.</summary>
		public Node Current;
		/// <summary>True once the debugger's message files (numbers 61781/61782) were opened.</summary>
		public bool ProtocolUsed;

		public Interp(Options opt, Output output, Report report)
		{
			_opt = opt;
			_out = output;
			_report = report;
			DateTime now = DateTime.Now;
			SetVar("$CURRENT-DATE", Value.S(Conv.DateToString(now)));
			SetVar("#PAGE-COUNT", Value.N(1));
			SetVar("#CURRENT-LINE", Value.N(1));
			SetVar("#CURRENT-COLUMN", Value.N(1));
			SetVar("$SQR-PROGRAM", Value.S(opt.ProgramPath));
			SetVar("$SQR-PLATFORM", Value.S("STAND-IN"));
			SetVar("$SQR-VER", Value.S("stand-in for this debugger's tests"));
			SetVar("$SQR-DATABASE", Value.S(""));
			SetVar("$SQR-REPORT", Value.S(report.FilePath));
			SetVar("$SQR-HOSTNAME", Value.S(Environment.MachineName));
			SetVar("$USERNAME", Value.S(Environment.UserName));
			SetVar("#SQR-PID", Value.N(Process.GetCurrentProcess().Id));
			SetVar("$SQR-ENCODING", Value.S("UTF8"));
			SetVar("#SQR-MAX-LINES", Value.N(60));
			SetVar("#SQR-MAX-COLUMNS", Value.N(132));
		}

		public Value GetVar(string key)
		{
			Value v;
			if (_vars.TryGetValue(key, out v)) return v;
			return key[0] == '#' ? Value.Zero : Value.Empty;
		}

		public void SetVar(string key, Value v) { _vars[key] = v.For(key[0]); }

		public int ReturnStatus { get { return (int)Math.Round(GetVar("#RETURN-STATUS").AsNumber()); } }

		private SqrArray FindArray(string name)
		{
			SqrArray a;
			if (!_arrays.TryGetValue(name, out a)) throw new SqrError(2106, "Array " + name + " was not created.");
			return a;
		}

		// ------------------------------------------------------------------ running

		private enum Flow { Next, Break }

		public void Run()
		{
			Exec(SetupBody);
			if (ProgramBody != null) Exec(ProgramBody);
		}

		private Flow Exec(List<Node> body)
		{
			foreach (Node n in body)
			{
				Current = n;
				Cmd cmd = n as Cmd;
				if (cmd != null) { cmd.Run(); continue; }
				IfNode iff = n as IfNode;
				if (iff != null)
				{
					List<Node> branch = iff.Cond().Truth() ? iff.Then : iff.Else;
					if (branch != null && Exec(branch) == Flow.Break) return Flow.Break;
					continue;
				}
				WhileNode wh = n as WhileNode;
				if (wh != null)
				{
					while (true)
					{
						Current = wh;
						if (!wh.Cond().Truth() || Exec(wh.Body) == Flow.Break) break;
					}
					continue;
				}
				EvalNode ev = n as EvalNode;
				if (ev != null)
				{
					Value subject = ev.Subject();
					List<Node> chosen = ev.Other;
					foreach (WhenCase wc in ev.Cases)
					{
						bool hit = false;
						foreach (Func<Value, bool> test in wc.Tests)
						{
							Current = ev;
							if (test(subject)) { hit = true; break; }
						}
						if (hit) { chosen = wc.Body; break; }
					}
					// BREAK inside EVALUATE leaves the EVALUATE only.
					if (chosen != null) Exec(chosen);
					continue;
				}
				if (n is BreakNode) return Flow.Break;
			}
			return Flow.Next;
		}

		/// <summary>
		/// Arguments are passed by value; ":" parameters are copied back to the caller's variables
		/// on return. The procedure's own variables keep their values between calls.
		/// </summary>
		private void CallProc(string name, Func<Value>[] args, LVal[] outs)
		{
			// Compile found each procedure and checked its number of arguments.
			Proc p = _procs[name];
			Value[] vals = new Value[args.Length];
			for (int i = 0; i < args.Length; i++) vals[i] = args[i]();
			for (int i = 0; i < vals.Length; i++) SetVar(p.Params[i].Key, vals[i]);
			if (++_depth > 500) throw new SqrError(2203, "Procedures are nested too deeply (500).");
			Node caller = Current;
			Exec(p.Body);
			Current = caller;
			_depth--;
			for (int i = 0; i < vals.Length; i++)
			{
				if (p.Params[i].Out && outs[i] != null) outs[i].Set(GetVar(p.Params[i].Key));
			}
		}

		// ------------------------------------------------------------------ files

		private void OpenFile(string name, int number, FileMode mode, LVal status)
		{
			if (number == 61781 || number == 61782) ProtocolUsed = true;
			try
			{
				if (_files.ContainsKey(number)) throw new IOException("File number " + number + " is already open.");
				string path = FileNames.Local(name);
				if (mode == FileMode.Read) path = FileNames.Find(path) ?? path;
				_files[number] = new SqrFile(path, mode);
				if (status != null) status.Set(Value.Zero);
			}
			catch (Exception e)
			{
				if (status == null) throw new SqrError(2401, "Could not open " + name + ": " + e.Message);
				status.Set(Value.N(-1));
			}
		}

		private SqrFile FindFile(int number)
		{
			SqrFile f;
			if (!_files.TryGetValue(number, out f)) throw new SqrError(2402, "File number " + number + " is not open.");
			return f;
		}

		private void CloseFile(int number)
		{
			FindFile(number).Close();
			_files.Remove(number);
		}

		public void CloseAllFiles()
		{
			foreach (SqrFile f in _files.Values) f.Close();
			_files.Clear();
		}

		/// <summary>Sets #end-file; at the end nothing is assigned. A :length cuts the record.</summary>
		private void ReadFile(int number, LVal target, int length)
		{
			SqrFile f = FindFile(number);
			if (f.Mode != FileMode.Read) throw new SqrError(2403, "File number " + number + " is not open for reading.");
			string line;
			if (!f.ReadLine(out line))
			{
				SetVar("#END-FILE", Value.N(1));
				return;
			}
			SetVar("#END-FILE", Value.Zero);
			if (length > 0 && line.Length > length) line = line.Substring(0, length);
			target.Set(Value.S(line));
		}

		private void WriteFile(int number, string record)
		{
			SqrFile f = FindFile(number);
			if (f.Mode == FileMode.Read) throw new SqrError(2404, "File number " + number + " is not open for writing.");
			try { f.WriteLine(record); }
			catch (IOException e) { throw new SqrError(2405, "Could not write file number " + number + ": " + e.Message); }
		}

		// ------------------------------------------------------------------ INPUT

		private static BlockingCollection<string> _stdinLines;

		/// <summary>The next command-line parameter, else a line of standard input, else ''.</summary>
		private void Input(LVal target, string prompt)
		{
			if (prompt != null) _out.Log(prompt + ": ");
			string value = _opt.NextParameter() ?? ReadStdin();
			if (prompt != null) _out.Log(value + "\n");
			target.Set(Value.S(value));
		}

		/// <summary>
		/// Waits for a line of standard input; meanwhile the run ends if the parent process is gone
		/// or the debugger's command file brings its end command ('E').
		/// </summary>
		private string ReadStdin()
		{
			if (_stdinLines == null)
			{
				_stdinLines = new BlockingCollection<string>();
				Thread reader = new Thread(() =>
				{
					try
					{
						string l;
						while ((l = Console.In.ReadLine()) != null) _stdinLines.Add(l);
					}
					catch (Exception) { }
					_stdinLines.CompleteAdding();
				});
				reader.IsBackground = true;
				reader.Start();
			}
			while (true)
			{
				string line;
				if (_stdinLines.TryTake(out line, 200)) return line;
				if (_stdinLines.IsCompleted) return "";
				if (ParentWatch.ParentGone()) throw new ExitSignal(1, "The parent process is gone; ending.");
				SqrFile commands;
				if (_files.TryGetValue(61782, out commands) && commands.Mode == FileMode.Read && commands.PeekLines().Contains("E"))
					throw new ExitSignal(ReturnStatus, null);
			}
		}

		// ------------------------------------------------------------------ CALL SYSTEM

		/// <summary>
		/// Stands in for the Windows command processor: "cmd /c program args" starts the program
		/// (a quoted Windows path has its '\' mapped to '/'; a .exe is a managed exe, started
		/// through mono). WAIT gives its exit code; otherwise 0 once started.
		/// </summary>
		private int CallSystem(string command, bool wait)
		{
			List<string> words = SplitCommandLine(command);
			if (words.Count >= 2 && words[0].Equals("cmd", StringComparison.OrdinalIgnoreCase) && words[1].Equals("/c", StringComparison.OrdinalIgnoreCase))
				words.RemoveRange(0, 2);
			if (words.Count == 0) return 0;
			string program = FileNames.Local(words[0]);
			words.RemoveAt(0);
			ProcessStartInfo psi = new ProcessStartInfo { UseShellExecute = false };
			if (program.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
			{
				psi.FileName = MonoPath();
				words.Insert(0, FileNames.Find(program) ?? program);
			}
			else psi.FileName = program;
			psi.Arguments = QuoteArguments(words);
			Process p;
			try
			{
				p = Process.Start(psi);
			}
			catch (Exception e)
			{
				// Not starting is quick: pause a little so a polling loop does not spin.
				Console.Error.WriteLine("CALL SYSTEM: cannot start '" + program + "' (" + e.GetType().Name + ").");
				Thread.Sleep(50);
				return -1;
			}
			if (!wait) return 0;
			while (!p.WaitForExit(200))
			{
				if (ParentWatch.ParentGone())
				{
					try { p.Kill(); } catch (Exception) { }
					throw new ExitSignal(1, "The parent process is gone; ending.");
				}
			}
			int code = p.ExitCode;
			p.Dispose();
			return code;
		}

		/// <summary>Words separated by blanks; double quotes group and are removed.</summary>
		private static List<string> SplitCommandLine(string s)
		{
			List<string> words = new List<string>();
			StringBuilder cur = new StringBuilder();
			bool inQuotes = false, any = false;
			foreach (char ch in s)
			{
				if (ch == '"') { inQuotes = !inQuotes; any = true; }
				else if (char.IsWhiteSpace(ch) && !inQuotes)
				{
					if (any) { words.Add(cur.ToString()); cur.Clear(); any = false; }
				}
				else { cur.Append(ch); any = true; }
			}
			if (any) words.Add(cur.ToString());
			return words;
		}

		/// <summary>Quoting that Mono's argument splitting undoes.</summary>
		private static string QuoteArguments(List<string> words)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string w in words)
			{
				if (sb.Length > 0) sb.Append(' ');
				sb.Append('"');
				foreach (char ch in w)
				{
					if (ch == '"' || ch == '\\' || ch == '$' || ch == '`') sb.Append('\\');
					sb.Append(ch);
				}
				sb.Append('"');
			}
			return sb.ToString();
		}

		private static string MonoPath()
		{
			try
			{
				string self = Process.GetCurrentProcess().MainModule.FileName;
				if (Path.GetFileName(self).StartsWith("mono", StringComparison.OrdinalIgnoreCase)) return self;
			}
			catch (Exception) { }
			return "mono";
		}
	}

	/// <summary>An open file of the program. Reads see data appended after an end of file.</summary>
	internal sealed class SqrFile
	{
		public readonly FileMode Mode;
		private readonly FileStream _fs;
		private byte[] _buf = new byte[8192];
		private int _start, _end;

		public SqrFile(string path, FileMode mode)
		{
			Mode = mode;
			FileShare share = FileShare.ReadWrite | FileShare.Delete;
			_fs = mode == FileMode.Read
				? new FileStream(path, System.IO.FileMode.Open, FileAccess.Read, share, 1)
				: new FileStream(path, System.IO.FileMode.Create, FileAccess.Write, share, 1);
		}

		private int Fill()
		{
			if (_start > 0)
			{
				Buffer.BlockCopy(_buf, _start, _buf, 0, _end - _start);
				_end -= _start;
				_start = 0;
			}
			if (_end == _buf.Length) Array.Resize(ref _buf, _buf.Length * 2);
			int n = _fs.Read(_buf, _end, _buf.Length - _end);
			_end += n;
			return n;
		}

		private int FindLineFeed(int from)
		{
			for (int i = from; i < _end; i++) { if (_buf[i] == (byte)'\n') return i; }
			return -1;
		}

		/// <summary>
		/// The next line without its CR/LF. Only whole lines are handed out; a last line without a
		/// line feed is handed out once the file has stopped growing.
		/// </summary>
		public bool ReadLine(out string line)
		{
			line = null;
			bool waited = false;
			while (true)
			{
				int lf = FindLineFeed(_start);
				if (lf >= 0)
				{
					line = Decode(_start, lf - _start);
					_start = lf + 1;
					return true;
				}
				if (Fill() > 0) continue;
				if (_end == _start) return false;
				if (!waited) { Thread.Sleep(30); waited = true; continue; }
				line = Decode(_start, _end - _start);
				_start = _end;
				return true;
			}
		}

		/// <summary>The whole lines after the read position, without consuming them.</summary>
		public List<string> PeekLines()
		{
			List<string> lines = new List<string>();
			try { while (Fill() > 0) { } } catch (IOException) { }
			int from = _start;
			int lf;
			while ((lf = FindLineFeed(from)) >= 0)
			{
				lines.Add(Decode(from, lf - from));
				from = lf + 1;
			}
			return lines;
		}

		/// <summary>The line's text without its CR/LF.</summary>
		private string Decode(int start, int count)
		{
			while (count > 0 && (_buf[start + count - 1] == (byte)'\r' || _buf[start + count - 1] == (byte)'\n')) count--;
			return Conv.Decode(_buf, start, count);
		}

		/// <summary>One write of the whole record and its line feed, flushed at once.</summary>
		public void WriteLine(string record)
		{
			byte[] bytes = new UTF8Encoding(false).GetBytes(record + "\n");
			_fs.Write(bytes, 0, bytes.Length);
			_fs.Flush();
		}

		public void Close()
		{
			try { _fs.Dispose(); } catch (Exception) { }
		}
	}

	/// <summary>Ends the run at once with an exit code (parent gone, debugger's end command).</summary>
	internal class ExitSignal : Exception
	{
		public readonly int Code;
		public ExitSignal(int code, string message) : base(message) { Code = code; }
	}

	/// <summary>Notices when the process that started this one has gone (Linux: the parent id changes).</summary>
	internal static class ParentWatch
	{
		private static readonly int Initial = Current();

		private static int Current()
		{
			try
			{
				string stat = File.ReadAllText("/proc/self/stat");
				string[] parts = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
				return int.Parse(parts[1]);
			}
			catch (Exception) { return -1; }
		}

		public static bool ParentGone()
		{
			return Initial > 1 && Current() != Initial;
		}
	}
}
