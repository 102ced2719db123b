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
	/// Exit code 0 in both cases.
	/// </summary>
	internal static class Program
	{
		private const int PollMilliseconds = 15;
		private const int CapMilliseconds = 5000;

		private static int Main(string[] args)
		{
			long offset = long.Parse(args[0]);
			// A path that arrived split at blanks is joined again.
			string path = string.Join(" ", args, 1, args.Length - 1);

			Stopwatch clock = Stopwatch.StartNew();
			while (clock.ElapsedMilliseconds < CapMilliseconds)
			{
				FileInfo info = new FileInfo(path);
				if (info.Exists && info.Length > offset)
				{
					return 0;
				}
				Thread.Sleep(PollMilliseconds);
			}
			return 0;
		}
	}
}
