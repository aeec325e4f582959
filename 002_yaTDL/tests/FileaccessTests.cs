/*
 * Tests TextualFileaccess: a save-and-open round trip, and backups that are pruned, placed in a
 * default folder, or skipped when disabled. Each test gets a fresh temporary folder, created by
 * the constructor and deleted by Dispose, since xUnit builds a new instance for every test. The
 * tests change the static TaskStore, Settings.Default and the current culture, so they depend on
 * the assembly-wide setting in TaskTests that runs tests one at a time.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using yaTDL.Classes;
using yaTDL.Properties;

namespace yaTDL.Tests {
    public class FileaccessTests : IDisposable {
        private readonly string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public FileaccessTests() {
            Directory.CreateDirectory(directory);
        }

        public void Dispose() {
            Directory.Delete(directory, true);
        }

        [Fact]
        public void SavedProjectsOpenAgainFieldByField() {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Clearing the store first lets Assert.Single see only this project.
            TaskStore.Projects.Clear();
            // The name holds a tab and a backslash, and the content holds a newline, so the round
            // trip has to carry characters that a line-based text form could split on.
            Project project = new Project() { Name = "Home\tand \\ garden" };
            project.Tasks.Add(new Task() { Content = "first line\nsecond line", Priority = 2, DueDate = new DateTime(2027, 3, 1, 9, 30, 0), InHistory = true });
            project.Tasks.Add(new Task() { Content = "no due date" });
            TaskStore.AddProject(project);
            string fileName = Path.Combine(directory, "tasks.txt");
            try {
                // Saving under de-DE and opening under en-US would fail if dates or numbers were
                // written in the culture's format, for example 01.03.2027 read back as 3/1/2027.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                new TextualFileaccess().SaveProjects(fileName);
                // Emptying the store between save and open ensures the opened project comes only
                // from the file.
                TaskStore.Projects.Clear();
                CultureInfo.CurrentCulture = new CultureInfo("en-US");
                new TextualFileaccess().OpenProjects(fileName);
            }
            finally {
                // Restores the culture even when saving or opening throws.
                CultureInfo.CurrentCulture = culture;
            }

            Project opened = Assert.Single(TaskStore.Projects);
            Assert.Equal(project.ID, opened.ID);
            Assert.Equal(project.Name, opened.Name);
            Assert.Equal(project.Tasks.Count, opened.Tasks.Count);
            for (int i = 0; i < project.Tasks.Count; i++) {
                Task saved = project.Tasks[i];
                Task read = opened.Tasks[i];
                Assert.Equal(saved.ID, read.ID);
                Assert.Equal(saved.Content, read.Content);
                Assert.Equal(saved.Priority, read.Priority);
                Assert.Equal(saved.DueDate, read.DueDate);
                Assert.Equal(saved.InHistory, read.InHistory);
                Assert.Equal(saved.LastEdited, read.LastEdited);
            }
            // The task saved with no due date reads back undated, shown as an empty string.
            Assert.Equal("", opened.Tasks[1].DueDate_String);
        }

        [Fact]
        public void OnlyTheNewestBackupsToKeep_CountStay() {
            string fileName = Path.Combine(directory, "tasks.txt");
            string backupDirectory = Path.Combine(directory, "saved");
            File.WriteAllText(fileName, "");
            Settings.Default.EnableBackups = true;
            Settings.Default.BackupDirectory = backupDirectory;
            // With a limit of two, the third backup must remove the oldest one.
            Settings.Default.BackupsToKeep_Count = 2;

            new TextualFileaccess().CreateBackup(fileName);
            // Captures the first backup's path so it can be shown missing at the end.
            string oldest = Directory.GetFiles(backupDirectory).Single();
            for (int i = 0; i < 2; i++) {
                // The pause gives each backup a later time than the one before it.
                Thread.Sleep(50);
                new TextualFileaccess().CreateBackup(fileName);
            }

            string[] kept = Directory.GetFiles(backupDirectory);
            Assert.Equal(2, kept.Length);
            Assert.DoesNotContain(oldest, kept);
        }

        [Fact]
        public void BackupGoesBesideTheDataFile_AndNoneIsMadeWithBackupsOff() {
            string fileName = Path.Combine(directory, "tasks.txt");
            File.WriteAllText(fileName, "");
            // An empty backup folder setting puts backups in a "Backups" folder beside the data
            // file.
            Settings.Default.BackupDirectory = "";
            Settings.Default.BackupsToKeep_Count = 10;

            Settings.Default.EnableBackups = false;
            new TextualFileaccess().CreateBackup(fileName);
            // With backups off, not even the Backups folder is created.
            Assert.Equal(new[] { fileName }, Directory.GetFileSystemEntries(directory));

            Settings.Default.EnableBackups = true;
            new TextualFileaccess().CreateBackup(fileName);
            Assert.Single(Directory.GetFiles(Path.Combine(directory, "Backups")));
        }
    }// </class>
}// </ns>
