/*
 * Fills split-file placeholders in a text with the batch number and bookmark title. For each
 * placeholder kind, a pattern is built from FileHelper delimiters. The text is then rescanned
 * after every replacement until that pattern stops matching. Numbers are one-based, taken from
 * batchIndex plus one.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PDFShared.Classes
{
	public class SplittingPlaceHolderHelper
	{
		public static string GetWithPlaceHoldersReplaced(string text, int batchIndex, string bookmarkTitle)
		{
			string replaced = text;

			var regexList = new List<(PropertyReader.FileProperty kindOfProperty, string regex)>();
			new List<PropertyReader.FileProperty>
			{
				PropertyReader.FileProperty.SplittingNumber,
				PropertyReader.FileProperty.SplittingBookmarkTitle,
			}.ForEach(kindOfProperty => regexList.Add((kindOfProperty, FileHelper.BeginOfFileNameValue + kindOfProperty + FileHelper.EndOfFileNameValue)));
			new List<PropertyReader.FileProperty>
			{
				PropertyReader.FileProperty.SplittingNumberWithLeadingZeros,
			}.ForEach(kindOfProperty => regexList.Add((kindOfProperty, FileHelper.BeginOfFileNameValue + kindOfProperty + FileHelper.BeginOfFileNameValueWithMask + FileHelper.EndOfFileNameValue)));

			foreach (var (property, regex) in regexList)
			{
				var found = false;
				// Each pass replaces every copy of the first match's text, then rescans, so
				// differently written placeholders of one kind all get handled.
				do
				{
					found = false;
					var regexObj = new Regex(regex);
					var match = regexObj.Match(replaced);
					if (match.Success)
					{
						var matchValue = match.Groups[0].Value;
						string replaceValue = string.Empty;
						switch (property)
						{
							case PropertyReader.FileProperty.SplittingNumber:
								replaceValue = (batchIndex + 1).ToString();
								break;
							case PropertyReader.FileProperty.SplittingNumberWithLeadingZeros:
								var chars = 1;
								if (match.Groups.Count > 2 && match.Groups[2] != null)
								{
									// A failed parse sets chars to 0, so PadLeft adds no zeros.
									int.TryParse(match.Groups[2].ToString(), out chars);
								}
								// For example, batchIndex 4 with a width of 3 gives "005".
								replaceValue = (batchIndex + 1).ToString().PadLeft(chars, '0');
								break;
							case PropertyReader.FileProperty.SplittingBookmarkTitle:
								replaceValue = bookmarkTitle ?? string.Empty;
								break;
						}
						replaced = replaced.Replace(matchValue, replaceValue);
						found = true;
					}
				} while (found);
			}

			return replaced;
		}
	}
}
