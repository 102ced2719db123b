/*
 * Follows the file SQR writes for the debugger on a background worker, turns each line into a
 * message and passes it to the debug form through ReportProgress. ProgressChanged is raised
 * through the synchronization context that is current when Start runs. Progress 0 carries a
 * message, and progress 100, which has no message, signals that SQR has exited. Variable values
 * that arrive in chunks are joined before they are reported, and watch hits are held until the
 * next step position arrives.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Collections;

namespace SQRDebug
{
  class MsgWatcherDispatcher
  {
    frmDebug _frmDebug;
    string _commFileS2DName;
    Process _SQRProcess;
    BackgroundWorker _worker = null;
    /// <summary>
    /// Holds chunks of a variable value until the chunk with sequence 1 completes it.
    /// </summary>
    string _fullVariableValue = "";
    /// <summary>
    /// Watch hits, which are V messages with modifier W, waiting for the next Z message.
    /// </summary>
    ArrayList _watchConditionsHit;
    /// <summary>
    /// Set by Stop so that messages still queued when SQR ends are dropped.
    /// </summary>
    bool _shutdownInProgress = false;

    public MsgWatcherDispatcher(frmDebug frmDebug, string commFileS2DName, Process SQRProcess)
    {
      _frmDebug = frmDebug;
      _commFileS2DName = commFileS2DName;
      _SQRProcess = SQRProcess;
      _watchConditionsHit = new ArrayList(10);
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

    void runWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (_worker != null)
      {
        _worker.Dispose();
        _worker = null;
      }
    }
    
    void progressChanged(object sender, ProgressChangedEventArgs e)
    {
      IncomingMessage msg = e.UserState as IncomingMessage;
      switch (e.ProgressPercentage)
      {
        case 100:
          // Stopping first sets the shutdown flag and cancels the worker, so any progress still
          // queued is ignored.
          this.Stop();
          int exitCode = 0;
          // ExitCode throws when the process can't report one, and the exit is then reported as 0.
          try
          {
            exitCode = _SQRProcess.ExitCode;
          }
          catch{}
          _frmDebug.SQREnded(exitCode);
          return;
      }
      if (!_shutdownInProgress)
      {
        switch (msg.Tag)
        {
          case '*':
            _frmDebug.HandshakeReceived();
            return;
          case 'H':
            _frmDebug.ShowHistory(msg.Value);
            return;
          case 'A':
            _frmDebug.ShowArrayCell(msg);
            return;
          case 'Z':
            // A step position moves to the line first, then shows the deferred watch hits and
            // empties the list.
            _frmDebug.PositionAfterStep(msg.LineNumber, msg.Modifier);
            foreach (IncomingMessage m in _watchConditionsHit)
            {
              _frmDebug.ShowVariable(m);
            }
            _watchConditionsHit.Clear();
            return;
          case 'P':
            _frmDebug.AccumulateProfilerResults(msg.Value);
            return;
          case 'V':
            if (msg.Modifier == 'W')
            {
              // when in watch mode, ZV == single var returned when watch condition hit.
              // defer tracing until we hit a Z condition so that we don't go in and out of sync mode.
              _watchConditionsHit.Add(msg);
            }
            else
            {
              _frmDebug.ShowVariable(msg);
            }
            return;
          case 'I':
            _frmDebug.YieldFocusForInputStatement();
            return;
          case 'S':
            // Other S modifiers are ignored, as are tags not listed here.
            if (msg.Modifier == 'Q')
            {
              _frmDebug.CatchSQLError();
            }
            else
            {
              if (msg.Modifier == 'T')
              {
                _frmDebug.CatchSTOP();
              }
            }
            return;
        }
      }
    }

    void worker_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;
      FileStream fs = null;
      bool opened = false;
      bool shutdownMessageSent = false;
      // The file may not exist yet, so opening is retried every 100 ms. If SQR has already exited
      // in the meantime, the end is reported once, and the loop keeps waiting until Stop cancels
      // it.
      while (!opened && !worker.CancellationPending)
      {
        try
        {
          // ReadWrite sharing lets SQR keep writing while this reader holds the file open.
          fs = new FileStream(_commFileS2DName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 8192, FileOptions.Asynchronous | FileOptions.SequentialScan);
          opened = true;
        }
        catch
        {
          bool hasExited = false;
          try
          {
            hasExited = _SQRProcess.HasExited;
          }
          catch { }
          if (!shutdownMessageSent)
          {
            if (hasExited)
            {
              _worker.ReportProgress(100, null);
              shutdownMessageSent = true;
            }
          }
          Thread.Sleep(100);
        }
      }

      if (!worker.CancellationPending)
      {
        using (StreamReader sr = new StreamReader(fs))
        {
          String line;
          while (!worker.CancellationPending)
          {
            try
            {
              line = sr.ReadLine();
              // ReadLine returns null at the current end of the file, so a short sleep and a retry
              // keep picking up new lines as they are written.
              if (line == null || line.Length == 0)
              {
                Thread.Sleep(20);
              }
              else
              {
                unpackMessageAndReport(line);
              }
            }
            catch
            {
              // A read error, or a line too short for the fields its tag needs, lands here, and
              // that line is skipped after a pause.
              Thread.Sleep(100);
            }

            bool hasSQRExited = false;
            try
            {
              hasSQRExited = _SQRProcess.HasExited;
            }
            catch { }
            if (!shutdownMessageSent)
            {
              // Lines SQR wrote before it exited are all read first.
              if (hasSQRExited && sr.EndOfStream)
              {
                _worker.ReportProgress(100, null);
                shutdownMessageSent = true;
              }
            }
          }
        }
      }
      // Marks the run as cancelled, and runWorkerCompleted then disposes of the worker.
      e.Cancel = true;
    }

    private void unpackMessageAndReport(string s)
    {
      IncomingMessage m = new IncomingMessage(s);

      bool report = true;
      // A G-modified variable or an array cell may arrive in pieces. The pieces are appended in
      // arrival order, and only the piece with sequence 1 is reported, carrying the whole value.
      // Example: "AB" with sequence 2 followed by "CD" with sequence 1 reports one message valued
      // "ABCD".
      if ((m.Tag == 'V' && m.Modifier == 'G') || 
          m.Tag == 'A')
      {
        _fullVariableValue += m.Value;
        if(m.VarSpec.Sequence == 1)
        {
          m.Value = _fullVariableValue;
          _fullVariableValue = "";
        }
        else
        {
          report = false;
        }
      }
      if (report == true)
      {
        _worker.ReportProgress(0, m);
      }
    }
  }

}
