namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// The job wizard's files hold only its designer code and no constructor; this one builds its
    /// controls so the wizard opens and steps through its pages (its pages have no handlers in the files).
    /// </summary>
    public partial class FrmJobWizard
    {
        public FrmJobWizard()
        {
            InitializeComponent();
        }
    }
}
