using System;
using System.Collections.Generic;
using yaTDL.Classes;

namespace yaTDL.Comparer {
    class Task_LastEdited : IComparer<Task> {
        /// <summary>
        /// Compares descending
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(Task x, Task y) {
            // Arguments are swapped so that the most recently edited task comes first.
            return DateTime.Compare(y.LastEdited, x.LastEdited);
        }
    }
}
