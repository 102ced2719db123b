using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace SQRDebug.Helper
{
	/// <summary>
	/// sqrdbgp &lt;offset&gt; &lt;command file&gt;
	///
	/// The instrumented SQR program (DebuggerSQRSource, debugproc_WaitForInput) reads the debugger's
	/// command file until it is at its end, then runs this helper through CALL SYSTEM ... WAIT with
	/// the number of bytes it has consumed so far. The helper returns as soon as the file holds more
	/// than that many bytes, so SQR reads again without spinning. It also returns after a few
	/// seconds at most, and SQR simply loops and calls it again.
	///
	/// Exit code 0 in both cases; 2 when the arguments can't be understood.
	/// </summary>
	internal static class Program
	{
		private const int PollMilliseconds = 15;
		private const int CapMilliseconds = 5000;

		private static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: sqrdbgp <offset> <command file>");
				return 2;
			}
			long offset;
			if (!long.TryParse(args[0].Trim(), out offset))
			{
				Console.Error.WriteLine("sqrdbgp: bad offset '" + args[0] + "'");
				return 2;
			}
			// A path that arrived split at blanks is joined again; Windows separators are mapped.
			string path = string.Join(" ", args, 1, args.Length - 1);
			if (Path.DirectorySeparatorChar == '/')
			{
				path = path.Replace('\\', '/');
			}

			Stopwatch clock = Stopwatch.StartNew();
			while (clock.ElapsedMilliseconds < CapMilliseconds)
			{
				if (LengthOf(path) > offset)
				{
					return 0;
				}
				Thread.Sleep(PollMilliseconds);
			}
			return 0;
		}

		private static long LengthOf(string path)
		{
			try
			{
				FileInfo info = new FileInfo(path);
				return info.Exists ? info.Length : -1;
			}
			catch (Exception)
			{
				return -1;
			}
		}
	}
}
