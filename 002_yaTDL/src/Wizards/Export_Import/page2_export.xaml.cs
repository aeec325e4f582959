/*
 * Lets the user pick a target path and, on Export, saves all projects to it through a
 * TextualFileaccess, then closes the wizard. Loaded sets the wizard's button captions and
 * visibility, and Export is enabled only while canWrite accepts the path. That check is repeated
 * on every text change and after the save dialog returns a file. The wizard property must be set
 * before Loaded, any button click or any text change, since each of them goes through it.
 */
using System.Windows;
using System.Windows.Controls;
using WPFAeroWizard.Interfaces;
using yaTDL.Classes;
using System.Windows.Forms;
using System.IO;

namespace yaTDL.Wizards.Export_Import {
    /// <summary>
    /// Interaction logic for Page2_Export.xaml
    /// </summary>
    public partial class Page2_Export : System.Windows.Controls.Page, IWizardPage {

        private Fileaccess fileaccess = new TextualFileaccess();
        /// <summary>
        /// The dialog is created once and reused, so it keeps its state between clicks;
        /// AddExtension with DefaultExt turns a typed "tasks" into "tasks.txt".
        /// </summary>
        private SaveFileDialog dialog = new SaveFileDialog() {
            AddExtension = true,
            DefaultExt = ".txt",
            Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*"
        };

        public Page2_Export() {
            InitializeComponent();
        }

        #region IWizardPage Members

        private IWizard _wizard;
        public IWizard wizard {
            get {
                return _wizard;
            }
            set {
                _wizard = value;
            }
        }// </property>

        /// <summary>
        /// Export relies on Next having been enabled only for a path that passed canWrite.
        /// </summary>
        public void Button_Next_Click() {
            fileaccess.SaveProjects(FileName);
            wizard.CloseWizard();
        }// </method>

        public void Button_Cancel_Click() {
            wizard.CloseWizard();
        }// </method>

        public void Loaded() {
            // The enabled state comes from the current text, so a path already in the box starts
            // with Export enabled.
            wizard.button_next_IsEnabled = canWrite(FileName);
            wizard.button_cancel_IsEnabled = true;
            wizard.button_next_IsVisible = true;
            wizard.button_cancel_IsVisible = true;
            wizard.button_next_Text = "Export";
            wizard.button_cancel_Text = "Cancel";
        }// </method>

        #endregion

        public string FileName {
            // Reads and writes the text box directly, so setting FileName raises TextChanged as
            // typing does.
            get { return TextBox_FilePath.Text; }
            set { TextBox_FilePath.Text = value; }
        }

        /// <summary>
        /// A file can be written where the path isn't empty and its folder exists.
        /// </summary>
        private static bool canWrite(string fileName) {
            try {
                // The file itself need not exist, only its folder: GetFullPath resolves a relative
                // name against the current directory first, and a bare root such as "C:\" has no
                // directory name, so Directory.Exists gets null and returns false.
                return fileName != "" && Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            }
            catch (System.Exception) {
                // The path has characters or a form that no file can have.
                return false;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            // A cancelled dialog keeps the typed path.
            if (dialog.ShowDialog() != DialogResult.OK) { return; }
            FileName = dialog.FileName;
            wizard.button_next_IsEnabled = canWrite(FileName);
        }

        private void TextBox_FilePath_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            // Runs on every keystroke, so Export follows the path as it is typed.
            wizard.button_next_IsEnabled = canWrite(FileName);
        }
    }
}
