/*
 * Shows what the UTF8 encoder makes of a text, taken from the first argument or a default: each
 * entry's Key indexes a character of the text, and that character is listed beside the entry's
 * Value, one line per entry. The list is rebuilt on every edit.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI.Barcode.Symbology;

namespace Examples
{
    /// <summary>The UTF-8 character set of the barcode encoders: the bits each character of the text (argument or typed) is encoded with.</summary>
    internal static class BarcodeExample
    {
        public static int Run(string[] args)
        {
            var encoder = new UTF8();
            var text = new TextBox { Dock = DockStyle.Top, Text = args.Length > 0 ? args[0] : "Grüße €5" };
            var bits = new ListBox { Dock = DockStyle.Fill, Font = new System.Drawing.Font(FontFamily(), 10) };
            EventHandler encode = (s, e) =>
            {
                bits.Items.Clear();
                foreach (var pair in encoder.EncodeData(encoder.ValidateData(text.Text)))
                    bits.Items.Add(text.Text[pair.Key] + "  " + pair.Value);
            };
            text.TextChanged += encode;
            // Run once by hand so that the list, and the console lines printed below, exist for
            // the start text before the window opens.
            encode(null, EventArgs.Empty);
            foreach (var item in bits.Items) Console.WriteLine(item);
            var form = new Form { Text = "UTF-8 ECI", Width = 420, Height = 320 };
            form.Controls.Add(bits);
            form.Controls.Add(text);
            Application.Run(form);
            return 0;
        }

        private static string FontFamily() => System.Drawing.FontFamily.GenericMonospace.Name;
    }
}
