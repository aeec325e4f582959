using System;
using System.Collections.Generic;

namespace yaTDL.Classes {
    /// <summary>
    /// Represents a Project, a named group of Tasks.
    /// </summary>
    [Serializable]
    public class Project : ObjectWithId {

        public Project()
            : base("l_p_") {
        }

        private string _name = "";
        /// <summary>
        /// Gets or sets the name of the Project.
        /// </summary>
        public string Name {
            get { return _name; }
            set { _name = value; }
        }// </property>

        private List<Task> _tasks = new List<Task>();
        /// <summary>
        /// Gets the Tasks of the Project. Add and remove them through TaskStore, so that its
        /// events are raised.
        /// </summary>
        public List<Task> Tasks {
            get { return _tasks; }
        }// </property>
    }// </class>
}// </ns>
