using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using yaTDL.Classes;
using yaTDL.Controls;

namespace yaTDL.Pages {
    /// <summary>
    /// Lists the Projects and shows the Tasks of the selected one: the open ones, then the
    /// completed ones below the HistoryControl.
    /// </summary>
    public partial class Page_Tasks : Page {
        /// <summary>
        /// How many completed Tasks Show more adds and Show less takes away.
        /// </summary>
        private const int historyStep = 5;

        Interfaces.IHostWindow hostWindow = System.Windows.Application.Current.MainWindow as Interfaces.IHostWindow;

        /// <summary>
        /// Occurs when another Project is selected.
        /// </summary>
        public event EventHandler SelectedProjectChanged;

        public Page_Tasks() {
            InitializeComponent();
            listBox_projects.ItemsSource = TaskStore.Projects;
            historyControl.Button_ShowMore.Click += new RoutedEventHandler(Button_ShowMore_Click);
            historyControl.Button_ShowLess.Click += new RoutedEventHandler(Button_ShowLess_Click);
            historyControl.ContextMenuItem_DeleteHistory.Click += new RoutedEventHandler(ContextMenuItem_DeleteHistory_Click);
            TaskStore.TaskAdded += new EventHandler<TaskEventArgs>(TaskStore_TaskAdded);
            TaskStore.TaskDeleted += new EventHandler<TaskEventArgs>(TaskStore_TaskDeleted);
            TaskStore.TaskPropertiesUpdated += new EventHandler<TaskPropertyChangedEventArgs>(TaskStore_TaskPropertiesUpdated);
        }

        private Project selectedProject {
            get { return listBox_projects.SelectedItem as Project; }
        }// </property>

        /// <summary>
        /// Gets the number of all Tasks of the selected Project.
        /// </summary>
        public int SelectedProject_TaskCount_All {
            get { return selectedProject == null ? 0 : selectedProject.Tasks.Count; }
        }// </property>

        /// <summary>
        /// Gets the number of uncompleted Tasks of the selected Project.
        /// </summary>
        public int SelectedProject_TaskCount_Uncompleted {
            get { return selectedProject == null ? 0 : selectedProject.Tasks.Count(t => !t.InHistory); }
        }// </property>

        #region Commands
        /// <summary>
        /// Adds a new Task to the selected Project and opens its control for editing.
        /// </summary>
        public void NewTask(object sender, RoutedEventArgs e) {
            if (selectedProject == null) {
                return;
            }
            Task task = new Task();
            TaskStore.AddTask(selectedProject.ID, task);
            findTaskControl(task.ID).startEditing(this, null);
        }

        /// <summary>
        /// Asks for a name and adds a new Project of that name; an empty name or a cancel adds none.
        /// </summary>
        public void NewProject(object sender, RoutedEventArgs e) {
            string name = Microsoft.VisualBasic.Interaction.InputBox("Name of the new Project:", "New Project", "", -1, -1);
            if (name.Trim() == "") {
                return;
            }
            Project project = new Project();
            project.Name = name;
            TaskStore.AddProject(project);
            listBox_projects.SelectedItem = project;
        }

        /// <summary>
        /// Orders the open Tasks of the selected Project by the given comparer.
        /// </summary>
        public void SortTasks(IComparer<Task> comparer) {
            if (selectedProject == null) {
                return;
            }
            List<Task> tasks = selectedProject.Tasks.FindAll(t => !t.InHistory);
            tasks.Sort(comparer);
            clearPanel(stackPanel_tasks);
            foreach (Task task in tasks) {
                addTaskControl(task);
            }
        }
        #endregion

        #region Display
        private void listBox_projects_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            clearPanel(stackPanel_tasks);
            if (selectedProject != null) {
                foreach (Task task in selectedProject.Tasks) {
                    if (!task.InHistory) {
                        addTaskControl(task);
                    }
                }
            }
            updateHistory();
            hostWindow.ProjectSelected = selectedProject != null;
            if (SelectedProjectChanged != null) {
                SelectedProjectChanged(this, EventArgs.Empty);
            }
        }

        private void addTaskControl(Task task) {
            stackPanel_tasks.Children.Add(new TaskControl(task, selectedProject.ID, this));
        }

        private TaskControl findTaskControl(string taskId) {
            return stackPanel_tasks.Children.OfType<TaskControl>().FirstOrDefault(c => c.ID == taskId);
        }

        /// <summary>
        /// Removes the open Task's control, if shown, and disposes it.
        /// </summary>
        private void removeTaskControl(string taskId) {
            TaskControl control = findTaskControl(taskId);
            if (control != null) {
                stackPanel_tasks.Children.Remove(control);
                control.Dispose();
            }
        }

        /// <summary>
        /// Removes and disposes all TaskControls of the panel.
        /// </summary>
        private void clearPanel(StackPanel panel) {
            foreach (TaskControl control in panel.Children) {
                control.Dispose();
            }
            panel.Children.Clear();
        }

        /// <summary>
        /// Shows the selected Project's completed Tasks, last edited first, as many as the
        /// HistoryControl displays.
        /// </summary>
        private void updateHistory() {
            clearPanel(stackPanel_history);
            List<Task> completedTasks = new List<Task>();
            if (selectedProject != null) {
                completedTasks = selectedProject.Tasks.FindAll(t => t.InHistory);
            }
            completedTasks.Sort(new Comparer.Task_LastEdited());
            historyControl.CompletedItems_Available = completedTasks.Count;
            historyControl.CompletedItems_CurrentlyDisplayed = Math.Min(historyControl.CompletedItems_CurrentlyDisplayed, completedTasks.Count);
            for (int i = 0; i < historyControl.CompletedItems_CurrentlyDisplayed; i++) {
                stackPanel_history.Children.Add(new TaskControl(completedTasks[i], selectedProject.ID, this));
            }
        }
        #endregion

        #region EventHandlers
        private void TaskStore_TaskAdded(object sender, TaskEventArgs e) {
            if (selectedProject != null && selectedProject.ID == e.ProjectId) {
                if (e.Task.InHistory) {
                    updateHistory();
                } else {
                    addTaskControl(e.Task);
                }
            }
        }

        private void TaskStore_TaskDeleted(object sender, TaskEventArgs e) {
            if (selectedProject != null && selectedProject.ID == e.ProjectId) {
                removeTaskControl(e.Task.ID);
                updateHistory();
            }
        }

        /// <summary>
        /// Moves a Task whose completed state changed between the open Tasks and the history.
        /// </summary>
        private void TaskStore_TaskPropertiesUpdated(object sender, TaskPropertyChangedEventArgs e) {
            Task task = (Task)sender;
            if (e.PropertyName == "InHistory" && selectedProject != null && selectedProject.Tasks.Contains(task)) {
                removeTaskControl(task.ID);
                if (!task.InHistory) {
                    addTaskControl(task);
                }
                updateHistory();
            }
        }

        private void Button_ShowMore_Click(object sender, RoutedEventArgs e) {
            historyControl.CompletedItems_CurrentlyDisplayed += historyStep;
            updateHistory();
        }

        private void Button_ShowLess_Click(object sender, RoutedEventArgs e) {
            historyControl.CompletedItems_CurrentlyDisplayed = Math.Max(0, historyControl.CompletedItems_CurrentlyDisplayed - historyStep);
            updateHistory();
        }

        private void ContextMenuItem_DeleteHistory_Click(object sender, RoutedEventArgs e) {
            if (selectedProject == null) {
                return;
            }
            MessageBoxResult result = Dialogs.ShowMessageBox(
                "Do you really want to delete all completed Tasks of this Project?\nThis cannot be undone.", "Delete History",
                MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes) {
                foreach (Task task in selectedProject.Tasks.FindAll(t => t.InHistory)) {
                    TaskStore.RemoveTask(selectedProject.ID, task.ID);
                }
            }
        }
        #endregion
    }// </class>
}// </ns>
