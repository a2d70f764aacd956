/*
 * Describes one named, serializable list of date format strings, the country codes it applies to,
 * and a flag marking the default list.
 */
using System;
using System.Collections.Generic;

namespace PDFShared.Classes
{
	[Serializable]
	public class DateFormatList
	{
		private bool _isDefault = false;
        /// <summary>
        /// Each new instance gets a fresh Guid, which the setter lets callers overwrite.
        /// </summary>
        private Guid _id = Guid.NewGuid();
		private string _name = Strings.icity_Settings__Pdfsettings_checkBoxPerformDateRenaming_Text;
		private List<string> _items = new List<string>();
		/// <summary>
		/// This is a HashSet, so adding the same country code twice keeps one copy.
		/// </summary>
		private HashSet<string> _countryCodes = new HashSet<string>();

		public Guid Id
        {
			get { return _id; }
			set { _id = value; }
		}

		public string Name
        {
			get { return _name; }
			set { _name = value; }
		}

		public List<string> Items
        {
			get { return _items; }
			set { _items = value; }
		}

		public HashSet<string> CountryCodes
		{
			get { return _countryCodes; }
			set { _countryCodes = value; }
		}

		public bool IsDefault
        {
			get { return _isDefault; }
			set { _isDefault = value; }
		}
	}
}
