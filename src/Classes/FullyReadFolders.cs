namespace PDFShared.Classes
{
    using System.Collections.Generic;

    /// <summary>
    /// The monitored folders whose files have all been read once, stored in an app-data file.
    /// </summary>
    public class FullyReadFolders
    {
        private const string cFileName = "FullyReadFolders.json";

        private List<string> _items = new List<string>();

        public List<string> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        /// Never null: without a readable file the list is empty.
        /// </summary>
        public static FullyReadFolders Load()
        {
            new Serializer(AppData.GetAppDataPath(cFileName)).Load(out FullyReadFolders instance);

            return instance ?? new FullyReadFolders();
        }

        /// <summary>
        /// A failed save is logged, not thrown.
        /// </summary>
        public void Save()
        {
            if (!new Serializer(AppData.GetAppDataPath(cFileName)).TrySave(this, out string error))
            {
                ErrorLog.Instance.Add(new ErrorLogItem(new System.IO.IOException(error), cFileName));
            }
        }
    }
}
