/*
 * Checks the Task and file comparers by sorting small fixed lists and comparing the resulting
 * order of contents or file names. Each sort rearranges the list in place, so a later sort starts
 * from the order the previous one left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using yaTDL.Classes;
using yaTDL.Comparer;

namespace yaTDL.Tests {
    public class ComparerTests {
        private static Task newTask(string content, int priority, DateTime dueDate, DateTime lastEdited) {
            Task task = new Task() { Content = content, Priority = priority, DueDate = dueDate };
            // LastEdited is set after the initializer because setting Content, Priority and
            // DueDate stamps it with the current time.
            task.LastEdited = lastEdited;
            return task;
        }

        private static string[] sorted(List<Task> tasks, IComparer<Task> comparer) {
            tasks.Sort(comparer);
            return tasks.Select(t => t.Content).ToArray();
        }

        [Fact]
        public void TasksSortByDueDateWithUndatedLast_ByPriority_AndByLastEditedNewestFirst() {
            DateTime today = DateTime.Today;
            List<Task> tasks = new List<Task>() {
                newTask("a", 3, default(DateTime), today.AddHours(2)),
                newTask("b", 1, today.AddDays(2), today),
                newTask("c", 4, today.AddDays(1), today.AddHours(1)),
                newTask("d", 2, default(DateTime), today.AddHours(3))
            };
            // The two undated tasks compare equal, so their order after sorting is not fixed and
            // only the first two places are checked: c (due in one day) before b (due in two
            // days).
            Assert.Equal(0, new Task_DueDate().Compare(tasks[0], tasks[3]));
            Assert.Equal(new[] { "c", "b" }, sorted(tasks, new Task_DueDate()).Take(2));
            // Ascending priority: b=1, d=2, a=3, c=4.
            Assert.Equal(new[] { "b", "d", "a", "c" }, sorted(tasks, new Task_Priority()));
            // Newest edit first: d +3h, a +2h, c +1h, b +0h.
            Assert.Equal(new[] { "d", "a", "c", "b" }, sorted(tasks, new Task_LastEdited()));
        }

        [Fact]
        public void FilesSortNewestFirst() {
            string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(directory);
            string older = Path.Combine(directory, "older.txt");
            string newer = Path.Combine(directory, "newer.txt");
            File.WriteAllText(older, "");
            // The pause gives the second file a strictly later creation time than the first.
            Thread.Sleep(50);
            File.WriteAllText(newer, "");
            // The missing file has no creation time of its own and is expected to sort last.
            List<string> files = new List<string>() { Path.Combine(directory, "missing.txt"), older, newer };

            files.Sort(new Files_CreationTime());

            Assert.Equal(new[] { "newer.txt", "older.txt", "missing.txt" }, files.Select(Path.GetFileName));
            Directory.Delete(directory, true);
        }
    }// </class>
}// </ns>
