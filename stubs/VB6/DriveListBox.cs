// Stand-in for the VB6 compatibility DriveListBox (Microsoft.VisualBasic.Compatibility.VB6): a
// drop-down of this machine's drives.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    public class DriveListBox : ComboBox
    {
        public DriveListBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (var drive in DriveInfo.GetDrives()) Items.Add(drive.Name);
            if (Items.Count > 0) SelectedIndex = 0;
        }

        // Setting takes the drive of the given path; a drive this machine lacks throws.
        public string Drive
        {
            get { return SelectedItem as string ?? string.Empty; }
            set
            {
                string root = Path.GetPathRoot(CompatPath.Full(value));
                int index = FindStringExact(root);
                if (index < 0) throw new IOException("Device unavailable: " + value);
                SelectedIndex = index;
            }
        }
    }
}
