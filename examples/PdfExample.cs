using System;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Examples
{
    /// <summary>Shows the PDF file given on the command line in the PDF viewer, or the viewer's message when it can't read the file.</summary>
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
            // A file the viewer can't read is reported through DataError (before DocumentLoaded): its message is shown and kept in the title.
            string error = null;
            viewer.DataError += (sender, e) =>
            {
                error = e.Exception.Message;
                MessageBox.Show(form, error, Path.GetFileName(args[0]), MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            viewer.DocumentLoaded += (sender, e) => form.Text = Path.GetFileName(args[0]) + " - " + (error ?? viewer.Document.Pages.Count + " pages");
            form.Shown += (sender, e) => viewer.LoadDocument(args[0]);
            Application.Run(form);
            return 0;
        }
    }
}
