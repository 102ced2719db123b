/*
 * Polls an error file once a second on a BackgroundWorker and passes any newly appended text to
 * the form's SQRErrorsDetected via progress reports. Start creates and wires the worker; Stop sets
 * a shutdown flag and requests cancellation, and completion disposes the worker and clears the
 * field. The reader stays open between polls, so each ReadToEnd returns only text written since
 * the previous read.
 */
using System.Runtime.ConstrainedExecution;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace SQRDebug
{
	class SQRErrorWatcher
	{
		private frmDebug _frmDebug;
		private string _errorFileName;
		private BackgroundWorker _worker;
		private bool _shutdownInProgress = false;

		public SQRErrorWatcher(frmDebug frmDebug, string errorFileName)
		{
			_frmDebug = frmDebug;
			_errorFileName = errorFileName;
		}

		public void Start()
		{
			_worker = new BackgroundWorker();
			_worker.DoWork += new DoWorkEventHandler(worker_DoWork);
			_worker.ProgressChanged += new ProgressChangedEventHandler(progressChanged);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(runWorkerCompleted);
			_worker.WorkerReportsProgress = true;
			_worker.WorkerSupportsCancellation = true;

			_worker.RunWorkerAsync();
		}

		public void Stop()
		{
			_shutdownInProgress = true;
			if (_worker != null)
			{
				_worker.CancelAsync();
			}
		}

		private void runWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (_worker != null)
			{
				_worker.Dispose();
				_worker = null;
			}
		}
		private void progressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Reports already queued when Stop runs can still arrive afterwards; this flag drops
			// them.
			if (!_shutdownInProgress)
			{
				_frmDebug.SQRErrorsDetected(e.UserState.ToString());
			}
		}

		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;

			try
			{
				string contents;
				// FileShare.ReadWrite allows opening the file while another process still has it
				// open for writing; if opening fails, watching ends without any report.
				using (StreamReader reader = new StreamReader(new FileStream(_errorFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 4096, FileOptions.Asynchronous | FileOptions.SequentialScan)))
				{
					while (!worker.CancellationPending)
					{
						contents = reader.ReadToEnd();
						if (contents.Length > 0)
						{
							_worker.ReportProgress(0, contents);
							e.Cancel = true;
						}
						Thread.Sleep(1000);
					}
				}
			}
			catch
			{
				//ignore errors while watching for the file
			}

			e.Cancel = true;
		}
	}
}
