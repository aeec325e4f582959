using System;

namespace yaTDL.Classes {
    /// <summary>
    /// Provides data for the TaskAdded and TaskDeleted events of TaskStore.
    /// </summary>
    public class TaskEventArgs : EventArgs {
        private Task _task;
        /// <summary>
        /// Gets the Task that was added or deleted.
        /// </summary>
        public Task Task {
            get { return _task; }
        }// </property>

        private string _projectId;
        /// <summary>
        /// Gets the ID of the Project the Task belongs (or belonged) to.
        /// </summary>
        public string ProjectId {
            get { return _projectId; }
        }// </property>

        /// <summary>
        /// Creates a new instance of TaskEventArgs.
        /// </summary>
        /// <param name="task">The Task that was added or deleted.</param>
        /// <param name="projectId">The ID of the Task's Project.</param>
        public TaskEventArgs(Task task, string projectId) {
            _task = task;
            _projectId = projectId;
        }
    }// </class>
}// </ns>
