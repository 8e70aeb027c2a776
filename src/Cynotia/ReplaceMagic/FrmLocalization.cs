/*
 * Pressing the button loads a string from a resource set in this assembly and shows it in the
 * label; the designer half builds both controls and attaches the click handler.
 */
using System;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmLocalization : RadForm
    {
        public FrmLocalization()
        {
            InitializeComponent();
        }
        private void RadButton1_Click(object sender, EventArgs e)
        {
            int num = 0;
            var rm = new System.Resources.ResourceManager("WindowsApplication1.WinFormStrings", GetType().Assembly);
            // With num at 0, (0 + 1) & 1 is 1, so the else branch sets the label to strMessage2.
            if (((num + 1) & 1) == 0)
            {
                RadLabel1.Text = rm.GetString("strMessage1");
            }
            else
            {
                RadLabel1.Text = rm.GetString("strMessage2");
            }
        }
    }
}
