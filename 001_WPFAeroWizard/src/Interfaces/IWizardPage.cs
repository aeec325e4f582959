/*
 * A page gets its host and handles Next, Cancel and loading.
 */
namespace WPFAeroWizard.Interfaces
{
    public interface IWizardPage
    {
        IWizard wizard
        {
            get;
            set;
        }

		void Button_Next_Click();

		void Button_Cancel_Click();

        void Loaded();
    }
}
