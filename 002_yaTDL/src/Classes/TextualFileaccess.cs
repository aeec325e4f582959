using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace yaTDL.Classes {
    /// <summary>
    /// Reads and writes Projects as a plain, culture-independent text file: one line per
    /// Project ("Project", ID, Name) followed by one line per Task ("Task", ID, Content,
    /// Priority, DueDate, InHistory, LastEdited), the fields separated by tabs.
    /// </summary>
    public class TextualFileaccess : Fileaccess {

        /// <summary>
        /// Adds every Project of the file, with its Tasks, to TaskStore.
        /// </summary>
        public override void OpenProjects(string fileName) {
            List<Project> projects = new List<Project>();
            foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8)) {
                string[] fields = line.Split('\t');
                if (fields[0] == "Project") {
                    Project project = new Project();
                    project.ID = unescape(fields[1]);
                    project.Name = unescape(fields[2]);
                    projects.Add(project);
                }
                if (fields[0] == "Task") {
                    Task task = new Task();
                    task.ID = unescape(fields[1]);
                    task.Content = unescape(fields[2]);
                    task.Priority = Int32.Parse(fields[3], CultureInfo.InvariantCulture);
                    task.DueDate = parseDate(fields[4]);
                    task.InHistory = Boolean.Parse(fields[5]);
                    // Set last, as setting the other properties stamps it.
                    task.LastEdited = parseDate(fields[6]);
                    projects[projects.Count - 1].Tasks.Add(task);
                }
            }
            // Added only once the whole file is read, so a broken file adds nothing.
            foreach (Project project in projects) {
                TaskStore.AddProject(project);
            }
        }

        /// <summary>
        /// Writes all of TaskStore's Projects to the file.
        /// </summary>
        public override void SaveProjects(string fileName) {
            List<string> lines = new List<string>();
            foreach (Project project in TaskStore.Projects) {
                lines.Add(String.Join("\t", new string[] { "Project", escape(project.ID), escape(project.Name) }));
                foreach (Task task in project.Tasks) {
                    lines.Add(String.Join("\t", new string[] {
                        "Task", escape(task.ID), escape(task.Content),
                        task.Priority.ToString(CultureInfo.InvariantCulture),
                        task.DueDate.ToString("o", CultureInfo.InvariantCulture),
                        task.InHistory.ToString(),
                        task.LastEdited.ToString("o", CultureInfo.InvariantCulture) }));
                }
            }
            File.WriteAllLines(fileName, lines.ToArray(), Encoding.UTF8);
        }

        private static DateTime parseDate(string text) {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        /// <summary>
        /// Escapes backslashes, tabs and line breaks, so that a text stays within its field.
        /// </summary>
        private static string escape(string text) {
            return (text ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Undoes escape: each of \\, \t, \r and \n becomes the character it stands for.
        /// </summary>
        private static string unescape(string text) {
            return Regex.Replace(text, @"\\([\\trn])", m => "\\\t\r\n"["\\trn".IndexOf(m.Groups[1].Value[0])].ToString());
        }
    }// </class>
}// </ns>
