using System;
using System.Windows.Forms;

namespace Cynotia.ReplaceMagic.My
{
    /// <summary>
    /// The start that the VB application framework generated: the splash while the program starts up,
    /// then the main window.
    /// </summary>
    internal static class MyApplication
    {
        [STAThread]
        internal static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start());
        }

        /// <summary>Shows the splash while MMain starts up, then gives the main window to run.</summary>
        internal static Form Start()
        {
            var splash = new frmSplashNew();
            splash.Show();
            Application.DoEvents();
            MMain.Initialize();
            var main = MyProject.Forms.frmMain;
            main.Shown += (s, e) => splash.Close();
            return main;
        }
    }
}
