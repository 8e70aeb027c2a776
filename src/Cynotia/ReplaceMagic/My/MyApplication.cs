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
            // SPLASH
        }
    }
}
