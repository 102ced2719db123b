using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SQRDebug
{
    static class Program
    {
        /// <summary>
        /// Checks the licence, fades the splash in, asks for a key when the evaluation has
        /// expired, and opens the Configuration Panel only when the licence is valid.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Global.CurrentDirectory = Directory.GetCurrentDirectory();
            License.ValidateLicense();

            frmSplash splash = new frmSplash();
            splash.Show();
            using (Graphics g = splash.CreateGraphics())
            {
                Global.DPIX = g.DpiX;
                Global.DPIY = g.DpiY;
            }
            DateTime end = DateTime.Now.AddSeconds(Global.SPLASH_TIME);
            while (DateTime.Now < end)
            {
                splash.Opacity = Math.Min(1.0, splash.Opacity + 0.05);
                Application.DoEvents();
                Thread.Sleep(25);
            }
            splash.Close();
            splash.Dispose();

            if (!License.IsValid)
            {
                License.FormLicenseRequest();
                if (!License.IsValid)
                {
                    return;
                }
            }

            Application.Run(new frmMain());
        }
    }
}
