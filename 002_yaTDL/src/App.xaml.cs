using System;
using System.IO;
using System.Windows;
using yaTDL.Classes;

namespace yaTDL {
    /// <summary>
    /// Loads the user's Projects at start-up and saves them at exit.
    /// </summary>
    public partial class App : Application {
        /// <summary>
        /// The file that keeps the Projects between runs.
        /// </summary>
        private static readonly string dataFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "yaTDL", "tasks.txt");
        private Fileaccess fileaccess = new TextualFileaccess();

        private void Application_Startup(object sender, StartupEventArgs e) {
            if (File.Exists(dataFile)) {
                fileaccess.OpenProjects(dataFile);
            }
            new Window1().Show();
        }

        private void Application_Exit(object sender, ExitEventArgs e) {
            Directory.CreateDirectory(Path.GetDirectoryName(dataFile));
            fileaccess.SaveProjects(dataFile);
            fileaccess.CreateBackup(dataFile);
            ApplicationEvents.Dispose();
        }
    }// </class>
}// </ns>
