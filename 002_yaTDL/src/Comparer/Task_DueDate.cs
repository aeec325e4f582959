/*
 * Orders tasks by due date, earliest first. A task whose due date falls on 1 January of year 1
 * counts as undated and sorts after every dated task.
 */
using System;
using System.Collections.Generic;
using yaTDL.Classes;

namespace yaTDL.Comparer {
    class Task_DueDate : IComparer<Task> {
        /// <summary>
        /// Compares Tasks ascending
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(Task x, Task y) {
            bool xHasNoDate = x.DueDate.Date == DateTime.Parse("01.01.0001").Date;
            bool yHasNoDate = y.DueDate.Date == DateTime.Parse("01.01.0001").Date;
            if (xHasNoDate && yHasNoDate) {
                return 0;
            }
            if (xHasNoDate) {
                return 1;
            }
            if (yHasNoDate) {
                return -1;
            }
            // Both tasks have a date here, so the full date and time are compared, not just the
            // day.
            return DateTime.Compare(x.DueDate, y.DueDate);
        }
    }
}
