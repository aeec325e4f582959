/*
 * Orders tasks by Priority with lower values first, so a sort using it puts the smallest priority
 * number at the top. Equal priorities compare as 0.
 */
using System;
using System.Collections.Generic;

using yaTDL.Classes;

namespace yaTDL.Comparer {
    class Task_Priority : IComparer<Task> {
        /// <summary>
        /// Compares Priority ascending
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(Task x, Task y) {
            if (x.Priority > y.Priority) {
                return 1;
            }
            if (x.Priority == y.Priority) {
                return 0;
            }
            if (x.Priority < y.Priority) {
                return -1;
            }
            throw new ArgumentException();
        }
    }
}
