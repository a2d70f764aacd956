/*
 * Wraps a replaceable list of FileGroupValidation entries that starts empty.
 */
using System.Collections.Generic;

namespace PDFShared.Classes
{
    public class FileGroupValidations
    {
        private List<FileGroupValidation> _items = new List<FileGroupValidation>();

        public List<FileGroupValidation> Items
        {
            get { return _items; }
            set { _items = value; }
        }
    }
}
