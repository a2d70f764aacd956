/*
 * Holds the report settings: whether to send or store a report, when to produce it (interval,
 * weekday, day of month and time) and which span of days it covers. GetStartDate and GetEndDate
 * turn the chosen Period and a current date into an inclusive range, with the end pushed to the
 * last millisecond of its day. The static GetDescription overloads map the enums to display
 * strings from Strings, and GetDayOfMonthAsString builds an ordinal for a day number.
 */
using System;

namespace PDFShared.Classes._Options
{
  public class OptionsReport
  {
    #region Members

    private bool _sendReport;
    private bool _storeReport;
    private string _recipients = string.Empty;
    private string _storageDirectory = string.Empty;

    /// <summary>
    /// Defaults give a weekly schedule on Monday at 08:00; _intervalTime carries a fixed date and
    /// only its time of day is set.
    /// </summary>
    private Intervals _interval = Intervals.Week;
    private DayOfWeek _intervalDayOfWeek = DayOfWeek.Monday;
    private int _intervalDayOfMonth = 1;
    private DateTime _intervalTime = new DateTime(2000, 1, 1, 8, 0, 0);

    /// <summary>
    /// Default range is the last 7 days, read by GetStartDate through PeriodDays.
    /// </summary>
    private Periods _period = Periods.LastXDays;
    private int _periodDays = 7;
    #endregion

    #region Constructor

    public OptionsReport() { }

    #endregion

    #region Properties

    public bool SendReport
    {
      get
      {
        return _sendReport;
      }
      set
      {
        _sendReport = value;
      }
    }

    public string Recipients
    {
      get
      {
        return _recipients;
      }
      set
      {
        _recipients = value;
      }
    }

    public bool StoreReport
    {
      get
      {
        return _storeReport;
      }
      set
      {
        _storeReport = value;
      }
    }

    public string StorageDirectory
    {
      get
      {
        return _storageDirectory;
      }
      set
      {
        _storageDirectory = value;
      }
    }

    public Intervals Interval
    {
      get
      {
        return _interval;
      }
      set
      {
        _interval = value;
      }
    }

    public DayOfWeek IntervalDayOfWeek
    {
      get
      {
        return _intervalDayOfWeek;
      }
      set
      {
        _intervalDayOfWeek = value;
      }
    }

    public int IntervalDayOfMonth
    {
      get
      {
        return _intervalDayOfMonth;
      }
      set
      {
        _intervalDayOfMonth = value;
      }
    }

    public DateTime IntervalTime
    {
      get
      {
        return _intervalTime;
      }
      set
      {
        _intervalTime = value;
      }
    }

    public Periods Period
    {
      get
      {
        return _period;
      }
      set
      {
        _period = value;
      }
    }

    public int PeriodDays
    {
      get
      {
        return _periodDays;
      }
      set
      {
        _periodDays = value;
      }
    }

    #endregion

    #region Method

    /// <summary>
    /// Returns the first moment of the range for Period; cases built with new DateTime start at
    /// midnight, while the others keep currentDate's time of day as passed.
    /// </summary>
    public DateTime GetStartDate(DateTime currentDate)
    {
      DateTime date = DateTime.MinValue;

      switch (Period)
      {

        case Periods.Today:
          date = currentDate;
          break;

        case Periods.PreviousDay:
          date = currentDate.AddDays(-1);
          break;

        // Walks back day by day to this week's Monday, then one more week: on a Wednesday it steps
        // back 2 days and then 7 more, landing on the Monday before; on a Monday the loop does not
        // run.
        case Periods.PreviousWeek:
          date = currentDate;

          while (date.DayOfWeek != DayOfWeek.Monday)
          {
            date = date.AddDays(-1);
          }

          date = date.AddDays(-7);
          break;

        case Periods.PreviousMonth:
          // AddMonths(-1) handles the change of year, so a January current date yields the first
          // of December of the year before.
          date = new DateTime(currentDate.AddMonths(-1).Year,
            currentDate.AddMonths(-1).Month, 1);
          break;

        case Periods.LastXDays:
          // With PeriodDays 7 and a Friday current date, the start is the Friday before, so the
          // range touches eight calendar days once GetEndDate extends it through today.
          date = currentDate.AddDays(-PeriodDays);
          break;
        case Periods.FirstOfMonthUntilNow:
          date = new DateTime(currentDate.Year, currentDate.Month, 1);
          break;
      }

      return date;
    }

    /// <summary>
    /// Picks the last day of the range for Period, then the final step adds a day and subtracts a
    /// millisecond, so a midnight day D becomes D 23:59:59.999 and the range includes all of D.
    /// </summary>
    public DateTime GetEndDate(DateTime currentDate)
    {
      DateTime date = DateTime.MaxValue;

      switch (Period)
      {

        case Periods.Today:
          date = currentDate;
          break;

        case Periods.PreviousDay:
          date = currentDate.AddDays(-1);
          break;

        case Periods.PreviousWeek:
          date = currentDate;

          while (date.DayOfWeek != DayOfWeek.Monday)
          {
            date = date.AddDays(-1);
          }

          // The day before this week's Monday is Sunday, which closes the previous week that
          // GetStartDate opens on its Monday.
          date = date.AddDays(-1);
          break;

        case Periods.PreviousMonth:
          // DaysInMonth gives the last day of the previous month, for example 29 for a February in
          // a leap year.
          date = new DateTime(
            currentDate.AddMonths(-1).Year,
            currentDate.AddMonths(-1).Month,
            DateTime.DaysInMonth(
              currentDate.AddMonths(-1).Year,
              currentDate.AddMonths(-1).Month));
          break;

        case Periods.LastXDays:
          date = currentDate;
          break;
        case Periods.FirstOfMonthUntilNow:
          date = currentDate;
          break;
      }

      date = date.AddDays(1).AddMilliseconds(-1);
      return date;
    }

    /// <summary>
    /// Any value outside the three cases returns an empty string.
    /// </summary>
    public static string GetDescription(Intervals interval)
    {
      var result = string.Empty;

      switch (interval)
      {

        case Intervals.Day:
          result = Strings.sDay;
          break;

        case Intervals.Week:
          result = Strings.sWeek;
          break;

        case Intervals.Month:
          result = Strings.sMonth;
          break;
      }

      return result;
    }

    public static string GetDescription(DayOfWeek dayOfWeek)
    {
      var result = string.Empty;

      switch (dayOfWeek)
      {

        case DayOfWeek.Sunday:
          result = Strings.sSunday;
          break;

        case DayOfWeek.Monday:
          result = Strings.sMonday;
          break;

        case DayOfWeek.Tuesday:
          result = Strings.sTuesday;
          break;

        case DayOfWeek.Wednesday:
          result = Strings.sWednesday;
          break;

        case DayOfWeek.Thursday:
          result = Strings.sThursday;
          break;

        case DayOfWeek.Friday:
          result = Strings.sFriday;
          break;

        case DayOfWeek.Saturday:
          result = Strings.sSaturday;
          break;
      }

      return result;
    }

    /// <summary>
    /// Same pattern as the other overloads: an unlisted value yields an empty string.
    /// </summary>
    public static string GetDescription(Periods period)
    {
      var result = string.Empty;

      switch (period)
      {

        case Periods.Today:
          result = Strings.sToday;
          break;

        case Periods.PreviousDay:
          result = Strings.sPreviousDay;
          break;

        case Periods.PreviousWeek:
          result = Strings.sPreviousWeek;
          break;

        case Periods.PreviousMonth:
          result = Strings.sPreviousMonth;
          break;

        case Periods.LastXDays:
          result = Strings.sLastXDays;
          break;

        case Periods.FirstOfMonthUntilNow:
          result = Strings.sFirstOfMonthUntilNow;
          break;
      }

      return result;
    }

    public static string GetDayOfMonthAsString(int num)
    {
      if (Options.Instance.General.Language == "@English (United States)")
      {
        return num.ToString() + "th";
      }

      // Zero and negative numbers come back with no suffix.
      if (num <= 0)
      {
        return num.ToString();
      }

      // Checks the last two digits first, so 11, 12, 13 and also 111 get th instead of st, nd or
      // rd.
      switch (num % 100)
      {
        case 11:
        case 12:
        case 13:
          return num.ToString() + "th";
      }

      // Otherwise the last digit decides: 21 gives 21st, 22 gives 22nd, 23 gives 23rd and 24 gives
      // 24th.
      switch (num % 10)
      {
        case 1:
          return num.ToString() + "st";
        case 2:
          return num.ToString() + "nd";
        case 3:
          return num.ToString() + "rd";
        default:
          return num.ToString() + "th";
      }
    }
    #endregion

    #region Inner Types

    /// <summary>
    /// Explicit values fix each member's integer, so reordering the members does not change the
    /// number each one maps to.
    /// </summary>
    public enum Intervals : int
    {

      Day = 0,
      Week = 1,
      Month = 2
    }

    public enum Periods : int
    {

      Today = 0,
      PreviousDay = 1,
      PreviousWeek = 2,
      PreviousMonth = 3,
      LastXDays = 4,

      FirstOfMonthUntilNow = 5
    }
    #endregion
  }
}
