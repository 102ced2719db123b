/*
 * Checks that an SQR installation can run a generated program. RunTest can first write a small
 * input file into the temporary work folder. It then writes an SQR program there, starts the
 * executable that frmMain locates with the chosen initialization file, and polls for up to 30
 * seconds until it exits. The exit code, and optionally a file SQR writes back, become an error
 * message or the stored LVarFormat setting. Set both write-only flags before calling RunTest,
 * which fills the optional labels and returns true when no step aborted.
 */
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SQRDebug;

namespace SQRDebug
{

	internal class SQRExecTest
	{
		
		/// <summary>
		/// Supplies GetExeName, ExeName, the binaries folder text and the initialization file text
		/// that RunTest reads.
		/// </summary>
		SQRDebug.frmMain _frmMain;
		
		/// <summary>
		/// When true, RunTest adds a read/write round trip through two temporary files and a probe
		/// of how a local variable is named.
		/// </summary>
		bool _testCommunicationFiles;
		
		/// <summary>
		/// Set through TestDatabaseConnectivity and consulted only when the command line is
		/// composed.
		/// </summary>
		bool _testDatabaseConnectivity;
		
		string _resultsMessage;
		/// <summary>
		/// Stays empty on success; otherwise holds the message of the step that set bAbort.
		/// </summary>
		string _errorMessage;
		
		#region " Ctor "
		public SQRExecTest(SQRDebug.frmMain frmMain)
		{
			
			_frmMain = frmMain;
		}
		
		#endregion
		#region " Property Code "
		
		public bool TestCommunicationFiles {
			set {
				_testCommunicationFiles = value;
			}
		}
		
		public bool TestDatabaseConnectivity {
			set {
				_testDatabaseConnectivity = value;
			}
		}
		#endregion
		#region " RunTest "
		/// <summary>
		/// Either label may be null, in which case nothing is displayed. Each step runs only while
		/// bAbort is false, so the first failure decides the error message.
		/// </summary>
		public bool RunTest(Label lblResults, Label lblErrors)
		{
			#region " Variables "
			 Process oProcess = new Process();
			 // Paths are built by plain concatenation, so TempWorkDir is expected to end with a
			 // directory separator.
			 string sTmpDir = Global.TempWorkDir;
			 string sFile1 = sTmpDir + "SQRDebug_Wizard_SQR_test_comm1.tmp";
			 string sFile2 = sTmpDir + "SQRDebug_Wizard_SQR_test_comm2.tmp";
			 string sFile3 = sTmpDir + "SQRDebug_Wizard_SQR_test_log.tmp";
			 string sFile4 = sTmpDir + "SQRDebug_Wizard_SQR_test_sqr.tmp";
			 string sCmdLine;
			 string sQuote = "\"";
			#endregion
			
			
			bool bAbort = false;
			
			int iCounter;
			
			bool bExited;
			string sMessage;
			FileInfo oFile2;
			
			System.IO.StreamReader oRead;
			string sText;
			
			// Setup
			bAbort = false;
			// Cleared so an error from a previous run is not shown again.
			_errorMessage = "";
			if ((lblResults != null)) {
				lblResults.Text = "Test running...";
				// Lets the label repaint before the blocking work below starts.
				Application.DoEvents();
			}
			if ((lblErrors != null)) {
				lblErrors.Text = "";
				Application.DoEvents();
			}
			
			// Create communication files if needed.
			if (_testCommunicationFiles) {
				try {
					using (System.IO.FileStream fs = new System.IO.FileStream(sFile1, System.IO.FileMode.Create)) {
						// Writes the bytes A, B, C, CR, LF, so the generated program should read
						// one record equal to 'ABC'.
						byte[] aBinary = new byte[5];
						
						aBinary[0] = Convert.ToByte('A');
						aBinary[1] = Convert.ToByte('B');
						aBinary[2] = Convert.ToByte('C');
						aBinary[3] = Convert.ToByte('\r');
						aBinary[4] = Convert.ToByte('\n');
						
						fs.Write(aBinary, 0, aBinary.Length);
						
						fs.Close();
					}
				} catch (Exception) {
					_errorMessage = @"Error:  Could not create a temporary file in folder """ + Global.TempWorkDir + @""". Check the security permissions on this folder.";
					
					bAbort = true;
				}
				
				// Registered even when creation failed and bAbort was set.
				TempFileCleaner.Add(sFile1);
			}
			
			// Get the SQR exe name.
			if (!bAbort && !_frmMain.GetExeName()) {
				// An executable that cannot be found aborts before any program file is written.
				_errorMessage = @"Error:  Could not find SQRW.EXE or SQR.EXE in folder """ + _frmMain.txtSQRFolder_Text + @""". Check this folder and make changes to the binaries folder setting if needed.";
				
				bAbort = true;
			}
			
			// Create the source file with the temporary name just created.
			if (!bAbort) {
				// The generated program sets #return-status, and this method reads those values
				// back as the process exit code. 100 means success, 101 to 103 are file errors,
				// and 201 or 202 report the variable format.
				using (StreamWriter oOut = new StreamWriter(sFile4)) {
					
					oOut.WriteLine("begin-program");
					oOut.WriteLine("  let #return-status = 100");
					if (_testCommunicationFiles) {
						// Status -1 on open gives 101. A record other than 'ABC' gives 102.
						oOut.WriteLine("  open '" + sFile1 + "' as 1 for-reading record=100:vary status=#status");
						oOut.WriteLine("  if #status = -1");
						oOut.WriteLine("    let #return-status = 101");
						oOut.WriteLine("  else");
						oOut.WriteLine("    read 1 into $x:100");
						
						oOut.WriteLine("    if $x <> 'ABC'");
						oOut.WriteLine("      let #return-status = 102");
						oOut.WriteLine("    end-if");
						
						oOut.WriteLine("    close 1");
						oOut.WriteLine("  end-if");
						
						// The 'ABC' written here is read back from sFile2 after SQR exits. An open
						// failure gives 103.
						oOut.WriteLine("  open '" + sFile2 + "' as 1 for-writing record=100:vary status=#status");
						oOut.WriteLine("  if #status = -1");
						oOut.WriteLine("    let #return-status = 103");
						oOut.WriteLine("  else");
						oOut.WriteLine("    write 1 from 'ABC'");
						oOut.WriteLine("    close 1");
						oOut.WriteLine("  end-if");
						
						// Runs only if no file check failed. It calls the local procedure lcl,
						// which assigns 'X' to $L, then checks which of two generated variable
						// names holds 'X'.
						oOut.WriteLine("  if #return-status = 100");
						oOut.WriteLine("    do lcl");
						oOut.WriteLine("    if $" + char.ConvertFromUtf32((2)) + "00001L = 'X'");
						oOut.WriteLine("      let #return-status = 201");
						oOut.WriteLine("    end-if");
						oOut.WriteLine("    if $" + char.ConvertFromUtf32((2)) + "000000000001L = 'X'");
						oOut.WriteLine("      let #return-status = 202");
						oOut.WriteLine("    end-if");
						oOut.WriteLine("  end-if");
					}
					
					oOut.WriteLine("end-program");
					
					// The procedure is emitted after end-program, and only when the communication
					// test calls it.
					if (_testCommunicationFiles) {
						oOut.WriteLine("begin-procedure lcl local");
						oOut.WriteLine("  let $L = 'X'");
						oOut.WriteLine("end-procedure");
					}
					oOut.Close();
				}
				
				// Compose the SQR command line.
				if (_testDatabaseConnectivity) {
					// Arguments are the quoted source path, "/", -XL, the quoted -O log path and
					// the quoted -ZIF with the trimmed initialization file text.
					sCmdLine = sQuote + sFile4 + sQuote + " / " + "-XL" + " " + sQuote + "-O" + sFile3 + sQuote + " " + sQuote + "-ZIF" + _frmMain.txtZIF_Text.Trim() + sQuote;
				} else {
					sCmdLine = sQuote + sFile4 + sQuote + " / " + "-XL" + " " + sQuote + "-O" + sFile3 + sQuote + " " + sQuote + "-ZIF" + _frmMain.txtZIF_Text.Trim() + sQuote;
				}
				
				// Start process.
				oProcess.StartInfo.FileName = _frmMain.ExeName;
				oProcess.StartInfo.Arguments = sCmdLine;
				try {
					// A start failure is caught and turned into an error message rather than
					// thrown.
					oProcess.Start();
				} catch (Exception) {
					_errorMessage = "Error:  The SQR process \"" + _frmMain.ExeName + "\" could not be started.";
					
					bAbort = true;
				}
				
				// All four paths are registered whether or not the process started.
				TempFileCleaner.Add(sFile4);
				TempFileCleaner.Add(sFile3);
				TempFileCleaner.Add(sFile1);
				TempFileCleaner.Add(sFile2);
			}
			
			// Wait for the process to exit (in case of a communication block).
			
			{
				if (!bAbort) {
					// Wait for the process to exit, at most 30 seconds.
					for (iCounter = 250; iCounter < 30000; iCounter += 250) {
						System.Threading.Thread.Sleep(250);
						bExited = false;
						try {
							// An exception from HasExited counts as not exited, and polling
							// continues.
							bExited = oProcess.HasExited;
						} catch {
						}
						if (bExited) {
							break;
						}
					}
					// True only when the loop ran out without seeing the process exit.
					if (iCounter >= 30000) {
						_errorMessage = "Error:  SQR did not start within " + 30 + " seconds. It should have started within a few seconds unless it is being run over a slow network connection. Please check the binaries folder setting and/or other settings to determine the cause of this delay.";
						
						bAbort = true;
					}
				}
				
				if (!bAbort) {
					// For example, exit code 202 stores "2" and 201 stores "1". Neither counts as
					// a failure.
					if ((oProcess.ExitCode == 201) || (oProcess.ExitCode == 202)) {
						RegistrySettings.LVarFormat = (oProcess.ExitCode - 200).ToString();
					} else if ((oProcess.ExitCode != 100) && (oProcess.ExitCode != 0)) {
						sMessage = "";
						switch (oProcess.ExitCode) {
							case 1:
								sMessage = "SQR reports \"Error exit\".";
								break;
							case 2:
								sMessage = "SQR reports \"Cannot process SQRERR.DAT\".";
								break;
							case 3:
								sMessage = "SQR reports \"Command-line flag in error\".";
								break;
							case 4:
								sMessage = "SQR reports \"Problem creating SQT file\".";
								break;
							case 5:
								sMessage = "SQR reports \"Program did not compile\".";
								break;
							case 6:
								sMessage = "SQR reports \"Problem with SQR/SQT file (open/read)\".";
								break;
							case 7:
								sMessage = "SQR reports \"Problem with LIS file (create/write)\".";
								break;
							case 8:
								sMessage = "SQR reports \"Problem with ERR file (create/write)\".";
								break;
							case 9:
								sMessage = "SQR reports \"Problem with LOG file (create/write)\".";
								break;
							case 10:
								sMessage = "SQR reports \"Problem with POSTSCRI.STR file (open/read)\".";
								break;
							case 11:
								sMessage = "SQR reports \"Cannot call SQR recursively\".";
								break;
							case 12:
								sMessage = "SQR reports \"Problem with Windows\".";
								break;
							case 13:
								sMessage = "SQR reports \"Internal error occurred\".";
								break;
							case 14:
								sMessage = "SQR reports \"Problem with SQRWIN.DLL\".";
								break;
							case 15:
								sMessage = "SQR reports \"Problem with ZCF file\".";
								break;
							// Codes 101 to 103 are the values the generated program sets for its
							// file checks.
							case 101:
								sMessage = "SQR could not open the temporary file created by the Wizard. Check your settings and run the test again.";
								break;
							case 102:
								sMessage = "SQR could read the temporary file created by the Wizard, but it could not interpret the contents correctly. This is a pure ASCII file. Please check the ENCODING settings in your initialization file (" + _frmMain.txtZIF_Text + ").";
								break;
							case 103:
								sMessage = "SQR could not create a temporary file: \"" + sFile2 + "\". Check the security permissions on this folder.";
								break;
							case -1073741510:
								//(-1,073,741,510)
								sMessage = "SQR may have reported an error condition in the communication box (the black popup box). Please make any corrections necessary and run the test again." + Constants.vbCrLf + Constants.vbCrLf + "It appears that you closed the SQR communication box using the \"X\" close button. After the next test, if you close the communication box using the Enter key instead of clicking the \"X\", the Wizard may be able to report the type of error.";
								break;
							default:
								sMessage = "SQR reports \"Error return code: " + oProcess.ExitCode + "\".";
								break;
						}
						// The chosen text is prefixed with "Error:" and aborts the test.
						_errorMessage = "Error:  " + sMessage;
						bAbort = true;
					}
				}
				
				try {
					// Disposed only after ExitCode has been read. Any exception here is ignored.
					oProcess.Dispose();
					oProcess = null;
				} catch {
				}
			}
			
			// A missing file, wrong contents or a read exception each set a distinct error
			// message.
			if (!bAbort && _testCommunicationFiles) {
				// Only the communication test creates sFile2.
				oFile2 = new FileInfo(sFile2);
				if (oFile2.Exists) {
					try {
						oRead = new System.IO.StreamReader(sFile2);
						try {
							// ReadLine returns null on an empty file. The Trim call then throws,
							// and the outer catch reports the file as unreadable.
							sText = oRead.ReadLine();
							if (sText.Trim() != "ABC") {
								_errorMessage = "Error:  SQR created a temporary file \"" + sFile2 + "\" as expected but the Wizard could not interpret the contents correctly. Please check the ENCODING settings in your initialization file (" + _frmMain.txtZIF_Text + ").";
								
								bAbort = true;
							}
							oRead.Close();
						} finally {
							oRead.Dispose();
						}
					} catch {
						_errorMessage = "Error:  SQR created temporary file \"" + sFile2 + "\", but it could not be read by the Wizard. Please check the security permissions on this folder.";
						
						bAbort = true;
					}
				} else {
					_errorMessage = "Error:  SQR could not create temporary file \"" + sFile2 + "\" or the file was created but it could not be opened by the Wizard. Please check the security permissions on this folder.";
					
					bAbort = true;
				}
			}
			
			// Cleanup.
			// Delete only the newly created file because if the folder is shared the other user's file would not be deleted
			if (!bAbort) {
				try {
					// Runs only after every check passed, so a failed run leaves sFile2 in place.
					File.Delete(sFile2);
				} catch {
					_errorMessage = "Error:  Could not delete a temporary file that was created by this test in folder \"" + Global.TempWorkDir + "\". Check the security permissions on this folder.";
					
					bAbort = true;
				}
			}
			
			// The summary depends only on bAbort, while the details go to lblErrors.
			_resultsMessage = (bAbort) ? "The test failed. Please check your settings and run the test again." : "Success. Click Next to continue.";
			if ((lblResults != null))
				lblResults.Text = _resultsMessage;
			if ((lblErrors != null))
				lblErrors.Text = _errorMessage;
			
			// True means every enabled check passed and sFile2 was deleted.
			return !bAbort;
		}
		#endregion
	}
}
