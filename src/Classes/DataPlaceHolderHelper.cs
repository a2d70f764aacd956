/*
 * Rewrites and inspects data placeholders embedded in text, such as a file-name template. Each
 * public scanner walks the text from one start marker to the next end marker and tests the cut-out
 * placeholder against regex patterns from the constants. Depending on the method, it then
 * substitutes an extracted value, swaps between the id and name forms of a placeholder, or reports
 * placeholders whose id matches no rule. Date values can be narrowed to one part named inside the
 * placeholder through DateParts, and each substituted value passes through SanitizeFileName. An
 * exception during a scan is logged, and the text as processed so far is returned.
 */
namespace PDFShared.Classes
{
	using PDFShared.Classes._Data;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text.RegularExpressions;

	public class DataPlaceHolderHelper
	{
		/// <summary>
		/// Substitutes each placeholder whose regex group 1 names an extraction rule with that
		/// rule's value, optionally reduced to one date part. A null text makes the first Length
		/// check throw; the catch logs it and null is returned.
		/// </summary>
		public static string GetWithPlaceHoldersReplaced(string text, List<DataExtractionResult> dataExtractionResults)
		{
			string ret = text;

			try
			{
				string dataBracketStart = PDFShared.Properties.Constants.DataPlaceholderStart;
				int startIndex = 0;

				while (startIndex <= ret.Length)
				{
					int bracketStart = ret.IndexOf(dataBracketStart, startIndex);

					if (bracketStart <= -1) // If no '{' found..
					{
						break;
					}

					startIndex = bracketStart;

					// Adds one so the placeholder ends just past the first character of the end
					// marker. With no end marker, IndexOf gives -1 and bracketEnd becomes 0. For
					// any start past 0, Substring then throws, the catch logs it, and the text is
					// returned as replaced up to that point.
					int bracketEnd = ret.IndexOf(PDFShared.Properties.Constants.DataExtractionPlaceHolderEnd, startIndex) + 1;

					string placeHolder = ret.Substring(startIndex, bracketEnd - startIndex);

					Regex regex = new Regex(PDFShared.Properties.Constants.DataExtractionPlaceHolderRegexForDoubleParts);

					Match ruleValueMatch = regex.Match(placeHolder);

					if (ruleValueMatch.Success && ruleValueMatch.Groups.Count > 1)
					{
						// Prefers a result with a non-empty value for the named rule. If none has
						// one, the fallback below takes the first result with that name, even if
						// its value is empty.
						DataExtractionResult dataExtractionResult = dataExtractionResults.FirstOrDefault(x => x.Rule.General.Name.Equals(ruleValueMatch.Groups[1].Value) && !string.IsNullOrEmpty(x.Value));

						if (dataExtractionResult == null)
						{
							dataExtractionResult = dataExtractionResults.FirstOrDefault(x => x.Rule.General.Name.Equals(ruleValueMatch.Groups[1].Value));
						}

						if (dataExtractionResult != null)
						{
							string replacedText = dataExtractionResult.Value;

							// The same placeholder is tested again, this time for a date-part
							// suffix whose group 1 must name a DateParts member.
							regex = new Regex(PDFShared.Properties.Constants.DateFormattingPlaceHolderRegex);
							ruleValueMatch = regex.Match(placeHolder);

							if (dataExtractionResult.Rule.General.DataType.Type == DataType.Types.Date && ruleValueMatch.Success && ruleValueMatch.Groups.Count > 1 && TryParseDatePart(ruleValueMatch.Groups[1].Value, out DataPlaceHolderHelper.DateParts datePart))
							{
								// The stored value is reparsed as a date using the rule's own
								// settings; if parsing fails, the raw value is kept instead of the
								// date part.
								Verifier verifier = new Verifier(dataExtractionResult.Rule, replacedText, false);

								if (verifier.TryGetDate(out DateTime value))
								{
                                    replacedText = GetDatePartValue(value, datePart);
								}
							}

							// Replace swaps every occurrence of this placeholder at once, so later
							// copies are not looked up again. A null value from the fallback
							// lookup makes SanitizeFileName throw, which the catch logs.
							ret = ret.Replace(placeHolder, SanitizeFileName(replacedText));
						}
					}

					// Stepping one past the current start keeps the next IndexOf from finding the
					// same start marker again, so the scan moves forward.
					startIndex++;
				}
			}
			catch (Exception ex)
			{
				ErrorLog.Instance.Add(new ErrorLogItem(ex));
			}

			return ret;
		}

        /// <summary>
        /// Rewrites placeholders between the id form and the name form using the current rules;
        /// null, empty or whitespace text is returned unchanged. Only placeholders whose id-regex
        /// group 1 parses as an integer are touched.
        /// </summary>
        public static string GetWithPlaceHoldersUpdated(string text, List<DataExtractionRule> dataExtractionRules)
        {
			if (string.IsNullOrWhiteSpace(text))
			{
				return text;
			}

            string ret = text;
            
            try
            {
                string dataBracketStart = PDFShared.Properties.Constants.DataPlaceholderStart;
                int startIndex = 0;

                while (true)
                {
                    int bracketStart = ret.IndexOf(dataBracketStart, startIndex);

                    if (bracketStart <= -1) // If no '{' found..
                    {
                        break;
                    }

                    startIndex = bracketStart;

                    int bracketEnd = ret.IndexOf(PDFShared.Properties.Constants.DataExtractionPlaceHolderEnd, startIndex) + 1;

                    string placeHolder = ret.Substring(startIndex, bracketEnd - startIndex);

                    Regex regex = new Regex(PDFShared.Properties.Constants.DataExtractionPlaceHolderRegex);

                    Match ruleValueMatch = regex.Match(placeHolder);

                    if (ruleValueMatch.Success && ruleValueMatch.Groups.Count > 1 && int.TryParse(ruleValueMatch.Groups[1].Value, out int ruleId))
                    {
                        DataExtractionRule dataExtractionRule = dataExtractionRules.FirstOrDefault(x => x.General.Id == ruleId);

                        if (dataExtractionRule != null)
                        {
                            // A rule with this id exists, so the double-part match is rewritten to
                            // the start marker, the rule's name and the end marker. Replace then
                            // updates every copy of the placeholder in the text.
                            regex = new Regex(PDFShared.Properties.Constants.DataExtractionPlaceHolderRegexForDoubleParts);
                            ruleValueMatch = regex.Match(placeHolder);

                            if (ruleValueMatch.Success)
                            {
                                // display double part where the rule exists
                                string newPlaceHolder = Regex.Replace(placeHolder, Properties.Constants.DataExtractionPlaceHolderRegexForDoubleParts, Properties.Constants.DataPlaceholderStart + dataExtractionRule.General.Name + Properties.Constants.DataPlaceholderEnd);

                                if (placeHolder != newPlaceHolder)
                                {
                                    ret = ret.Replace(placeHolder, newPlaceHolder);
                                }
                            }
                        }
                        else
                        {
                            // No rule has this id, so the double-part match is compared with the
                            // start marker, name and end marker of each rule. The first rule whose
                            // composed text equals it has the id-regex match replaced by its id
                            // inside braces: string.Format renders '{{{0}}}' with id 5 as '{5}'.
                            regex = new Regex(PDFShared.Properties.Constants.DataExtractionPlaceHolderRegexForDoubleParts);
                            ruleValueMatch = regex.Match(placeHolder);

                            if (ruleValueMatch.Success)
                            {
                                dataExtractionRule = dataExtractionRules.FirstOrDefault(x => (Properties.Constants.DataPlaceholderStart + x.General.Name + Properties.Constants.DataPlaceholderEnd).Equals(ruleValueMatch.Value));

                                if (dataExtractionRule != null)
                                {
                                    // display single part when no longer have the rule (we now have the rule's name in the placeholder)
                                    string newPlaceHolder = Regex.Replace(placeHolder, Properties.Constants.DataExtractionPlaceHolderRegex, string.Format("{{{0}}}", dataExtractionRule.General.Id));

                                    if (placeHolder != newPlaceHolder)
                                    {
                                        ret = ret.Replace(placeHolder, newPlaceHolder);
                                    }
                                }
                            }
                        }
                    }

                    startIndex++;
                }
            }
			catch (Exception ex)
			{
				ErrorLog.Instance.Add(new ErrorLogItem(ex));
			}

            return ret;
        }

        /// <summary>
        /// Lists placeholders whose integer id matches no rule but which still match the
        /// double-part pattern. Each occurrence is added, so a placeholder that appears twice is
        /// listed twice. A null text is logged and an empty list is returned.
        /// </summary>
        public static List<string> GetOrphanedPlaceHolders(string text, List<DataExtractionRule> dataExtractionRules)
        {
            List<string> ret = new List<string>();

            try
            {
                string dataBracketStart = PDFShared.Properties.Constants.DataPlaceholderStart;
                int startIndex = 0;

                while (true)
                {
                    int bracketStart = text.IndexOf(dataBracketStart, startIndex);

                    if (bracketStart <= -1) // If no '{' found..
                    {
                        break;
                    }

                    startIndex = bracketStart;

                    int bracketEnd = text.IndexOf(PDFShared.Properties.Constants.DataExtractionPlaceHolderEnd, startIndex) + 1;

                    string placeHolder = text.Substring(startIndex, bracketEnd - startIndex);

                    Regex regex = new Regex(PDFShared.Properties.Constants.DataExtractionPlaceHolderRegex);

                    Match ruleValueMatch = regex.Match(placeHolder);

                    if (ruleValueMatch.Success && ruleValueMatch.Groups.Count > 1 && int.TryParse(ruleValueMatch.Groups[1].Value, out int ruleId))
                    {
                        DataExtractionRule dataExtractionRule = dataExtractionRules.FirstOrDefault(x => x.General.Id == ruleId);

                        if (dataExtractionRule == null)
                        {
                            regex = new Regex(PDFShared.Properties.Constants.DataExtractionPlaceHolderRegexForDoubleParts);
                            ruleValueMatch = regex.Match(placeHolder);

                            if (ruleValueMatch.Success)
                            {
                                ret.Add(placeHolder);
                            }
                        }
                    }

                    startIndex++;
                }
            }
			catch (Exception ex)
			{
				ErrorLog.Instance.Add(new ErrorLogItem(ex));
			}

            return ret;
        }

		/// <summary>
		/// Gives the localized label for a date part; an undefined value yields an empty string.
		/// </summary>
		public static string GetDatePartDescription(DateParts datePart)
		{
			switch (datePart)
			{
				case DateParts.Year4:
					return Strings.Text_4DigitYear;

				case DateParts.Year2:
					return Strings.Text_2DigitYear;

				case DateParts.Month:
					return Strings.Text_MonthNumber;

				case DateParts.MonthName:
					return Strings.Text_MonthName;

				case DateParts.MonthNameAbbreviated:
					return Strings.Text_MonthNameAbbreviated;

				case DateParts.Day:
					return Strings.Text_Day;

				default:
					return string.Empty;
			}
		}

		private static bool TryParseDatePart(string value, out DateParts ret)
		{
			// Enum.TryParse ignores case and also accepts numeric strings, so 'day' parses to Day
			// while '9' parses to an undefined value, which Enum.IsDefined then rejects.
			return Enum.TryParse<DateParts>(value, true, out ret) && Enum.IsDefined(typeof(DateParts), ret);
		}

		private static string GetDatePartValue(DateTime date, DateParts datePart)
		{
			switch (datePart)
			{
				case DateParts.Year4:
					return date.Year.ToString();

				case DateParts.Year2:
					// For 2024 the text is '2024' and Substring(2) gives '24'. A year from 1 to 9
					// gives an empty result, while a three-digit year such as 999 gives '9'.
					string s = date.Year.ToString();
					
                    if (s == null || string.IsNullOrEmpty(s) || s.Length < 2)
                    {
                        return String.Empty;
                    }

                    return s.Substring(2);

				case DateParts.Month:
					// The '00' format pads to two digits, so March gives '03'; Day below works the
					// same way.
					return date.Month.ToString("00");

				case DateParts.MonthName:
					// MMMM and MMM take month names from the current culture, so output varies by
					// locale.
					return date.ToString("MMMM");

				case DateParts.MonthNameAbbreviated:
					return date.ToString("MMM");

				case DateParts.Day:
					return date.Day.ToString("00");

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Member names are what placeholders spell out, parsed case-insensitively by
		/// TryParseDatePart, so renaming a member changes which placeholder text is accepted.
		/// </summary>
		public enum DateParts
		{
			Year4,
			Year2,
			Month,
			MonthName,
			MonthNameAbbreviated,
			Day
		}

		/// <summary>
		/// Replaces each invalid file-name character, directory separators included, with '-'
		/// and trims surrounding whitespace.
		/// </summary>
		internal static string SanitizeFileName(string name)
		{
			// Path.GetInvalidFileNameChars depends on the platform, so the set of characters
			// replaced differs between systems.
			foreach (char invalidChar in Path.GetInvalidFileNameChars())
			{
				name = name.Replace(invalidChar, '-');
			}

			return name.Trim();
		}
	}
}
