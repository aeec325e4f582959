using System.Windows;
using System.Windows.Controls;
using yaTDL.Properties;

namespace yaTDL.Pages {
    /// <summary>
    /// Shows the settings and stores them on Save.
    /// </summary>
    public partial class Page_Settings : Page {
        Interfaces.IHostWindow hostWindow = System.Windows.Application.Current.MainWindow as Interfaces.IHostWindow;

        public Page_Settings() {
            InitializeComponent();
            checkBox_EnableBackups.IsChecked = Settings.Default.EnableBackups;
            textBox_BackupDirectory.Text = Settings.Default.BackupDirectory;
            textBox_BackupsToKeep_Count.Text = Settings.Default.BackupsToKeep_Count.ToString();
            checkBox_Application_EnableAeroGlass.IsChecked = UISettings.Default.Application_EnableAeroGlass;
            checkBox_Window1_EnableAnimations.IsChecked = UISettings.Default.Window1_EnableAnimations;
            checkBox_TaskControl_EnableAnimations.IsChecked = UISettings.Default.TaskControl_EnableAnimations;
        }

        /// <summary>
        /// Stores the settings and returns to the Tasks. A backup count that is not a whole
        /// number above zero is not stored.
        /// </summary>
        private void button_Save_Click(object sender, RoutedEventArgs e) {
            Settings.Default.EnableBackups = checkBox_EnableBackups.IsChecked.Value;
            Settings.Default.BackupDirectory = textBox_BackupDirectory.Text;
            int backupsToKeep_Count;
            if (int.TryParse(textBox_BackupsToKeep_Count.Text, out backupsToKeep_Count) && backupsToKeep_Count > 0) {
                Settings.Default.BackupsToKeep_Count = backupsToKeep_Count;
            }
            Settings.Default.Save();

            // Window1 follows this setting, so the glass changes as it is set.
            UISettings.Default.Application_EnableAeroGlass = checkBox_Application_EnableAeroGlass.IsChecked.Value;
            UISettings.Default.Window1_EnableAnimations = checkBox_Window1_EnableAnimations.IsChecked.Value;
            UISettings.Default.TaskControl_EnableAnimations = checkBox_TaskControl_EnableAnimations.IsChecked.Value;
            UISettings.Default.Save();

            hostWindow.ReturnToTasks();
        }

        private void button_Cancel_Click(object sender, RoutedEventArgs e) {
            hostWindow.ReturnToTasks();
        }
    }// </class>
}// </ns>
