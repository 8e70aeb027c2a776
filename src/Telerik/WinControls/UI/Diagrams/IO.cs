/*
 * Wraps the Windows Forms open and save dialogs in small classes whose ShowDialog returns a bool.
 * Each wrapper creates one dialog and reuses it, so Filter and FileName persist between calls.
 * OpenFile acts on the file chosen in the last dialog.
 */
using System.IO;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Diagrams
{
    using System.IO;
    using System.Windows.Forms;

    public class OpenFileDialog
    {
        private System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();

        /// <summary>
        /// True for OK or Yes; Cancel, closing the dialog or any other result gives false.
        /// </summary>
        public bool ShowDialog()
        {
            var result = ofd.ShowDialog();
            return result == DialogResult.OK || result == DialogResult.Yes;
        }

        public string Filter
        {
            set
            {
                ofd.Filter = value;
            }
            get
            {
                return ofd.Filter;
            }
        }

        public string FileName
        {
            get { return ofd.FileName; }
            set { ofd.FileName = value; }
        }

        /// <summary>
        /// Reads the chosen name without its folder, while the setter assigns the full FileName.
        /// </summary>
        public string SafeFileName
        {
            get { return ofd.SafeFileName; }
            set { ofd.FileName = value; }
        }

        public Stream OpenFile()
        {
            return ofd.OpenFile();
        }
    }

    public class SaveFileDialog
    {
        private System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();

        public bool ShowDialog()
        {
            var result = sfd.ShowDialog();
            return result == DialogResult.OK || result == DialogResult.Yes;
        }

        public string Filter
        {
            set
            {
                sfd.Filter = value;
            }
            get
            {
                return sfd.Filter;
            }
        }

        /// <summary>
        /// Both directions map to FileName, so this getter returns the full path, unlike the open
        /// wrapper's.
        /// </summary>
        public string SafeFileName
        {
            get { return sfd.FileName; }
            set { sfd.FileName = value; }
        }

        /// <summary>
        /// Windows Forms creates the chosen file for writing, replacing any existing content.
        /// </summary>
        public Stream OpenFile()
        {
            return sfd.OpenFile();
        }
    }
}
