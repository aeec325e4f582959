using System;

namespace yaTDL.Classes {
    /// <summary>
    /// Provides data for the TaskPropertyChanged event: the name of the property that changed.
    /// </summary>
    public class TaskPropertyChangedEventArgs : EventArgs {
        private string _propertyName;
        /// <summary>
        /// Gets the name of the Task property that changed.
        /// </summary>
        public string PropertyName {
            get { return _propertyName; }
        }// </property>

        /// <summary>
        /// Creates a new instance of TaskPropertyChangedEventArgs.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        public TaskPropertyChangedEventArgs(string propertyName) {
            _propertyName = propertyName;
        }
    }// </class>
}// </ns>
