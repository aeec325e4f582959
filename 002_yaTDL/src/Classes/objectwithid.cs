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
        /// (Re)generates the ID using the prefix and a new Guid,
        /// so objects created within one clock tick still get different IDs.
        /// </summary>
        protected void CreateID() {
            // This runs from the base constructor, before any subclass has subscribed to IdChanged.
            ID = idPrefix + Guid.NewGuid().ToString();
        }
    }// </class>
}// </ns>
