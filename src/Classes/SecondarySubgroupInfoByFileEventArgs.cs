/*
 * Event data that carries a file path, an error message and, for each secondary subgroup, a pair
 * holding that subgroup's result and a set of distinct strings. SecondarySubgroup does not
 * override Equals or GetHashCode in its shown code, so the dictionary matches subgroup objects by
 * reference rather than by their settings.
 */
using System;
using System.Collections.Generic;

namespace PDFShared.Classes
{
    public class SecondarySubgroupInfoByFileEventArgs : EventArgs
    {
        private string _FilePath = string.Empty;

        private Dictionary<SecondarySubgroup, (SecondarySubgroup.Results, HashSet<string>)> _FilesBySecondarySubgroup =
            new Dictionary<SecondarySubgroup, (SecondarySubgroup.Results, HashSet<string>)>();

        private string _ErrorMsg = string.Empty;

        public SecondarySubgroupInfoByFileEventArgs()
        {
        }

        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }

        public Dictionary<SecondarySubgroup, (SecondarySubgroup.Results, HashSet<string>)> FilesBySecondarySubgroup
        {
            get { return _FilesBySecondarySubgroup; }
            set { _FilesBySecondarySubgroup = value; }
        }

        public string ErrorMsg
        {
            get { return _ErrorMsg; }
            set { _ErrorMsg = value; }
        }
    }
}
