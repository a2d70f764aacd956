/*
 * Decides whether a date passes a user-set filter: no filter, an inclusive fixed range, or older
 * or newer than a moving cutoff counted back from now. GetIsValidDate picks the test from
 * Operator. The two relative tests call GetComparativeDate, which turns Period and Value into that
 * cutoff. The static name methods give localized labels for the enum values.
 */
namespace PDFShared.Classes
{
    using System;

    [Serializable]
    public class DateFilter
    {
        /// <summary>
        /// Defaults to None, the first enum member, so a new filter lets every date through.
        /// </summary>
        private ComparisonOperators _operator;

        /// <summary>
        /// Both default bounds come from the current year at the moment the object is built, each
        /// at midnight.
        /// </summary>
        private DateTime _dateFrom = new DateTime(DateTime.Today.Year, 1, 1);
        private DateTime _dateTo = new DateTime(DateTime.Today.Year, 12, 31);

        private Periods _period = Periods.Weeks;
        private int _value = 1;

        public DateFilter()
        {

        }

        public ComparisonOperators Operator
        {
            get
            {
                return _operator;
            }
            set
            {
                _operator = value;
            }
        }

        public DateTime DateFrom
        {
            get
            {
                return _dateFrom;
            }
            set
            {
                _dateFrom = value;
            }
        }

        public DateTime DateTo
        {
            get
            {
                return _dateTo;
            }
            set
            {
                _dateTo = value;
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

        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public static string GetOperatorName(ComparisonOperators compOperator)
        {
            switch (compOperator)
            {
                case ComparisonOperators.None:
                    return Strings.Text_None;

                case ComparisonOperators.Between:
                    return Strings.Text_Between;

                case ComparisonOperators.OlderThan:
                    return Strings.Text_OlderThan;

                case ComparisonOperators.NewerThan:
                    return Strings.Text_NewerThan;

                default:
                    return string.Empty;
            }
        }

        public static string GetPeriodName(Periods period)
        {
            switch (period)
            {
                case Periods.Days:
                    return Strings.Text_Days;

                case Periods.Weeks:
                    return Strings.Text_Weeks;

                case Periods.Months:
                    return Strings.Text_Months;

                case Periods.Years:
                    return Strings.Text_Years;

                default:
                    return string.Empty;
            }
        }

        public bool GetIsValidDate(DateTime date)
        {
            switch (Operator)
            {
                case ComparisonOperators.None:
                    {
                        return true;
                    }

                case ComparisonOperators.Between:
                    {
                        // Both ends are inclusive, but DateTo holds midnight. With the default
                        // range, 15:00 on 31 December is later than DateTo and fails.
                        return date >= DateFrom && date <= DateTo;
                    }

                case ComparisonOperators.OlderThan:
                    {
                        return date < GetComparativeDate();
                    }

                case ComparisonOperators.NewerThan:
                    {
                        return date > GetComparativeDate();
                    }

                default:
                    // Only reached for a value outside the four members, such as an integer cast
                    // to the enum.
                    throw new Exception("Unexpected 'Operator'");
            }
        }

        /// <summary>
        /// The cutoff is recomputed from DateTime.Now on each call, so the same date can pass now
        /// and fail later. With Weeks and Value 1 the cutoff is now minus 7 days; a negative Value
        /// moves it into the future.
        /// </summary>
        private DateTime GetComparativeDate()
        {
            switch (Period)
            {
                case Periods.Days:
                    {
                        return DateTime.Now.AddDays(-Value);
                    }

                case Periods.Weeks:
                    {
                        return DateTime.Now.AddDays(-Value * 7);
                    }

                case Periods.Months:
                    {
                        return DateTime.Now.AddMonths(-Value);
                    }

                case Periods.Years:
                    {
                        return DateTime.Now.AddYears(-Value);
                    }

                default:
                    throw new Exception("Unexpected 'Period'");
            }
        }

        public enum ComparisonOperators
        {
            None,
            Between,
            OlderThan,
            NewerThan
        }

        public enum Periods
        {
            Days,
            Weeks,
            Months,
            Years
        }
    }
}
