/*
 * Tails a log file into a RichTextBox. Start launches a BackgroundWorker that polls for new text
 * every 10 ms and passes it through ProgressChanged into a shared buffer. TimerTick, called by the
 * owner, appends the buffer to the box and empties it. Stop sets a shutdown flag and requests
 * cancellation; the completion handler then disposes the worker.
 */
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.IO;

namespace SQRDebug
{
  internal class SQRLogWatcher
  {
    private RichTextBox _rtbLog;
    private string _logFileName;
    private BackgroundWorker _worker;
    private System.Text.StringBuilder _pendingLogUpdates = new System.Text.StringBuilder(100000);
    private bool _shutdownInProgress;

    public SQRLogWatcher(RichTextBox rtbLog, string logFileName)
    {
      _rtbLog = rtbLog;
      _logFileName = logFileName;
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
        _worker.CancelAsync();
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
      // ProgressChanged is raised through the synchronization context captured by RunWorkerAsync,
      // so when Start runs on a UI thread the buffer is filled on that thread rather than on the
      // worker's thread.
      _pendingLogUpdates.Append(e.UserState.ToString());
    }

    public void TimerTick()
    {
      if (_pendingLogUpdates.Length > 0)
      {
        bool appendFailed = false;

        try
        {
          if (!_shutdownInProgress)
          {
            try
            {
              _rtbLog.AppendText(_pendingLogUpdates.ToString());
              _rtbLog.ScrollToCaret();
            }
            catch
            {
              throw;
            }
          }
        }
        catch
        {
          appendFailed = true;
        }

        // The buffer is replaced after a successful append, or when shutdown is in progress, in
        // which case the text is dropped. If AppendText or ScrollToCaret throws, the text is kept
        // and retried on the next tick.
        if (!appendFailed)
          _pendingLogUpdates = new System.Text.StringBuilder(100000);
      }
    }

    private void worker_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;

      try
      {
        string fileText;
        // FileShare.ReadWrite lets the file stay open while another process keeps writing to it.
        using (StreamReader reader = new StreamReader((new FileStream(
          _logFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite,
          4096, FileOptions.Asynchronous | FileOptions.SequentialScan))))
        {
          // Keep working until the main thread cancels us
          while ((worker != null)&&(!worker.CancellationPending))
          {
            // The reader keeps its position, so each ReadToEnd returns only text added since the
            // previous read, or an empty string if nothing was added.
            if ((fileText = reader.ReadToEnd()).Length > 0)
            {
              _worker.ReportProgress(0, fileText);
            }
            // Sleep for x milliseconds
            Thread.Sleep(10);
          }
        }
      }
      catch
      {
        _worker.ReportProgress(100, "Could not read log file " + _logFileName);
      }

      e.Cancel = true;
    }

  }
}
