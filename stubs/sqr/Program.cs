// Stand-in for the SQR runtime, written for this debugger's tests and tries; it is not the real
// product. It runs the instrumented programs the debugger generates and small report programs
// without a database. This file: the command line, the log and error files, the report file, and
// the run from start to exit code.
//
//   SQRW.EXE program [login] [-Olog] [-Eerrors] [-Ffolder\] [-Ifolder\;folder\] [-DEBUGxy]
//            [-ZIF... -M... -XL -XCB -XMB -S -ZIV -PRINTER:.. -DB.. ...] [parameters...]
//
// Exit code: #return-status (0 by default); 5 when the program does not compile; 1 after a run-time
// error; 3 when the command line is wrong; 6 when the program file can't be read; 9 when the log
// can't be written.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace SqrStandIn
{
	internal sealed class Options
	{
		public string ProgramPath;
		public string LogPath;
		public string ErrorPath;
		public string ReportTarget;
		public List<string> IncludeFolders = new List<string>();
		/// <summary>Letters after -DEBUG; null when there was no -DEBUG.</summary>
		public string DebugLetters;
		public Queue<string> Parameters = new Queue<string>();

		public string NextParameter() { return Parameters.Count > 0 ? Parameters.Dequeue() : null; }

		public static Options Parse(string[] args)
		{
			Options o = new Options();
			if (args.Length == 0) throw new ArgumentException("No program file was given.");
			o.ProgramPath = args[0];
			int k = 1;
			if (k < args.Length && !args[k].StartsWith("-")) k++; // the login
			for (; k < args.Length; k++)
			{
				string a = args[k];
				if (!a.StartsWith("-") || (a.Length > 1 && (char.IsDigit(a[1]) || a[1] == '.')))
				{
					o.Parameters.Enqueue(a);
					continue;
				}
				string upper = a.ToUpperInvariant();
				if (upper.StartsWith("-DEBUG")) o.DebugLetters = a.Substring(6);
				else if (upper.StartsWith("-O")) o.LogPath = Path(a.Substring(2));
				else if (upper.StartsWith("-E")) o.ErrorPath = Path(a.Substring(2));
				else if (upper.StartsWith("-F")) o.ReportTarget = Path(a.Substring(2));
				else if (upper.StartsWith("-I"))
				{
					foreach (string folder in a.Substring(2).Split(';'))
					{
						string f = Path(folder.Trim());
						if (f.Length > 0) o.IncludeFolders.Add(f);
					}
				}
				// The other flags (-ZIF, -M, -XL, -DB..., -PRINTER:...) are accepted and not needed.
			}
			return o;
		}

		private static string Path(string s) { return FileNames.Local(s.Trim().Trim('"')); }
	}

	/// <summary>The -O log (display, show) and the -E error file; both exist from the start.</summary>
	internal sealed class Output : IDisposable
	{
		private readonly StreamWriter _log;
		private readonly StreamWriter _err;
		private readonly string _mainFile;

		public Output(Options o)
		{
			_mainFile = o.ProgramPath;
			_log = Open(o.LogPath);
			_err = Open(o.ErrorPath);
		}

		private static StreamWriter Open(string path)
		{
			if (string.IsNullOrEmpty(path)) return null;
			FileStream fs = new FileStream(path, System.IO.FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
			return new StreamWriter(fs, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
		}

		/// <summary>Text for the log, written and flushed at once (no -O: standard output).</summary>
		public void Log(string text)
		{
			if (_log != null) _log.Write(text);
			else { Console.Out.Write(text); Console.Out.Flush(); }
		}

		/// <summary>"Error on line N:", the indented "(SQR nnnn) message" and a blank line.</summary>
		public void Error(Diag d)
		{
			string where = d.File != null && !SameFile(d.File, _mainFile) ? " (in " + d.File + ")" : "";
			string text = d.Line > 0
				? "Error on line " + d.Line + ":\n   (SQR " + d.Code + ") " + d.Message + where + "\n\n"
				: "(SQR " + d.Code + ") " + d.Message + "\n\n";
			if (_err != null) _err.Write(text);
			else
			{
				if (_log != null) _log.Write(text);
				Console.Error.Write(text);
			}
		}

		private static bool SameFile(string a, string b)
		{
			try { return string.Equals(System.IO.Path.GetFullPath(a), System.IO.Path.GetFullPath(b), StringComparison.Ordinal); }
			catch (Exception) { return a == b; }
		}

		public void Dispose()
		{
			if (_log != null) _log.Dispose();
			if (_err != null) _err.Dispose();
		}
	}

	/// <summary>What PRINT puts on the page; written to &lt;program base name&gt;.lis in the -F folder.</summary>
	internal sealed class Report
	{
		public readonly string FilePath;
		private readonly List<StringBuilder> _lines = new List<StringBuilder>();
		private bool _used;
		public int Row = 1, Col = 1;

		public Report(Options o)
		{
			string baseName = System.IO.Path.GetFileNameWithoutExtension(o.ProgramPath) + ".lis";
			string target = o.ReportTarget;
			if (string.IsNullOrEmpty(target)) FilePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), baseName);
			else if (target.EndsWith("/") || target.EndsWith("\\") || Directory.Exists(target)) FilePath = System.IO.Path.Combine(target, baseName);
			else FilePath = target;
		}

		public void Print(string text, int[] pos)
		{
			_used = true;
			Row = Math.Max(1, pos[0]);
			Col = Math.Max(1, pos[1]);
			while (_lines.Count < Row) _lines.Add(new StringBuilder());
			StringBuilder line = _lines[Row - 1];
			if (line.Length < Col - 1) line.Append(' ', Col - 1 - line.Length);
			int overlap = Math.Min(text.Length, Math.Max(0, line.Length - (Col - 1)));
			line.Remove(Col - 1, overlap);
			line.Insert(Col - 1, text);
			Col += text.Length;
		}

		public void Write()
		{
			if (!_used) return;
			StringBuilder sb = new StringBuilder();
			foreach (StringBuilder line in _lines) sb.Append(line.ToString().TrimEnd()).Append('\n');
			File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
		}
	}

	internal static class Program
	{
		private static int Main(string[] argv)
		{
			ParentWatch.ParentGone();
			Options opt;
			try { opt = Options.Parse(argv); }
			catch (ArgumentException e)
			{
				Console.Error.WriteLine("Stand-in for the SQR runtime: " + e.Message);
				Console.Error.WriteLine("usage: SQRW.EXE program [login] [-Olog] [-Eerrors] [-Ffolder] [-Ifolders] [-DEBUGx] [flags] [parameters]");
				return 3;
			}

			Output output;
			try { output = new Output(opt); }
			catch (Exception e)
			{
				Console.Error.WriteLine("Stand-in for the SQR runtime: cannot create the log or error file: " + e.Message);
				return 9;
			}

			Report report = new Report(opt);
			Interp interp;
			int exitCode;
			using (output)
			{
				string programFile = FileNames.Find(FileNames.Local(opt.ProgramPath));
				if (programFile == null)
				{
					output.Error(new Diag(opt.ProgramPath, 0, 6, "Could not read the program file " + opt.ProgramPath + "."));
					return 6;
				}
				opt.ProgramPath = programFile;

				// Compile: read and expand the text, cut it into statements, build the nodes.
				Preprocessor pre = new Preprocessor(programFile, opt.IncludeFolders, opt.DebugLetters, opt.NextParameter);
				List<Diag> errors = pre.Errors;
				try { pre.Load(programFile, 0); }
				catch (IOException e) { errors.Add(new Diag(programFile, 0, 6, "Could not read " + e.Message)); }
				List<Stmt> stmts = Splitter.Split(pre.Lines, opt.DebugLetters, errors);
				interp = new Interp(opt, output, report);
				errors.AddRange(interp.Compile(stmts));
				if (errors.Count > 0)
				{
					errors.Sort((a, b) => a.File == b.File ? a.Line.CompareTo(b.Line) : 0);
					foreach (Diag d in errors) output.Error(d);
					return 5;
				}

				try
				{
					interp.Run();
					exitCode = interp.ReturnStatus;
				}
				catch (StopSignal)
				{
					exitCode = interp.ReturnStatus;
				}
				catch (ExitSignal e)
				{
					if (e.Code != interp.ReturnStatus) Console.Error.WriteLine(e.Message);
					exitCode = e.Code;
				}
				catch (SqrError e)
				{
					Node at = interp.Current;
					output.Error(new Diag(at != null ? at.File : programFile, at != null ? at.Line : 0, e.Code, e.Message));
					exitCode = 1;
				}
				finally
				{
					interp.CloseAllFiles();
					try { report.Write(); }
					catch (Exception e) { Console.Error.WriteLine("Could not write the report file: " + e.Message); }
				}
			}
			// Lets the debugger read the last messages before it sees the process end.
			if (interp.ProtocolUsed) Thread.Sleep(200);
			return exitCode;
		}
	}
}
