/*
 * Holds a rule's ID and name; a new instance has ID -1 and an empty name until both are set.
 */
using PDFShared.Classes;

namespace PDFShared.Classes
{
    public class RuleInfo
    {
        private int _ID = -1;
        private string _Name = string.Empty;

        public RuleInfo()
        {
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }
}
