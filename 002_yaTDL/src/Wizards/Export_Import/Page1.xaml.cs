/*
 * First page of an export/import wizard. The export and import radio buttons each build a new
 * second page, and Next hands the page built last to the host wizard. The host must set the wizard
 * property before Loaded or either button handler runs, because each of them dereferences it.
 */
using System.Windows.Controls;
using WPFAeroWizard.Interfaces;

namespace yaTDL.Wizards.Export_Import
{
    /// <summary>
    /// Interaction logic for Page1.xaml
    /// </summary>
    public partial class Page1 : Page, IWizardPage
    {
        /// <summary>
        /// Stays null until one of the radio button handlers runs. Each Checked or Click event
        /// replaces it with a new page instance.
        /// </summary>
        private IWizardPage nextPage;
        public Page1()
        {
            InitializeComponent();
        }

        private void RadioButton_Export_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            nextPage = new Page2_Export();
        }

        private void RadioButton_Export_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            nextPage = new Page2_Export();
        }

        private void RadioButton_Import_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            nextPage = new Page2_Import();
        }

        private void RadioButton_Import_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            nextPage = new Page2_Import();
        }
        #region WPFAeroWizard
        public void Button_Next_Click()
        {
            wizard.LoadPage(nextPage);
        }

        private IWizard _wizard;
        public IWizard wizard
        {
            get { return _wizard; }
            set { _wizard = value; }
        }
        public void Button_Cancel_Click()
        {
            wizard.CloseWizard();
        }
        /// <summary>
        /// Puts both wizard buttons into a visible, enabled state with default captions whenever
        /// this page is shown.
        /// </summary>
        public void Loaded()
        {
            wizard.button_next_IsEnabled = true;
            wizard.button_cancel_IsEnabled = true;
            wizard.button_next_IsVisible = true;
            wizard.button_cancel_IsVisible = true;
            wizard.button_next_Text = "Next";
            wizard.button_cancel_Text = "Cancel";
        }
        #endregion
    }
}
