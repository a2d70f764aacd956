/*
 * Holds one odd/even page-number choice, exposed through Operator, and a static method that turns
 * any choice into its name string without needing a filter instance.
 */
namespace PDFShared.Classes._Filter {
	public class PageNumberOddEvenFilter {

		//
		//  Enumerations
		//
		public enum ComparisonOperators {
			/// <summary>
			/// None is zero, the enum default, so a new filter's Operator reads None until it is
			/// set.
			/// </summary>
			None = 0x00,
			Even = 0x01,
			Odd = 0x02
		}

		//
		//  Fields
		//
		private ComparisonOperators _operator;

		//
		//  Constructor
		//
		public PageNumberOddEvenFilter () { }

		//
		//  Public Properties
		//
		public ComparisonOperators Operator { get => _operator; set => _operator = value; }

		//
		//  Methods
		//
		public static string GetOperatorName (ComparisonOperators compOperator) {
			switch ( compOperator ) {
				case ComparisonOperators.None:
				return dje_zPZWP3BTSGN3T9YS33GMELRNVSL7Q_ejd.dje_z2395V6E8MEXXXQ52MPSG7W4RRMVUSFHUDA_ejd();
				case ComparisonOperators.Even:
				return dje_zPZWP3BTSGN3T9YS33GMELRNVSL7Q_ejd.dje_zHW8LNW4SL2WAWS8JS9KGF_ejd();
				case ComparisonOperators.Odd:
				return dje_zPZWP3BTSGN3T9YS33GMELRNVSL7Q_ejd.dje_zWBDHY8P43D4GTCLHHA7KE_ejd();
				// Integers cast to this enum outside the three named members get an empty string
				// here rather than an exception.
				default:
				return string.Empty;
			}
		}
	}
}
