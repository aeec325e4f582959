/*
 * Orders file paths by the creation time read from the file system, newest first, because the
 * arguments to DateTime.Compare are swapped.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace yaTDL.Comparer {
    class Files_CreationTime : IComparer<string> {
        public int Compare(string file1_FileName, string file2_FileName) {
            DateTime file1_creationTime = File.GetCreationTime(file1_FileName);
            DateTime file2_creationTime = File.GetCreationTime(file2_FileName);
            return DateTime.Compare(file2_creationTime, file1_creationTime);
        }
    }
}
