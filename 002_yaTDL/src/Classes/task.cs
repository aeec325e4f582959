/*
 * Holds one to-do item and reports each change to its content, completion flag, due date, priority
 * or ID through TaskPropertyChanged. Every setter compares the new value with the stored one and
 * raises the event only when they differ. The task subscribes to its own event so that it can
 * stamp LastEdited with the current time. It also forwards the inherited ID notification as a
 * change named "ID". DueDate_String turns the due date into the text shown to the user.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using yaTDL.Classes;

namespace yaTDL.Classes {
    /// <summary>
    /// Represents a ToDo Task
    /// </summary>
    [Serializable]
    public class Task : ObjectWithId {

        public event EventHandler<TaskPropertyChangedEventArgs> TaskPropertyChanged;

        public Task()
            : base("l_t_") {
            // Set before the handlers are attached. The field starts at 0, so this counts as a
            // change, but with no subscriber yet nothing is raised and LastEdited stays unset.
            Priority = 4;
            this.IdChanged += new EventHandler(Task_IdChanged);
            this.TaskPropertyChanged += new EventHandler<TaskPropertyChangedEventArgs>(Task_TaskPropertyChanged);
        }

        #region Content, Priority, Etc. Properties


        private string _content;
        /// <summary>
        /// Gets or sets the Content (Short description) of the Task.
        /// </summary>
        public string Content {
            get { return _content; }
            set {
                bool wasChanged = false;
                if (value != _content) {
                    wasChanged = true;
                }
                _content = value;
                if (wasChanged) {
                    OnTaskPropertyChanged("Content");
                }
            }
        }

        private bool _inHistory = false;
        public bool InHistory {
            get { return _inHistory; }
            set {
                bool wasChanged = false;
                if (value != _inHistory) {
                    wasChanged = true;
                }
                _inHistory = value;
                if (wasChanged) {
                    OnTaskPropertyChanged("InHistory");
                }
            }
        }

        private DateTime _dueDate;
        /// <summary>
        /// Gets or sets the date when the Task has to be done.
        /// </summary>
        public DateTime DueDate {
            get { return _dueDate; }
            set {
                bool wasChanged = false;
                if (value != _dueDate) {
                    wasChanged = true;
                }
                _dueDate = value;
                if (wasChanged) {
                    OnTaskPropertyChanged("DueDate");
                }
            }
        }

        private int _priority;
        /// <summary>
        /// Gets or sets the priority of this task (between 1 and 4).
        /// </summary>
        public int Priority {
            // Any stored value outside 1 to 4 reads as 4. For example, after setting 7 the getter
            // returns 4 while the field keeps 7, so setting 4 later still counts as a change.
            get { if (_priority != 1 && _priority != 2 && _priority != 3 && _priority != 4) { return 4; } else { return _priority; } }
            set {
                bool wasChanged = false;
                if (value != _priority) {
                    wasChanged = true;
                }
                _priority = value;
                if (wasChanged) {
                    OnTaskPropertyChanged("Priority");
                }
            }
        }

        #endregion
        
        private DateTime lastEdited;
        public DateTime LastEdited {
            get { return this.lastEdited; }
            set { this.lastEdited = value; }
        }

        /// <summary>
        /// Converts DueDate to a human-readable representation. "Today" and "Tomorrow" are used when appropiate.
        /// </summary>
        public string DueDate_String {
            get {
                if (DueDate.Date == DateTime.Now.Date) {
                    return "Today";
                }
                // The checks run in this order: Today, Tomorrow, Yesterday, unset, and finally the
                // short date in the current culture.
                if (DueDate.Date == DateTime.Now.Date.AddDays(1.0d)) {
                    return "Tomorrow";
                }
                if (DueDate.Date == DateTime.Now.Date.AddDays(-1.0d)) {
                    return "Yesterday";
                }
                // The string names 1 January of year 1, the value an unassigned DateTime holds, so
                // a task without a due date yields an empty string.
                if (DueDate.Date == DateTime.Parse("01.01.0001").Date) {
                    return "";
                }
                return DueDate.ToShortDateString();
            }
            private set { }
        }

        #region EventHandlers
        void OnTaskPropertyChanged(string propertyName) {
            if (TaskPropertyChanged != null) {
                TaskPropertyChanged(this, new TaskPropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs on every raised change, including ID changes, so LastEdited records the time of the
        /// last modification.
        /// </summary>
        void Task_TaskPropertyChanged(object sender, TaskPropertyChangedEventArgs e) {
            LastEdited = DateTime.Now;
        }

        void Task_IdChanged(object sender, EventArgs e) {
            OnTaskPropertyChanged("ID");
        }
        #endregion
    }// </class>
}// </ns>
