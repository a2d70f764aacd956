/*
 * Holds the serializable switches that set how a date rule searches text: any format, the locale's
 * format, or a custom format list picked by FormatListId.
 */
namespace PDFShared.Classes
{
	[System.Serializable]
	public class DateData
	{
		private bool _searchForAnyDateFormat;
		private bool _searchForCustomDateFormat;
		/// <summary>
		/// Locale search is on by default, so a new instance already reports an active search.
		/// </summary>
		private bool _searchForLocaleDateFormat = true;

		private System.Guid _formatListId = System.Guid.Empty;

		public DateData()
		{
		}

		public bool SearchForAnyDateFormat
		{
			get
			{
				return _searchForAnyDateFormat;
			}
			set
			{
				_searchForAnyDateFormat = value;
			}
		}

		public bool SearchForLocaleDateFormat
		{
			get
			{
				return _searchForLocaleDateFormat;
			}
			set
			{
				_searchForLocaleDateFormat = value;
			}
		}

		public bool SearchForCustomDateFormat
		{
			get
			{
				return _searchForCustomDateFormat;
			}
			set
			{
				_searchForCustomDateFormat = value;
			}
		}

		public System.Guid FormatListId
		{
			get
			{
				return _formatListId;
			}
			set
			{
				_formatListId = value;
			}
		}

		public bool GetHasActiveSearch()
        {
			// Returns true when any of the three switches is on; FormatListId plays no part.
			return SearchForAnyDateFormat || SearchForCustomDateFormat || SearchForLocaleDateFormat;
        }
	}
}
