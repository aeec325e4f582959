using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using yaTDL.Properties;

namespace yaTDL.Classes {
    /// <summary>
    /// Base class for reading and writing TaskStore's Projects from and to files.
    /// </summary>
    public abstract class Fileaccess {
        /// <summary>
        /// Adds every Project of the file, with its Tasks, to TaskStore.
        /// </summary>
        public abstract void OpenProjects(string fileName);

        /// <summary>
        /// Writes all of TaskStore's Projects to the file.
        /// </summary>
        public abstract void SaveProjects(string fileName);

        /// <summary>
        /// If backups are enabled, copies the file into the backup directory (BackupDirectory, or
        /// "Backups" beside the file if that is empty) and deletes its oldest backups beyond
        /// BackupsToKeep_Count.
        /// </summary>
        public void CreateBackup(string fileName) {
            if (!Settings.Default.EnableBackups) {
                return;
            }
            string backupDirectory = Settings.Default.BackupDirectory;
            if (String.IsNullOrEmpty(backupDirectory)) {
                backupDirectory = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), "Backups");
            }
            Directory.CreateDirectory(backupDirectory);

            string name = Path.GetFileNameWithoutExtension(fileName);
            string extension = Path.GetExtension(fileName);
            string timeStamp = DateTime.Now.ToString("yyyyMMdd_HHmmssfff", CultureInfo.InvariantCulture);
            // Written anew rather than copied, since a copy may keep the original's times and the
            // backups are told apart by their creation time.
            File.WriteAllBytes(Path.Combine(backupDirectory, name + "_" + timeStamp + extension), File.ReadAllBytes(fileName));

            // Newest first, so everything from index BackupsToKeep_Count on is the oldest.
            List<string> backups = new List<string>(Directory.GetFiles(backupDirectory, name + "_*" + extension));
            backups.Sort(new Comparer.Files_CreationTime());
            for (int i = Settings.Default.BackupsToKeep_Count; i < backups.Count; i++) {
                File.Delete(backups[i]);
            }
        }
    }// </class>
}// </ns>
