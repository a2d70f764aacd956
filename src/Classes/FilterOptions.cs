/*
 * Holds three filter settings, each a private field behind a get/set property that stores and
 * returns the value unchanged, with no validation or side effects.
 */
namespace PDFShared.Classes
{
    public class FilterOptions
    {
        #region Fields (3) 

        private Filter.ComparisonOperators _ComparisonOperator;
        private bool _EvaluateLeadingAndTrailingSpaces;
        private bool _SearchWholeWord;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Sets nothing, so both flags start false and ComparisonOperator starts at the enum's zero
        /// value until a caller assigns them.
        /// </summary>
        public FilterOptions()
        { }

        #endregion Constructors 

        #region Properties (3) 

        public Filter.ComparisonOperators ComparisonOperator
        {
            get { return _ComparisonOperator; }
            set { _ComparisonOperator = value; }
        }

        public bool EvaluateLeadingAndTrailingSpaces
        {
            get { return _EvaluateLeadingAndTrailingSpaces; }
            set { _EvaluateLeadingAndTrailingSpaces = value; }
        }

        public bool SearchWholeWord
        {
            get { return _SearchWholeWord; }
            set { _SearchWholeWord = value; }
        }

        #endregion Properties 
    }
}
