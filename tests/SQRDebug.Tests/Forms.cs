using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SQRDebug.Tests
{
    /// <summary>
    /// What the tests share to drive the windows: private fields, the message loop, the SQR
    /// runtime stand-in and a build of a program as the debug run does it.
    /// </summary>
    static class Forms
    {
        public const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Any).GetValue(o);
        }

        /// <summary>Calls a private method, such as an event handler.</summary>
        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>Writes a program file into the folder, with line feeds only.</summary>
        public static string WriteFile(string dir, string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text.Replace("\r\n", "\n"));
            return path;
        }

        /// <summary>Keeps the named registry settings, for Restore to put them back.</summary>
        public static Dictionary<string, object> Keep(params string[] names)
        {
            Dictionary<string, object> kept = new Dictionary<string, object>();
            foreach (string name in names)
                kept[name] = typeof(RegistrySettings).GetProperty(name).GetValue(null);
            return kept;
        }

        public static void Restore(Dictionary<string, object> kept)
        {
            foreach (KeyValuePair<string, object> setting in kept)
                typeof(RegistrySettings).GetProperty(setting.Key).SetValue(null, setting.Value);
        }

        public static void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition())
                    return true;
                Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>
        /// The folder into which the build puts the SQR runtime stand-in (stubs/sqr/bin).
        /// </summary>
        public static string StandInFolder()
        {
            for (DirectoryInfo d = new DirectoryInfo(Path.GetDirectoryName(typeof(Forms).Assembly.Location)); d != null; d = d.Parent)
            {
                string folder = Path.Combine(d.FullName, "stubs", "sqr", "bin");
                if (File.Exists(Path.Combine(folder, "SQRW.EXE")))
                    return folder;
            }
            throw new InvalidOperationException("The SQR stand-in has not been built (stubs/sqr/bin).");
        }

        /// <summary>
        /// The Configuration Panel, shown and set to debug the program through the stand-in, with
        /// its report and log (run.log) in the folder.
        /// </summary>
        public static frmMain DebugPanel(string program, string dir, string include)
        {
            frmMain main = new frmMain();
            main.Show();
            main.txtProgram_Text = program;
            main.txtInclude1_Text = include;
            main.txtSQRFolder_Text = StandInFolder();
            main.txtZIF_Text = Path.Combine(StandInFolder(), "sqr.ini");
            main.txtLisFolder_Text = dir;
            main.txtLogFile_Text = Path.Combine(dir, "run.log");
            main.SetDatabaseType("No Database Login");
            main.radRunDebug.Checked = true;
            return main;
        }

        /// <summary>
        /// Builds the panel's program as the debug run does, without a session.
        /// </summary>
        public static TargetProgram Build(frmMain main, string dir)
        {
            ParameterCollection parms = new ParameterCollection();
            parms.Load(main.txtParms_Text, dir);
            SQRRuntimeEnvironment runtime = new SQRRuntimeEnvironment(main, null, parms);
            SourceStatistics stats = new SourceStatistics();
            stats.Init(main.txtProgram_Text, main.txtIncludes_Text, main.txtFlags_Text, main.txtParms_Text, parms);
            TargetProgram target = new TargetProgram(runtime, stats, main.cboDatabaseType_SelectedItem.ToString());
            Assert.True(target.Build());
            return target;
        }
    }
}
