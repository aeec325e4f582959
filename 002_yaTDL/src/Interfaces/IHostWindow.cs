namespace yaTDL.Interfaces {
    /// <summary>
    /// The main window as the pages shown in it see it.
    /// </summary>
    public interface IHostWindow {
        /// <summary>
        /// Shows the task page again.
        /// </summary>
        void ReturnToTasks();

        /// <summary>
        /// Sets whether a Task is selected.
        /// </summary>
        bool TaskSelected { set; }

        /// <summary>
        /// Sets whether a Project is selected.
        /// </summary>
        bool ProjectSelected { set; }
    }// </interface>
}// </ns>
