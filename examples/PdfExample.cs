using System;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Examples
{
    /// <summary>Shows the PDF file given on the command line in the PDF viewer.</summary>
    internal static class PdfExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 1 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: Examples.exe pdf <file.pdf>");
                return 2;
            }

            var viewer = new RadPdfViewer { Dock = DockStyle.Fill };
            var form = new Form { Text = Path.GetFileName(args[0]), Width = 900, Height = 1000 };
            form.Controls.Add(viewer);
            viewer.DocumentLoaded += (sender, e) => form.Text = Path.GetFileName(args[0]) + " - " + viewer.Document.Pages.Count + " pages";
            form.Shown += (sender, e) => viewer.LoadDocument(args[0]);
            Application.Run(form);
            return 0;
        }
    }
}
