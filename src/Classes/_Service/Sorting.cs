/*
 * Sorts path-like strings segment by segment. GetFileListSorted picks '/' or '\' as the separator,
 * upper-cases each string with the current culture and sorts using Compare. Compare orders two
 * strings at their first differing segment, putting numbers before text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace PDFShared.Classes._Service
{
	public class Sorting
	{
		public static List<string> GetFileListSorted(IEnumerable<string> enumerable)
		{
			var values = new List<string>(enumerable);

			// && binds tighter than ||, so this is true when any value has two or more dots, or
			// when a value has a dot and every value holding both marks puts the dot first; the
			// checks below then narrow it.
			var both = values.Any(x => x.Count(y => y == '.') > 1) || values.Any(x => x.Count(y => y == '.') > 0) && values.Where(x => x.Contains(".") && x.Contains(",")).All(x => x.IndexOf('.') < x.IndexOf(','));

			if (both)
			{
				both = values.Where(x => x.All(char.IsDigit)).All(x => x.Count() < 4);

				if (both)
				{
					both = values.Where(x => x.Contains(",")).All(x => x.Count() > 4);

					if (both)
					{
						both = values.All(x => !x.Any(y => y == ' ' || y == '\''));
					}
				}
			}

			// Mirrors the dot test with comma and dot swapped, narrowed by the same three checks.
			var alternative = values.Any(x => x.Count(y => y == ',') > 1) || values.Any(x => x.Count(y => y == ',') > 0) && values.Where(x => x.Contains(".") && x.Contains(",")).All(x => x.IndexOf(',') < x.IndexOf('.'));

			if (alternative)
			{
				alternative = values.Where(x => x.All(char.IsDigit)).All(x => x.Count() < 4);

				if (alternative)
				{
					alternative = values.Where(x => x.Contains(".")).All(x => x.Count() > 4);

					if (alternative)
					{
						alternative = values.All(x => !x.Any(y => y == ' ' || y == '\''));
					}
				}
			}

			TextInfo textInfo = Thread.CurrentThread.CurrentCulture.TextInfo;

			Regex regex = new Regex("([/])");

			// The capturing group keeps each separator as its own element of Split's output;
			// backslash is used only when no value contains '/'.
			if (values.Any(x => regex.Match(x).Success))
			{
				regex = new Regex("([/])");
			}
			else
			{
				regex = new Regex(@"([\\])");
			}

			values.Sort((s1, s2) => Compare(regex.Split(textInfo.ToUpper(s1)), regex.Split(textInfo.ToUpper(s2)), s1, s2, both, alternative));

			return values;
		}

		static int Compare(IList<string> o1, IList<string> o2, string o1o, string o2o, bool both, bool alternative)
		{
			var _o1 = new List<string>(o1);

			// Leading or doubled separators make Split yield empty strings; dropping them keeps
			// the segments aligned.
			_o1.RemoveAll(string.IsNullOrEmpty);

			var _o2 = new List<string>(o2);

			_o2.RemoveAll(string.IsNullOrEmpty);

			for (int i = _o1.Count < _o2.Count ? _o1.Count : _o2.Count, j = 0; j < i; j++)
			{
				if (!_o1[j].Equals(_o2[j]))
				{
					string x = _o1[j];

					if (both == false && x.Contains(",") == true)
					{
						x = x.Replace(",", ".");
					}
					else if (alternative == false)
					{
						x = x.Replace(".", ".");
					}

					// Every '.' and ',' is stripped before parsing, so "1.000" and "1,000" both
					// become 1000.
					x = x.Replace(",", "").Replace(".", "").Replace(".", "").Replace(",", "").Replace(".", ".");

					string y = _o2[j];

					if (both == false && y.Contains(",") == true)
					{
						y = y.Replace(",", ".");
					}
					else if (alternative == false)
					{
						y = y.Replace(".", ".");
					}

					y = y.Replace(",", "").Replace(".", "").Replace(".", "").Replace(",", "").Replace(".", ".");

					long lx, ly;

					bool isLongX = long.TryParse(x, out lx);

					bool isLongY = long.TryParse(y, out ly);

					bool bothL = isLongX && isLongY;

					bool neitherL = !isLongX && !isLongY;

					double dx, dy;

					bool isDoubleX = double.TryParse(x, out dx);

					bool isDoubleY = double.TryParse(y, out dy);

					bool bothD = isDoubleX && isDoubleY;

					bool neitherD = !isDoubleX && !isDoubleY;

					bool neither = neitherL && neitherD;

					// Example: "A/9" and "A/10" first differ at "9" and "10"; 9 < 10, so "A/9"
					// sorts first.
					if (bothL)
					{
						return lx.CompareTo(ly);
					}
					else if (bothD)
					{
						return dx.CompareTo(dy);
					}
					else if (neither)
					{
						// With no number, the full original strings are compared with the current
						// culture, ignoring an "omat" ending that both share.
						if (o1o.EndsWith("omat", StringComparison.OrdinalIgnoreCase) && o2o.EndsWith("omat", StringComparison.OrdinalIgnoreCase))
						{
							o1o = o1o.Substring(0, o1o.Length - 4);

							o2o = o2o.Substring(0, o2o.Length - 4);
						}

						return string.Compare(o1o, o2o);
					}
					else if (isLongX || isDoubleX)
					{
						return -1;
					}
					else
					{
						return 1;
					}
				}
			}

			// All shared segments are equal, so the string with fewer segments sorts first.
			return _o1.Count.CompareTo(_o2.Count);
		}
	}
}
