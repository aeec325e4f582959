using WPFAeroWizard.Interfaces;

namespace WPFAeroWizard
{
    /// <summary>
    /// The placeholder page the wizard holds until the frame shows its first real page; it does
    /// nothing.
    /// </summary>
    internal class blankPage : IWizardPage
    {
        private IWizard _wizard;
        public IWizard wizard
        {
            get { return _wizard; }
            set { _wizard = value; }
        }

        public void Button_Next_Click()
        {
        }

        public void Button_Cancel_Click()
        {
        }

        public void Loaded()
        {
        }
    }
}
