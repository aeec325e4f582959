/*
 * Wizard page that lets the user pick a text file and imports projects from it. The Next button,
 * labelled Import, is enabled only while the path in the text box names an existing file. This is
 * rechecked when the page loads, after browsing, and on every edit of the text. Next passes the
 * path to a TextualFileaccess and closes the wizard, while Cancel just closes it.
 */
using System.Windows;
using System.Windows.Controls;
using WPFAeroWizard.Interfaces;
using yaTDL.Classes;
using System.Windows.Forms;
using System.IO;

namespace yaTDL.Wizards.Export_Import {
    /// <summary>
    /// Interaction logic for Page2_Import.xaml
    /// </summary>
    public partial class Page2_Import : System.Windows.Controls.Page, IWizardPage {

        private Fileaccess fileaccess = new TextualFileaccess();
        private OpenFileDialog dialog = new OpenFileDialog() {
            AddExtension = true,
            DefaultExt = ".txt",
            Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*"
        };

        public Page2_Import() {
            InitializeComponent();
        }

        #region IWizardPage Members

        /// <summary>
        /// The hosting wizard must assign this before Loaded, Button_Click or a text change runs,
        /// since all of them use it.
        /// </summary>
        private IWizard _wizard;
        public IWizard wizard {
            get {
                return _wizard;
            }
            set {
                _wizard = value;
            }
        }// </property>

        public void Button_Next_Click() {
            fileaccess.OpenProjects(FileName);
            wizard.CloseWizard();
        }// </method>

        public void Button_Cancel_Click() {
            wizard.CloseWizard();
        }// </method>

        public void Loaded() {
            wizard.button_next_IsEnabled = File.Exists(FileName);
            wizard.button_cancel_IsEnabled = true;
            wizard.button_next_IsVisible = true;
            wizard.button_cancel_IsVisible = true;
            wizard.button_next_Text = "Import";
            wizard.button_cancel_Text = "Cancel";
        }// </method>

        #endregion

        public string FileName {
            // The text box is the only place the path is stored, so a typed path and a browsed one
            // are handled alike.
            get { return TextBox_FilePath.Text; }
            set { TextBox_FilePath.Text = value; }
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            // A cancelled dialog keeps the typed path.
            if (dialog.ShowDialog() != DialogResult.OK) { return; }
            FileName = dialog.FileName;
            wizard.button_next_IsEnabled = File.Exists(FileName);
        }

        private void TextBox_FilePath_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            wizard.button_next_IsEnabled = File.Exists(FileName);
        }
    }
}
