/*
 * Shows one Task as a compact row of labels that expands into edit fields, and writes edits back
 * to the Task. The control listens to the task's TaskPropertyChanged and to the static
 * ApplicationEvents.DateChanged. Both call displayTask, which redraws the labels, colours and edit
 * fields from the task. startEditing and endEditing switch between the compact and edit views,
 * either through the Storyboard resources or by changing visibility and height directly. Saving
 * assigns the edited values to the task, so the refresh comes through the task's own events.
 * Dispose or the finalizer removes both subscriptions.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using yaTDL.Classes;
using yaTDL.Pages;

namespace yaTDL.Controls {
    /// <summary>
    /// Interaction logic for TaskControl.xaml
    /// </summary>
    public partial class TaskControl : UserControl, IDisposable {

        private string projectId;
        private Brush defaultBackground;
        private Storyboard Animation_Expand {
            get { return (Storyboard)Resources["Animation_Expand"]; }
        }// </property>
        private Storyboard Animation_Collapse {
            get { return (Storyboard)Resources["Animation_Collapse"]; }
        }// </property>
        // Workaround as animations can't be disabled without removing the Storyboards...
        private bool enableAnimations = false;

        /// <summary>
        /// Gets the ID of the Task behind this particular TaskControl
        /// </summary>
        public string ID {
            get { return task.ID; }
            private set { }
        }// </property>
        Task task = new Task();

        /// <summary>
        /// Creates a new instance of TaskControl.
        /// </summary>
        /// <param name="task">The Task object the Control represents.</param>
        /// <param name="projectId">The Project the Task belongs to.</param>
        /// <param name="parentPage">The parent page.</param>
        public TaskControl(Task task, string projectId, Page_Tasks parentPage) {
            InitializeComponent();
            this.task = task;
            this.projectId = projectId;
            this.task.TaskPropertyChanged += new System.EventHandler<TaskPropertyChangedEventArgs>(task_TaskPropertyChanged);
            ApplicationEvents.DateChanged += new EventHandler(ApplicationEvents_DateChanged);
            // endEditing runs while enableAnimations still holds its default false. The first
            // collapse is therefore instant, hiding the edit fields and subtracting the details
            // height, whatever the setting read afterwards.
            endEditing();
            displayTask();
            this.enableAnimations = Properties.UISettings.Default.TaskControl_EnableAnimations;
        }

        /// <summary>
        /// (Re)loads everything in the control that is derived from Task.
        /// </summary>
        private void ApplicationEvents_DateChanged(object sender, EventArgs e) {
            displayTask();
        }

        void task_TaskPropertyChanged(object sender, TaskPropertyChangedEventArgs e) {
            displayTask();
        }

        /// <summary>
        /// (Re)loads everything in the control that is derived from Task.
        /// </summary>
        private void displayTask() {

            #region set up text and drop lists
            label_content.Content = task.Content;
            textbox_content.Text = task.Content;
            label_priority.Content = task.Priority.ToString();
            // Priorities 1 to 4 map to combo box indices 0 to 3. The getter never returns a value
            // outside that range.
            combobox_priority.SelectedIndex = task.Priority - 1;
            // Priority colours: 1 is red, 2 is blue, 3 is green, and 4 has no background.
            if(task.Priority == 4) {
                label_priority.Background = Brushes.Transparent;
            }
            if(task.Priority == 3) {
                label_priority.Background = (LinearGradientBrush)this.Resources["taskControl_Brush_green"];
            }
            if(task.Priority == 2) {
                label_priority.Background = (LinearGradientBrush)this.Resources["taskControl_Brush_blue"];
            }
            if(task.Priority == 1) {
                label_priority.Background = (LinearGradientBrush)this.Resources["taskControl_Brush_red"];
            }
            checkbox_completed.IsChecked = task.InHistory;
            string dueDateString = task.DueDate_String;
            label_dueDate.Content = dueDateString;
            // An empty string means the task has no due date. The label is hidden and the date
            // picker keeps whatever it showed before.
            if (dueDateString == "") {
                label_dueDate.Visibility = Visibility.Hidden;
                label_dueDate.Background = Brushes.Transparent;
                label_dueDate.BorderBrush = Brushes.Transparent;
            } else {
                label_dueDate.Visibility = Visibility.Visible;
                label_dueDate.BorderBrush = (Brush)Resources["label_BorderBrush"];
                if (dueDateString == "Today") {
                    label_dueDate.Background = (LinearGradientBrush)this.Resources["taskControl_Brush_green"];
                }
                if (dueDateString == "Tomorrow") {
                    label_dueDate.Background = (LinearGradientBrush)this.Resources["taskControl_Brush_blue"];
                }
                // Compares dates only. Today gives 0 and stays green, yesterday and earlier give a
                // negative value and turn red, and anything after tomorrow turns yellow. Tomorrow
                // is excluded here so it stays blue.
                int dateDifference = DateTime.Compare(task.DueDate.Date, DateTime.Now.Date);
                if (dateDifference < 0) { // DueDate < Today
                    label_dueDate.Background = (LinearGradientBrush)this.Resources["taskControl_Brush_red"];
                }
                if (dateDifference > 0 && dueDateString != "Tomorrow") { // DueDate > Tomorrow
                    label_dueDate.Background = (LinearGradientBrush)this.Resources["taskControl_Brush_yellow"];
                }
                datePicker1.SelectedDate = task.DueDate;
            }
            // Copied before the completed-task branch below, so the picker keeps its coloured
            // background even when the label backgrounds are cleared.
            datePicker1.Background = label_dueDate.Background;
            #endregion

            // Completed tasks are shown in italics with no colour, overriding the priority and
            // due-date backgrounds set above.
            if (task.InHistory) {
                label_content.FontStyle = FontStyles.Italic;
                label_dueDate.FontStyle = FontStyles.Italic;
                label_priority.FontStyle = FontStyles.Italic;
                label_dueDate.Background = Brushes.Transparent;
                label_priority.Background = Brushes.Transparent;
            } else {
                label_content.FontStyle = FontStyles.Normal;
                label_dueDate.FontStyle = FontStyles.Normal;
                label_priority.FontStyle = FontStyles.Normal;
            }
        }

        private void button_saveTask_Click(object sender, RoutedEventArgs e) {
            // Each assignment below that changes a value raises TaskPropertyChanged, which redraws
            // the control. One save may therefore redraw several times, and an unchanged task
            // causes no redraw.
            endEditing();
            task.Content = textbox_content.Text;
            // A nullable DateTime with no value prints as an empty string. A cleared picker is
            // therefore skipped and the previous due date stays.
            if (datePicker1.SelectedDate.ToString() != "") {
                task.DueDate = datePicker1.SelectedDate.Value;
            }
            task.InHistory = checkbox_completed.IsChecked.Value;
            // An unselected combo box reports -1, which becomes priority 4. Otherwise index 0
            // becomes priority 1.
            if (combobox_priority.SelectedIndex == -1) {
                task.Priority = 4;
            } else {
                task.Priority = combobox_priority.SelectedIndex + 1;
            }
        }

        private void button_cancelEditing_Click(object sender, RoutedEventArgs e) {
            endEditing();
            // Redrawing from the task resets the text box, combo box, checkbox and picker, which
            // discards unsaved edits.
            displayTask();
        }

        void deleteTask(object sender, RoutedEventArgs e) {
            string messageBoxText = "Do you really want to delete this Task?\nThis cannot be undone.";
            MessageBoxResult result = Classes.Dialogs.ShowMessageBox(
                messageBoxText, "Delete Task",
                MessageBoxButton.YesNo, MessageBoxImage.Question);
            // The task is removed from the store only after a Yes answer.
            if (result == MessageBoxResult.Yes) {
                TaskStore.RemoveTask(projectId, task.ID);
            }
        }

        public void startEditing(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            if (enableAnimations) {
                Animation_Expand.Begin();
            } else {
                textbox_content.Visibility = Visibility.Visible;
                detailsGrid.Visibility = Visibility.Visible;
                // Nothing checks whether the control is already expanded, so every call adds the
                // details height again. endEditing subtracts the same amount.
                this.Height += detailsGrid.Height;
                label_content.Visibility = Visibility.Hidden;
                label_dueDate.Visibility = Visibility.Hidden;
                label_priority.Visibility = Visibility.Hidden;
            }
            textbox_content.Focus();
        }

        private void endEditing() {
            if (enableAnimations) {
                Animation_Collapse.Begin();
            } else {
                textbox_content.Visibility = Visibility.Hidden;
                detailsGrid.Visibility = Visibility.Hidden;
                this.Height -= detailsGrid.Height;
                label_content.Visibility = Visibility.Visible;
                label_dueDate.Visibility = Visibility.Visible;
                label_priority.Visibility = Visibility.Visible;
            }
        }

        private void checkbox_completed_Click(object sender, RoutedEventArgs e) {
            // Marks the task done or undone at once, without the Save button. The resulting change
            // event redraws the row.
            task.InHistory = checkbox_completed.IsChecked.Value;
        }

        private void UserControl_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            // The current background is kept so that MouseLeave can restore it after the hover
            // highlight.
            defaultBackground = this.Background;
            this.Background = (LinearGradientBrush)this.Resources["background_lightblue"];
        }

        private void UserControl_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            this.Background = defaultBackground;
        }

        #region IDisposable Member

        /// <summary>
        /// Cleans up stuff (unassigns from the static event and the task's event)
        /// </summary>
        public void Dispose() {
            cleanUp();
            // Cleanup has already run, so the finalizer, which would only repeat it, is skipped.
            GC.SuppressFinalize(this);
        }

        private void cleanUp() {
            // A new delegate for the same method and target compares equal to the subscribed one,
            // so this removal works. Without it, the static event keeps a reference to the
            // control.
            ApplicationEvents.DateChanged -= new EventHandler(ApplicationEvents_DateChanged);
            task.TaskPropertyChanged -= new System.EventHandler<TaskPropertyChangedEventArgs>(task_TaskPropertyChanged);
        }

        ~TaskControl() {
            cleanUp();
        }

        #endregion
    }
}
