using System;

namespace yaTDL.Classes {
    /// <summary>
    /// Base class for objects that contain an ID.
    /// </summary>
    [Serializable]
    public class ObjectWithId {
        protected event EventHandler IdChanged;
        private string _id = "";
        public string ID {
            get { return _id; }
            set { 
                bool wasChanged = false;
                // IdChanged fires only when the new value differs from the old one.
                if (value != _id) {
                    wasChanged = true;
                }
                _id = value;
                if (wasChanged) {
                    OnIdChanged();
                }
            }
        }
        private string idPrefix;

        /// <summary>
        /// Creates a new Instance of ObjectWithId
        /// </summary>
        /// <param name="idPrefix">The prefix of the ID.</param>
        public ObjectWithId(string idPrefix) {
            this.idPrefix = idPrefix;
            CreateID();
        }

        protected void OnIdChanged() {
            if (IdChanged != null) {
                IdChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// (Re)generates the ID using the prefix and the hash code
        /// of the current date and time.
        /// </summary>
        protected void CreateID() {
            // A negative hash gives an ID with a minus sign after the prefix. This runs from the
            // base constructor, before any subclass has subscribed to IdChanged.
            ID = idPrefix + DateTime.Now.GetHashCode().ToString();
        }
    }// </class>
}// </ns>
