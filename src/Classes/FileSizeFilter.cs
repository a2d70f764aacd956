/*
 * Holds a file-size filter's settings, a comparison operator and two size values, and turns an
 * operator into its display text from the project resources. No comparison happens here;
 * FileSizeValue gives each value's unit and byte count.
 */
using PDFShared.Properties;

namespace PDFShared.Classes
{
    public class FileSizeFilter
    {
        public enum ComparisonOperators
        {
            None,
            LowerThan,
            GreaterThan,
            Between
        }
        /// <summary>
        /// Defaults to None, the enum's first member, because it has no initializer.
        /// </summary>
        private ComparisonOperators _operator;
        /// <summary>
        /// Both values start as fresh instances, so they can be read without null checks until a
        /// setter stores null.
        /// </summary>
        private FileSizeValue _value1 = new FileSizeValue();
        private FileSizeValue _value2 = new FileSizeValue();

        public ComparisonOperators Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        public FileSizeValue Value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }

        public FileSizeValue Value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }

        public static string GetOperatorName(ComparisonOperators compOperator)
        {
            switch (compOperator)
            {
                case ComparisonOperators.None:
                    return Resources.PrepareJob_Step_ConfigureFilters_FileSizeFilter_ComboOp_None;
                case ComparisonOperators.LowerThan:
                    return Resources.PrepareJob_Step_ConfigureFilters_FileSizeFilter_ComboOp_LowerThan;
                case ComparisonOperators.GreaterThan:
                    return Resources.PrepareJob_Step_ConfigureFilters_FileSizeFilter_ComboOp_GreaterThan;
                case ComparisonOperators.Between:
                    return Resources.PrepareJob_Step_ConfigureFilters_FileSizeFilter_ComboOp_Between;
                default:
                    // A value outside the four named members, such as a cast integer, yields an
                    // empty string instead of an exception.
                    return string.Empty;
            }
        }
    }
}
