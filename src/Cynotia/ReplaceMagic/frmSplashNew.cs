using Alphaleonis.Win32.Filesystem;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace Cynotia.ReplaceMagic
{

    public partial class frmSplashNew
    {

        public frmSplashNew()
        {
            Load += frmSplashNew_Load;
            InitializeComponent();
        }

        /// <summary>
        /// Runs only when the form is first shown, so the labels created by InitializeComponent in
        /// the constructor already exist.
        /// </summary>
        private void frmSplashNew_Load(System.Object sender, EventArgs e)
        {
            // Set up the dialog text at runtime according to the application's assembly information.  

            if ((My.MyProject.Application.Info.Title ?? "") != (""))
            {
                // If the application title is set, use that.
                ApplicationTitle.Text = My.MyProject.Application.Info.Title;
            }
            else
            {
                // If the AssemblyTitle is missing, use the assembly name.
                ApplicationTitle.Text = Path.GetFileNameWithoutExtension(My.MyProject.Application.Info.AssemblyName);
            }

            // The designer text "Version {0}.{1:0}.{2:0}" is the format template and is replaced
            // here. A version of 2.3.41 shows "Version 2.3.41".
            Version.Text = string.Format(Version.Text, My.MyProject.Application.Info.Version.Major, My.MyProject.Application.Info.Version.Minor, My.MyProject.Application.Info.Version.Build);

            Copyright.Text = My.MyProject.Application.Info.Copyright;
        }
    }
}
