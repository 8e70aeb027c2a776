/*
 * Gives the SharePoint connection dialog its runtime behavior: loading puts the product name and
 * version in the title bar, and Cancel hides the form.
 */
using System;
using System.Windows.Forms;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmAddSharePointTenant
    {
        public FrmAddSharePointTenant()
        {
            Load += FrmAddSharePointTenant_Load;
            InitializeComponent();
        }

        private void FrmAddSharePointTenant_Load(object sender, EventArgs e)
        {
            Text = "SharePoint Connection - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hiding rather than disposing keeps the form instance usable.
            this.Hide();
        }
    }
}
