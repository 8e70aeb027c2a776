/*
 * Dispatches to one example by the first argument and returns that example's exit code; an empty
 * or unknown name prints the usage line and returns 2.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Examples
{
    /// <summary>Runs one example: the first argument names the part, the rest go to it.</summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms controls need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            string part = args.Length > 0 ? args[0] : string.Empty;
            // The example sees only what follows its name: "chart png out.png" passes {"png",
            // "out.png"}.
            string[] rest = args.Skip(1).ToArray();
            switch (part)
            {
                case "dock":
                    return DockExample.Run(rest);
                case "datafilter":
                    return DataFilterExample.Run(rest);
                case "barcode":
                    return BarcodeExample.Run(rest);
                case "diagram":
                    return DiagramExample.Run(rest);
                case "pdf":
                    return PdfExample.Run(rest);
                case "chart":
                    return ChartExample.Run(rest);
                default:
                    Console.Error.WriteLine("usage: Examples.exe <part> [arguments]; parts: dock, datafilter, barcode, diagram, pdf, chart");
                    return 2;
            }
        }
    }
}
