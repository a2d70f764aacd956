/*
 * Loads and saves the whole collection of date format lists as a single file in the application
 * data folder through Serializer.
 */
namespace PDFShared.Classes
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    [System.Serializable]
    public class DateFormatLists
    {
        private List<DateFormatList> _customDateFormatLists = new List<DateFormatList>();

        /// <summary>
        /// The constructor is private, so outside code gets an instance through Load.
        /// </summary>
        private DateFormatLists()
        {
        }

        public List<DateFormatList> Items
        {
            get { return _customDateFormatLists; }
            set { _customDateFormatLists = value; }
        }

        public static DateFormatLists Load()
        {
            new Serializer(AppData.GetAppDataPath(Properties.Constants.DateFormatListsFileName)).Load(out DateFormatLists instance);

            // If Serializer yields no instance, an empty collection is returned instead of null.
            return instance ?? new DateFormatLists();
        }

        public void Save()
        {
            // A failed save does not throw; the error text is shown in a message box instead.
            if (!new Serializer(AppData.GetAppDataPath(Properties.Constants.DateFormatListsFileName)).TrySave(this, out string error, true))
            {
                MessageBox.Show(error);
            }
        }
    }
}
