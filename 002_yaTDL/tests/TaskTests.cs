/*
 * Checks Task's change notification, its priority range, its due-date text and the uniqueness of
 * generated IDs. The assembly-level attribute runs every test class one at a time, because the
 * tests share the static TaskStore, Settings.Default and the current culture.
 */
using System;
using System.Collections.Generic;
using Xunit;
using yaTDL.Classes;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace yaTDL.Tests {
    public class TaskTests {
        [Fact]
        public void ChangingAPropertyRaisesOnceAndStampsLastEdited_TheSameValueRaisesNothing() {
            Task task = new Task();
            List<string> changed = new List<string>();
            task.TaskPropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            task.Content = "buy milk";
            Assert.Equal(new[] { "Content" }, changed);
            // The first real change stamps LastEdited with the current time, checked within a
            // five-second window.
            Assert.InRange(task.LastEdited, DateTime.Now.AddSeconds(-5), DateTime.Now);

            // Assigning the same content again raises nothing.
            task.Content = "buy milk";
            task.LastEdited = DateTime.MinValue;
            task.ID = "l_t_1";
            Assert.Equal(new[] { "Content", "ID" }, changed);
            // Writing LastEdited raises no event and does not leave DateTime.MinValue in place;
            // only the ID change adds a second entry.
            Assert.NotEqual(DateTime.MinValue, task.LastEdited);
        }

        [Fact]
        public void PriorityOutsideOneToFourReadsFour() {
            Task task = new Task();
            task.Priority = 2;
            Assert.Equal(2, task.Priority);
            task.Priority = 7;
            // 7 is outside 1 to 4 and reads back as 4.
            Assert.Equal(4, task.Priority);
        }

        [Fact]
        public void DueDate_StringNamesTheNearDays() {
            Task task = new Task();
            // A new task has no due date and shows an empty string.
            Assert.Equal("", task.DueDate_String);
            task.DueDate = DateTime.Now;
            Assert.Equal("Today", task.DueDate_String);
            task.DueDate = DateTime.Now.AddDays(1);
            Assert.Equal("Tomorrow", task.DueDate_String);
            task.DueDate = DateTime.Now.AddDays(-1);
            Assert.Equal("Yesterday", task.DueDate_String);
            task.DueDate = new DateTime(2030, 5, 17);
            // Dates beyond yesterday, today and tomorrow use ToShortDateString in the current
            // culture.
            Assert.Equal(new DateTime(2030, 5, 17).ToShortDateString(), task.DueDate_String);
        }

        [Fact]
        public void TasksCreatedInOneLoopGetDistinctIDs() {
            // Many of these are made within one clock tick.
            Task[] tasks = new Task[3000000];
            for (int i = 0; i < tasks.Length; i++) {
                tasks[i] = new Task();
            }
            HashSet<string> ids = new HashSet<string>();
            foreach (Task task in tasks) {
                // HashSet.Add returns false on a repeated ID, so the failure message names the ID
                // that occurs twice.
                Assert.True(ids.Add(task.ID), "Two tasks share the ID " + task.ID);
            }
        }
    }// </class>
}// </ns>
