using System;
using System.Collections.ObjectModel;
using yaTDL.Pages;

namespace yaTDL.Classes {
    /// <summary>
    /// Holds all Projects and their Tasks, and tells about added, deleted and changed Tasks.
    /// </summary>
    public static class TaskStore {
        /// <summary>
        /// Occurs when a Task is added to a Project.
        /// </summary>
        public static event EventHandler<TaskEventArgs> TaskAdded;

        /// <summary>
        /// Occurs when a Task is removed from its Project.
        /// </summary>
        public static event EventHandler<TaskEventArgs> TaskDeleted;

        /// <summary>
        /// Occurs when a property of a held Task changes; the sender is the Task.
        /// </summary>
        public static event EventHandler<TaskPropertyChangedEventArgs> TaskPropertiesUpdated;

        private static Page_Tasks _pageTasks;
        /// <summary>
        /// Gets or sets the page that shows the Tasks.
        /// </summary>
        public static Page_Tasks PageTasks {
            get { return _pageTasks; }
            set { _pageTasks = value; }
        }// </property>

        private static ObservableCollection<Project> _projects = new ObservableCollection<Project>();
        /// <summary>
        /// Gets all Projects.
        /// </summary>
        public static ObservableCollection<Project> Projects {
            get { return _projects; }
        }// </property>

        /// <summary>
        /// Gets the first Project with the given ID, or null.
        /// </summary>
        public static Project GetProject(string projectId) {
            foreach (Project project in _projects) {
                if (project.ID == projectId) {
                    return project;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds a Project together with the Tasks it already holds.
        /// </summary>
        public static void AddProject(Project project) {
            foreach (Task task in project.Tasks) {
                task.TaskPropertyChanged += new EventHandler<TaskPropertyChangedEventArgs>(task_TaskPropertyChanged);
            }
            _projects.Add(project);
        }

        /// <summary>
        /// Adds a Task to the Project with the given ID and raises TaskAdded.
        /// </summary>
        public static void AddTask(string projectId, Task task) {
            GetProject(projectId).Tasks.Add(task);
            task.TaskPropertyChanged += new EventHandler<TaskPropertyChangedEventArgs>(task_TaskPropertyChanged);
            if (TaskAdded != null) {
                TaskAdded(null, new TaskEventArgs(task, projectId));
            }
        }

        /// <summary>
        /// Removes a Task from the Project with the given ID and raises TaskDeleted.
        /// </summary>
        public static void RemoveTask(string projectId, string taskId) {
            Project project = GetProject(projectId);
            Task task = project.Tasks.Find(t => t.ID == taskId);
            if (task == null) {
                return;
            }
            project.Tasks.Remove(task);
            task.TaskPropertyChanged -= new EventHandler<TaskPropertyChangedEventArgs>(task_TaskPropertyChanged);
            if (TaskDeleted != null) {
                TaskDeleted(null, new TaskEventArgs(task, projectId));
            }
        }

        private static void task_TaskPropertyChanged(object sender, TaskPropertyChangedEventArgs e) {
            if (TaskPropertiesUpdated != null) {
                TaskPropertiesUpdated(sender, e);
            }
        }
    }// </class>
}// </ns>
