// Part of the stand-in for the UI library: the pages of a wizard, in order.
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly RadWizard owner;

        internal WizardPageCollection(RadWizard owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            if (owner.SelectedPage == null) owner.SelectedPage = item;
            else owner.PerformLayout();
        }
    }
}
