/*
 * Checks that TaskStore raises TaskAdded and TaskDeleted with the task and its project ID, and
 * forwards property changes of the tasks it holds as TaskPropertiesUpdated, with the changed task
 * as sender. The store's events are static, so each test unsubscribes in a finally block;
 * otherwise its handlers would keep collecting from later tests.
 */
using System;
using System.Collections.Generic;
using Xunit;
using yaTDL.Classes;

namespace yaTDL.Tests {
    public class TaskStoreTests {
        [Fact]
        public void AddedTaskRaisesTaskAdded_HeldTasksPassOnTheirChanges() {
            // This task is in the project before AddProject, so the test also checks that tasks
            // arriving inside a project are watched, not only tasks added one at a time.
            Task imported = new Task();
            Project project = new Project();
            project.Tasks.Add(imported);
            TaskStore.AddProject(project);
            Task added = new Task();
            List<TaskEventArgs> addedEvents = new List<TaskEventArgs>();
            List<object> updated = new List<object>();
            EventHandler<TaskEventArgs> onAdded = (sender, e) => addedEvents.Add(e);
            EventHandler<TaskPropertyChangedEventArgs> onUpdated = (sender, e) => updated.Add(sender);
            TaskStore.TaskAdded += onAdded;
            TaskStore.TaskPropertiesUpdated += onUpdated;
            try {
                // AddTask finds the project by its ID, adds the task to its list and raises
                // TaskAdded once.
                TaskStore.AddTask(project.ID, added);
                imported.Content = "from a file";
                added.Priority = 1;
            }
            finally {
                TaskStore.TaskAdded -= onAdded;
                TaskStore.TaskPropertiesUpdated -= onUpdated;
            }

            TaskEventArgs addedEvent = Assert.Single(addedEvents);
            Assert.Same(added, addedEvent.Task);
            Assert.Equal(project.ID, addedEvent.ProjectId);
            Assert.Contains(added, project.Tasks);
            // Both changes arrive in the order they were made, and each is sent by the changed
            // task itself.
            Assert.Equal(new object[] { imported, added }, updated);
        }

        [Fact]
        public void RemoveTaskRemovesItRaisesTaskDeleted_AndItsChangesAreNoLongerPassedOn() {
            Project project = new Project();
            TaskStore.AddProject(project);
            Task task = new Task();
            TaskStore.AddTask(project.ID, task);
            List<TaskEventArgs> deleted = new List<TaskEventArgs>();
            List<string> updated = new List<string>();
            EventHandler<TaskEventArgs> onDeleted = (sender, e) => deleted.Add(e);
            EventHandler<TaskPropertyChangedEventArgs> onUpdated = (sender, e) => updated.Add(e.PropertyName);
            TaskStore.TaskDeleted += onDeleted;
            TaskStore.TaskPropertiesUpdated += onUpdated;
            try {
                // This change happens while the store still holds the task, so it is forwarded.
                task.Content = "before";
                TaskStore.RemoveTask(project.ID, task.ID);
                // After removal the task is no longer watched; the single "Content" in the
                // assertion below shows this change was dropped.
                task.Content = "after";
            }
            finally {
                TaskStore.TaskDeleted -= onDeleted;
                TaskStore.TaskPropertiesUpdated -= onUpdated;
            }

            Assert.Empty(project.Tasks);
            Assert.Same(task, Assert.Single(deleted).Task);
            Assert.Equal(project.ID, deleted[0].ProjectId);
            Assert.Equal(new[] { "Content" }, updated);
        }
    }// </class>
}// </ns>
