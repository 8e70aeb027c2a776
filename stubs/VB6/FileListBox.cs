// Stand-in for the VB6 compatibility FileListBox (Microsoft.VisualBasic.Compatibility.VB6): lists
// the files of Path that match Pattern (patterns separated by ';').
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    public class FileListBox : ListBox
    {
        private string path = string.Empty;
        private string pattern = "*.*";

        public string Path
        {
            get { return path; }
            set
            {
                // An empty path empties the list; a folder that does not exist throws.
                string full = value.Length == 0 ? string.Empty : CompatPath.Full(value);
                if (full.Length > 0 && !Directory.Exists(full)) throw new DirectoryNotFoundException("Path not found: " + value);
                path = full;
                Refill();
            }
        }

        public string Pattern
        {
            get { return pattern; }
            set { pattern = value; Refill(); }
        }

        public string FileName
        {
            get { return SelectedItem as string ?? string.Empty; }
            set { SelectedIndex = FindStringExact(value); }
        }

        private void Refill()
        {
            BeginUpdate();
            Items.Clear();
            if (path.Length > 0)
            {
                var names = pattern.Split(';').SelectMany(p => Directory.GetFiles(path, p.Trim()))
                    .Select(f => System.IO.Path.GetFileName(f)).Distinct().OrderBy(n => n, StringComparer.OrdinalIgnoreCase);
                foreach (var name in names) Items.Add(name);
            }
            EndUpdate();
        }
    }
}
