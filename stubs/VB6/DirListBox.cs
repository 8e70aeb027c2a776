// Stand-in for the VB6 compatibility DirListBox (Microsoft.VisualBasic.Compatibility.VB6): lists the
// folders from the root down to Path, then Path's subfolders. As in VB6, Path is index -1, its
// parents -2, -3, ... and its subfolders 0, 1, ...; a double-click opens the folder clicked.
// Setting Path raises Change; SelectedIndexChanged (VB6's Click) comes only from the user's choice
// in the list, so setting Path from code leaves what the screen's handlers show.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    public class DirListBox : ListBox
    {
        private readonly List<string> ancestors = new List<string>();
        private readonly List<string> children = new List<string>();
        private string path;

        public DirListBox()
        {
            Path = Directory.GetCurrentDirectory();
        }

        public event EventHandler Change;

        public string Path
        {
            get { return path; }
            set
            {
                fromCode = true;
                try { Open(value); }
                finally { fromCode = false; }
            }
        }

        private bool fromCode;

        private void Open(string value)
        {
            string full = CompatPath.Full(value);
            if (!Directory.Exists(full)) throw new DirectoryNotFoundException("Path not found: " + value);
            path = full;
            ancestors.Clear();
            for (var dir = new DirectoryInfo(full); dir != null; dir = dir.Parent) ancestors.Insert(0, dir.FullName);
            children.Clear();
            try
            {
                children.AddRange(Directory.GetDirectories(full).OrderBy(d => d, StringComparer.OrdinalIgnoreCase));
            }
            catch (UnauthorizedAccessException) { }
            BeginUpdate();
            Items.Clear();
            for (int i = 0; i < ancestors.Count; i++)
                Items.Add(new string(' ', 2 * i) + (i == 0 ? ancestors[i] : System.IO.Path.GetFileName(ancestors[i])));
            foreach (var child in children)
                Items.Add(new string(' ', 2 * ancestors.Count) + System.IO.Path.GetFileName(child));
            EndUpdate();
            SelectedIndex = ancestors.Count - 1;
            Change?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!fromCode) base.OnSelectedIndexChanged(e);
        }

        public int DirListCount => children.Count;

        public int DirListIndex
        {
            get { return SelectedIndex < 0 ? -1 : SelectedIndex - ancestors.Count; }
            set { SelectedIndex = value + ancestors.Count; }
        }

        public string get_DirList(int index)
        {
            return index < 0 ? ancestors[ancestors.Count + index] : children[index];
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            if (SelectedIndex >= 0) Open(get_DirList(DirListIndex));
            base.OnDoubleClick(e);
        }
    }
}
