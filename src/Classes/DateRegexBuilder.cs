/*
 * Finds dates in free text by turning date format patterns into regular expressions with named
 * groups, running them, and rebuilding DateTime values from the captured day, month and year
 * groups. One shared instance builds, at construction, month-name-to-number tables and a set of
 * date patterns from every named culture. Name alternations and the any-format regexes are built
 * lazily on first use and kept in fields. TryGetDateTimeFromText gets the rule's patterns from
 * GetUsedDateFormats, runs them, turns each match into a date in GetDateTimeFromMatch, filters it
 * with CheckDateIsBetween, and caches non-empty results keyed by the text and serialized settings.
 * Custom formats are tried first, then regional, then any-format, and a start index claimed by an
 * earlier pattern is not taken again. Results are sorted by position in the text.
 */
using Newtonsoft.Json;
using PDFShared.Classes;
using PDFShared.Classes._Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace PDFShared.Classes
{
    public partial class DateRegexBuilder
    {
        /// <summary>
        /// Shared instance behind a private constructor, so all callers use the same tables and
        /// caches, and the culture scans in the constructor and field initializers run once.
        /// </summary>
        public static readonly DateRegexBuilder Instance = new DateRegexBuilder();
        /// <summary>
        /// Lazily built alternations of every culture's day and month names, filled by
        /// ConvertPartialPatternToRegex on first use of the matching token and reused afterwards;
        /// these four fields stay null until then.
        /// </summary>
        private string localeMonthNames;
        private string localeAbbreviatedMonthNames;
        private string localeDayNames;
        private string localeAbbreviatedDayNames;
        /// <summary>
        /// Every culture with a non-empty name, so the invariant culture is left out; all name
        /// tables, name alternations and any-format patterns are drawn from this array.
        /// </summary>
        private CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures).Where(c => !string.IsNullOrEmpty(c.Name)).ToArray();
        /// <summary>
        /// Long and short date patterns of all cultures with any "dddd, " removed, set in the
        /// constructor; the source of the any-format regexes.
        /// </summary>
        private HashSet<string> anyDateFormat = new HashSet<string>();
        /// <summary>
        /// Full and genitive month names, as written and in invariant lowercase, mapped to month
        /// numbers; read by MonthOfMonthStringToInt.
        /// </summary>
        private Dictionary<string, int> monthNumbers = new Dictionary<string, int>();
        /// <summary>
        /// Abbreviated month names, as written and in invariant lowercase, with any trailing dot
        /// kept in the key.
        /// </summary>
        private Dictionary<string, int> monthAbbNumbers = new Dictionary<string, int>();
        /// <summary>
        /// Results of TryGetDateTimeFromText, keyed by the text and the serialized date settings
        /// plus date range check; cleared on ResetCache or wholesale once it holds more than 1000
        /// entries.
        /// </summary>
        private Dictionary<(string, string), List<(DateTime, string, int)>> dateTimeCache = new Dictionary<(string, string), List<(DateTime, string, int)>>();
        /// <summary>
        /// Compiled any-format regexes, built once by GetUsedDateFormats for the first rule that
        /// asks for any format, then reused by every later call whatever its rule.
        /// </summary>
        private List<Regex> anyDateFormatRegexArr = new List<Regex>();
        private DateRegexBuilder()
        {
            // Month arrays hold 13 entries, so i runs 0 to 12 and stores numbers 1 to 13. A name
            // is added only if it isn't a key yet, so when cultures spell different months the
            // same way, the lower month index wins, and within one index plain names precede
            // genitive ones.
            for (int i = 0; i < 13; i++)
            {
                // ToHashSet drops duplicates across cultures, and ToList evaluates the ContainsKey
                // filter before any Add runs, so Add is never given the same key twice in one
                // batch.
                cultures.Select(c => c.DateTimeFormat.MonthNames[i]).ToHashSet().Where(m => !monthNumbers.ContainsKey(m)).ToList().ForEach(
                    m =>
                    {
                        monthNumbers.Add(m, i + 1);
                    });
                // Lowercased copies let lowercase text find its month; names already lowercase
                // were added by the line above and are skipped.
                cultures.Select(c => c.DateTimeFormat.MonthNames[i].ToLower(CultureInfo.InvariantCulture)).ToHashSet().Where(m => !monthNumbers.ContainsKey(m)).ToList().ForEach(
                    m =>
                    {
                        monthNumbers.Add(m, i + 1);
                    });
                cultures.Select(c => c.DateTimeFormat.MonthGenitiveNames[i]).ToHashSet().Where(m => !monthNumbers.ContainsKey(m)).ToList().ForEach(
                    m =>
                    {
                        monthNumbers.Add(m, i + 1);
                    });
                cultures.Select(c => c.DateTimeFormat.MonthGenitiveNames[i].ToLower(CultureInfo.InvariantCulture)).ToHashSet().Where(m => !monthNumbers.ContainsKey(m)).ToList().ForEach(
                    m =>
                    {
                        monthNumbers.Add(m, i + 1);
                    });
                // Abbreviations go into their own table, which MonthOfAbbreviatedMonthStringToInt reads.
                cultures.Select(c => c.DateTimeFormat.AbbreviatedMonthNames[i]).ToHashSet().Where(m => !monthAbbNumbers.ContainsKey(m)).ToList().ForEach(
                    m =>
                    {
                        monthAbbNumbers.Add(m, i + 1);
                    });
                cultures.Select(c => c.DateTimeFormat.AbbreviatedMonthNames[i].ToLower(CultureInfo.InvariantCulture)).ToHashSet().Where(m => !monthAbbNumbers.ContainsKey(m)).ToList().ForEach(
                    m =>
                    {
                        monthAbbNumbers.Add(m, i + 1);
                    });
            }
            List<string> shortDatePatterns = cultures.Select(c => c.DateTimeFormat.ShortDatePattern).ToList();
            // Patterns go into the set ordered by how many cultures use them exactly as their
            // short date pattern, most common first. Removing "dddd, " drops a leading weekday and
            // its comma so the pattern also fits dates written without one.
            anyDateFormat = new HashSet<string>(cultures.SelectMany(c => new string[] { c.DateTimeFormat.LongDatePattern.Replace("dddd, ", string.Empty), c.DateTimeFormat.ShortDatePattern.Replace("dddd, ", string.Empty) }).OrderByDescending(p => shortDatePatterns.Count(s => p == s)));
        }
        /// <summary>
        /// Only the results cache is cleared; the month tables, name alternations and any-format
        /// regexes are kept.
        /// </summary>
        public void ResetCache()
        {
            dateTimeCache.Clear();
        }
        /// <summary>
        /// Returns sample text rather than a pattern: the format with %, . and + escaped by a
        /// backslash and each token replaced by today's value, using the current culture's day and
        /// month names.
        /// </summary>
        public string GetDateRegexForPreview(string format)
        {
            format = format.Replace("%", "\\%").Replace(".", "\\.").Replace("+", "\\+");
            format = Regex.Replace(format, @"dddd", "dddd");
            format = Regex.Replace(format, @"ddd", "ddd");
            format = Regex.Replace(format, @"dd", "dd");
            format = Regex.Replace(format, @"d", "d");
            format = Regex.Replace(format, @"MMMM", "MMMM");
            format = Regex.Replace(format, @"MMM", "MMM");
            format = Regex.Replace(format, @"MM", "MM");
            format = Regex.Replace(format, @"M", "M");
            format = Regex.Replace(format, @"yyyy", "yyyy");
            format = Regex.Replace(format, @"yyy", "yyy");
            format = Regex.Replace(format, @"yy", "yy");
            format = Regex.Replace(format, @"y", "y");
            DateTime now = DateTime.Now.Date;
            // Longest tokens are replaced first so that "dddd" is used up before "dd" or "d" could
            // match parts of it.
            format = format.Replace("dddd", System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName(now.DayOfWeek));
            format = format.Replace("ddd", System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(now.DayOfWeek));
            // For day 5, "dd" gives "05" and "d" gives "5".
            format = format.Replace("dd", now.Day.ToString("00"));
            format = format.Replace("d", now.Day.ToString());
            format = format.Replace("MMMM", System.Globalization.DateTimeFormatInfo.CurrentInfo.GetMonthName(now.Month));
            format = format.Replace("MMM", System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedMonthName(now.Month));
            format = format.Replace("MM", now.Month.ToString("00"));
            format = format.Replace("M", now.Month.ToString());
            format = format.Replace("yyyy", now.Year.ToString());
            format = format.Replace("yyy", now.Year.ToString());
            // For a year such as 2031, "yy" gives "31" and "y" gives "1"; DateTime.Now always has
            // a four-digit year, so both substrings stay in range.
            format = format.Replace("yy", now.Year.ToString().Substring(2, 2));
            format = format.Replace("y", now.Year.ToString().Substring(3, 1));
            return format;
        }
        /// <summary>
        /// The first entry is the earliest date, because TryGetDateTimeFromText sorts its results
        /// by start index. When nothing is found, dt is DateTime.MinValue and foundText is empty.
        /// </summary>
        public bool TryGetFirstDateTimeFromText(string text, DataExtractionRule rule, out DateTime dt, out string foundText)
        {
            dt = DateTime.MinValue;
            foundText = string.Empty;
            if (TryGetDateTimeFromText(text, rule, out List<(DateTime, string, int)> dates))
            {
                dt = dates.First().Item1;
                foundText = dates.First().Item2;
                return true;
            }
            return false;
        }
        /// <summary>
        /// A variant of TryGetDateTimeFromText with no cache and no exception handling, which
        /// builds and runs one regex per format in turn.
        /// </summary>
        public bool TryGetDateTimeFromText2(string text, DataExtractionRule rule, out List<(DateTime, string, int)> dates)
        {
            dates = new List<(DateTime, string, int)>();
            HashSet<int> usedIndex = new HashSet<int>();
            Dictionary<DateRegexBuilder.DateFormatType, List<string>> usedDateFormats = GetUsedDateFormats(rule.General.DataType.DateData);
            // Custom formats run before regional and any-format ones, so where two formats match
            // at the same start index, the custom reading is kept.
            foreach (DateRegexBuilder.DateFormatType type in new DateRegexBuilder.DateFormatType[] {
                DateRegexBuilder.DateFormatType.CustomFormat,
                DateRegexBuilder.DateFormatType.RegionalFormat,
                DateRegexBuilder.DateFormatType.AnyFormat })
            {
                List<string> formats = usedDateFormats[type];
                if (formats != null && formats.Any())
                {
                    Dictionary<string, string> tempGroups = new Dictionary<string, string>();
                    foreach (string format in formats)
                    {
                        Regex regex = new Regex(PDFDataExtractor.HorizontalWordBoundaryRegex + format + PDFDataExtractor.HorizontalWordBoundaryRegex);
                        MatchCollection matches = regex.Matches(text);
                        foreach (Match match in matches)
                        {
                            // tempGroups is reused for every match and must be emptied before this
                            // match's groups are collected.
                            tempGroups.Clear();
                            for (int j = 0; j < match.Groups.Count; j++)
                            {
                                string name = match.Groups[j].Name;
                                if (name != null)
                                {
                                    foreach (string subName in new string[] { "month", "year", "day" })
                                    {
                                        // The name test ignores case, so WEEKDAY and ABBRDAY
                                        // groups are collected too, though GetDateTimeFromMatch
                                        // ignores them. No generated group name holds two of the
                                        // three words, so Add never sees a name twice.
                                        if (name.IndexOf(subName, StringComparison.OrdinalIgnoreCase) >= 0)
                                        {
                                            // Only the groups whose name holds month, year or
                                            // day (the booleanTextGroup... parts) are collected.
                                            if (match.Groups[j].Success)
                                            {
                                                tempGroups.Add(name, match.Groups[j].Value);
                                            }
                                        }
                                    }
                                }
                            }
                            // A start index is claimed only by a match that yields an in-range
                            // date, so a failing match leaves it free for a later format. Matches
                            // that begin at different indexes can still overlap and both be kept.
                            if (!usedIndex.Contains(match.Groups[0].Index))
                            {
                                if (tempGroups.Any())
                                {
                                    DateTime dt = GetDateTimeFromMatch(tempGroups);
                                    if (dt != DateTime.MinValue)
                                    {
                                        if (CheckDateIsBetween(dt, rule.Verifications))
                                        {
                                            dates.Add((dt, match.Groups[0].Value, match.Groups[0].Index));
                                            usedIndex.Add(match.Groups[0].Index);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Matches were added in format order, so this sort puts them in text order.
            dates = dates.OrderBy(f => f.Item3).ToList();
            return dates.Any();
        }
        /// <summary>
        /// Finds every date in the text that passes the rule's date range check. Results are cached
        /// per text, date settings and date range check.
        /// </summary>
        public bool TryGetDateTimeFromText(string text, DataExtractionRule rule, out List<(DateTime, string, int)> dates)
        {
            dates = new List<(DateTime, string, int)>();
            // Null or blank text returns false before the cache is read or written.
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            try
            {
                // The cache is bounded by emptying it entirely, not by removing single entries.
                if (dateTimeCache.Count > 1000)
                {
                    dateTimeCache.Clear();
                }
                // The key pairs the text with the serialized date settings and date range check, so
                // changing either misses the cache rather than returning stale results.
                if (dateTimeCache.ContainsKey((text, JsonConvert.SerializeObject(rule.General.DataType.DateData) + JsonConvert.SerializeObject(rule.Verifications.DateVerification))))
                {
                    // The stored list itself is returned. Only non-empty lists are stored, so a
                    // cache hit always returns true.
                    dates = dateTimeCache[(text, JsonConvert.SerializeObject(rule.General.DataType.DateData) + JsonConvert.SerializeObject(rule.Verifications.DateVerification))];
                    return dates.Any();
                }

                HashSet<int> usedIndex = new HashSet<int>();
                // This call must come before the SearchForAnyDateFormat check below, because it is
                // what fills anyDateFormatRegexArr on first use.
                Dictionary<DateRegexBuilder.DateFormatType, List<string>> usedDateFormats = GetUsedDateFormats(rule.General.DataType.DateData);
                // Shared by all matches and emptied before each one.
                Dictionary<string, string> tempGroups = new Dictionary<string, string>();
                List<Regex> rfs = new List<Regex>();
                foreach (DateRegexBuilder.DateFormatType type in new DateRegexBuilder.DateFormatType[] {
            DateRegexBuilder.DateFormatType.CustomFormat,
            DateRegexBuilder.DateFormatType.RegionalFormat })
                {
                    List<string> formats = usedDateFormats[type];
                    if (formats != null && formats.Any())
                    {
                        foreach (string format in formats)
                        {
                            // Custom and regional regexes are rebuilt on every uncached call,
                            // unlike the any-format ones, which are compiled once.
                            rfs.Add(new Regex(PDFDataExtractor.HorizontalWordBoundaryRegex + format + PDFDataExtractor.HorizontalWordBoundaryRegex));
                        }
                    }
                }
                if (rule.General.DataType.DateData.SearchForAnyDateFormat)
                {
                    // Any-format regexes go last, so they lose any start index already claimed by
                    // a custom or regional format.
                    rfs.AddRange(anyDateFormatRegexArr);
                }

                // Only the Matches calls run in parallel. The results are materialized in the order
                // of rfs and then processed on the calling thread, so usedIndex, tempGroups and
                // dates are not touched concurrently, and an earlier format claims an index first.
                foreach (MatchCollection someMatches in rfs.AsParallel().AsOrdered().WithExecutionMode(ParallelExecutionMode.ForceParallelism).Select(f => f.Matches(text)).ToList())
                {
                    foreach (Match match in someMatches)
                    {
                        tempGroups.Clear();
                        for (int j = 0; j < match.Groups.Count; j++)
                        {
                            string name = match.Groups[j].Name;
                            if (name != null)
                            {
                                // Groups are collected the same way as in TryGetDateTimeFromText2.
                                foreach (string subName in new string[] { "month", "year", "day" })
                                {
                                    if (name.IndexOf(subName, StringComparison.OrdinalIgnoreCase) >= 0)
                                    {
                                        if (match.Groups[j].Success)
                                        {
                                            tempGroups.Add(name, match.Groups[j].Value);
                                        }
                                    }
                                }
                            }
                        }
                        if (!usedIndex.Contains(match.Groups[0].Index))
                        {
                            if (tempGroups.Any())
                            {
                                DateTime dt = GetDateTimeFromMatch(tempGroups);
                                if (dt != DateTime.MinValue)
                                {
                                    if (CheckDateIsBetween(dt, rule.Verifications))
                                    {
                                        dates.Add((dt, match.Groups[0].Value, match.Groups[0].Index));
                                        usedIndex.Add(match.Groups[0].Index);
                                    }
                                }
                            }
                        }
                    }
                }

                // Matches were appended in format order, not text order; this sort is what makes
                // the first entry the earliest date.
                dates = dates.OrderBy(f => f.Item3).ToList();
                if (dates.Any())
                {
                    // Empty results are not cached, so text without a date is scanned again on
                    // every call.
                    dateTimeCache.Add((text, JsonConvert.SerializeObject(rule.General.DataType.DateData) + JsonConvert.SerializeObject(rule.Verifications.DateVerification)), dates);
                }
                return dates.Any();
            }
            catch (Exception ex)
            {
                // Any exception, for example from parsing a captured group or building a date, is
                // logged and reported as false. dates may still hold entries added before the
                // exception.
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                return false;
            }
        }
        /// <summary>
        /// Returns regex strings for the rule's custom and regional formats, keyed by format type.
        /// All three keys are always present, so the callers' indexer lookups don't throw. The
        /// AnyFormat entry stays empty because any-format patterns go into anyDateFormatRegexArr
        /// instead.
        /// </summary>
        private Dictionary<DateFormatType, List<string>> GetUsedDateFormats(DateData dateData)
        {
            Dictionary<DateRegexBuilder.DateFormatType, List<string>> usedDateFormats = new Dictionary<DateRegexBuilder.DateFormatType, List<string>>()
            {
                { DateRegexBuilder.DateFormatType.CustomFormat, new List<string>() },
                { DateRegexBuilder.DateFormatType.RegionalFormat, new List<string>() },
                { DateRegexBuilder.DateFormatType.AnyFormat, new List<string>() },
            };
            if (dateData.SearchForCustomDateFormat)
            {
                // The custom list is chosen by FormatListId; if no list has that id, no custom
                // formats are used. Custom patterns are converted non-strictly, so their comma
                // handling is skipped.
                DateFormatList dateFormatList = DateFormatLists.Load().Items.FirstOrDefault(f => f.Id == dateData.FormatListId);
                if (dateFormatList != null)
                {
                    usedDateFormats[DateRegexBuilder.DateFormatType.CustomFormat].AddRange(dateFormatList.Items.Select(y => ConvertDatePatternToRegex(y, false)));
                }
            }
            if (dateData.SearchForLocaleDateFormat)
            {
                // Regional formats are the long and short date patterns of
                // AppData.OriginalCulture, converted in strict mode.
                usedDateFormats[DateRegexBuilder.DateFormatType.RegionalFormat].AddRange(new string[] { AppData.OriginalCulture.DateTimeFormat.LongDatePattern, AppData.OriginalCulture.DateTimeFormat.ShortDatePattern }.Select(y => ConvertDatePatternToRegex(y, true)));
            }
            if (dateData.SearchForAnyDateFormat)
            {
                // Built only while the list is empty. anyDateFormat doesn't change after
                // construction, so later calls reuse the compiled regexes.
                if (!anyDateFormatRegexArr.Any())
                {
                    foreach (string y in anyDateFormat.Select(y => ConvertDatePatternToRegex(y, true)))
                    {
                        anyDateFormatRegexArr.Add(new Regex(PDFDataExtractor.HorizontalWordBoundaryRegex + y + PDFDataExtractor.HorizontalWordBoundaryRegex));
                    }
                }
            }
            return usedDateFormats;
        }
        /// <summary>
        /// Builds a date from the collected groups, taking year, day and month each from the first
        /// present group in a fixed order. If any of the three stays 0, the result is
        /// DateTime.MinValue, which callers treat as no date.
        /// </summary>
        private DateTime GetDateTimeFromMatch(Dictionary<string, string> tempGroups)
        {
            int day = 0;
            int month = 0;
            int year = 0;
            CultureInfo cultureInfo = AppData.OriginalCulture;
            // ParseExact with "yy" assigns the two digits to a century by the culture calendar's
            // two-digit-year rule, while "yyyy" takes four digits as written. The one-digit
            // ABBREYEAR2 group is not read, so a match holding only that year gets year 0 and is
            // rejected.
            if (tempGroups.ContainsKey("booleanTextGroupABBREYEAR"))
            {
                year = (DateTime.ParseExact(tempGroups["booleanTextGroupABBREYEAR"], "yy", cultureInfo)).Year;
            }
            else if (tempGroups.ContainsKey("booleanTextGroupYEAR"))
            {
                year = (DateTime.ParseExact(tempGroups["booleanTextGroupYEAR"], "yyyy", cultureInfo)).Year;
            }
            else if (tempGroups.ContainsKey("booleanTextGroupABBRMONTH"))
            {
                year = (DateTime.ParseExact(tempGroups["booleanTextGroupABBRMONTH"], "MMM", cultureInfo)).Year;
            }
            else if (tempGroups.ContainsKey("booleanTextGroupMONTH"))
            {
                year = (DateTime.ParseExact(tempGroups["booleanTextGroupMONTH"], "MMMM", cultureInfo)).Year;
            }
            // Both day groups admit only the strings 1 to 31 or 01 to 31, so int.Parse gets a
            // valid number here.
            if (tempGroups.ContainsKey("booleanTextGroupDAY"))
            {
                day = int.Parse(tempGroups["booleanTextGroupDAY"]);
            }
            else if (tempGroups.ContainsKey("booleanTextGroupDAY2"))
            {
                day = int.Parse(tempGroups["booleanTextGroupDAY2"]);
            }
            // The numeric month groups hold 1 to 12 by construction. Month names go through the
            // lookup tables, where a miss leaves month at 0.
            if (tempGroups.ContainsKey("booleanTextGroupMONTH"))
            {
                month = int.Parse(tempGroups["booleanTextGroupMONTH"]);
            }
            else if (tempGroups.ContainsKey("booleanTextGroupMONTH2"))
            {
                month = int.Parse(tempGroups["booleanTextGroupMONTH2"]);
            }
            //Try to get the month from text
            else if (tempGroups.ContainsKey("booleanTextGroupMONTH3"))
            {
                // The bool result is not used; a failed lookup leaves month at 0, which the check
                // below turns into DateTime.MinValue.
                MonthOfAbbreviatedMonthStringToInt(tempGroups["booleanTextGroupMONTH3"], out month);
            }
            else if (tempGroups.ContainsKey("booleanTextGroupMONTH4"))
            {
                MonthOfMonthStringToInt(tempGroups["booleanTextGroupMONTH4"], out month);
            }

            if (day == 0 || month == 0 || year == 0)
            {
                return DateTime.MinValue;
            }
            // Example: DAY "05", MONTH2 "03" and YEAR "2031" give day 5, month 3, year 2031. A day
            // past the end of its month, such as 31 with month 2, makes this constructor throw
            // ArgumentOutOfRangeException, which TryGetDateTimeFromText's catch handles.
            return new DateTime(year, month, day);
        }
        /// <summary>
        /// Tries the text as captured, then in invariant lowercase. The constructor stored both
        /// forms, so a stored name written in any case is found. Returns true when a month was set.
        /// </summary>
        private bool MonthOfMonthStringToInt(string text, out int month)
        {
            month = 0;
            foreach (string t in new string[] { text, text.ToLower(CultureInfo.InvariantCulture) })
            {
                if (monthNumbers.ContainsKey(t))
                {
                    month = monthNumbers[t];
                    break;
                }
            }
            return month != 0;
        }
        /// <summary>
        /// The regex alternatives for abbreviations had their trailing dots trimmed, but the table
        /// keys keep them, so each candidate is also tried with a dot added, and the first key
        /// found wins. Example: captured "Sept" is tried as "Sept", "Sept.", "sept" and "sept.",
        /// then with dots trimmed.
        /// </summary>
        private bool MonthOfAbbreviatedMonthStringToInt(string text, out int month)
        {
            month = 0;
            foreach (string t in new string[] { text, text + ".", text.ToLower(CultureInfo.InvariantCulture), text.ToLower(CultureInfo.InvariantCulture) + ".", text.Trim('.'), text.ToLower(CultureInfo.InvariantCulture).Trim('.') })
            {
                if (monthAbbNumbers.ContainsKey(t))
                {
                    month = monthAbbNumbers[t];
                    break;
                }
            }
            return month != 0;
        }
        /// <summary>
        /// Example: "dd.MM.yyyy" is escaped to "dd\.MM\.yyyy" and becomes
        /// (?&lt;booleanText&gt;(?&lt;booleanTextGroupDAY&gt;01|…|31)\.(?&lt;booleanTextGroupMONTH2&gt;01|…|12)\.(?&lt;booleanTextGroupYEAR&gt;\d\d\d\d)).
        /// </summary>
        private string ConvertDatePatternToRegex(string input, bool strict)
        {
            // Only %, . and + are escaped. Separators such as / or - pass into the regex as
            // written, where they match themselves.
            input = input.Replace("%", "\\%").Replace(".", "\\.").Replace("+", "\\+");
            // Strict mode is used for culture patterns and strips comma pieces. It applies only
            // when the escaped pattern holds a backslash before a comma, and only the first
            // matching case below is used. Replace removes every occurrence of that piece, not
            // just a leading one.
            if (strict && input.Contains(@"\,"))
            {
                if (input.StartsWith(@"dddd, \"))
                {
                    input = input.Replace(@"dddd, \", string.Empty);
                }
                else if (input.StartsWith(@"ddd, \"))
                {
                    input = input.Replace(@"ddd, \", string.Empty);
                }
                else if (input.StartsWith(@"dd, \"))
                {
                    input = input.Replace(@"dd, \", string.Empty);
                }
                else if (input.StartsWith(@", \"))
                {
                    input = input.Replace(@", \", string.Empty);
                }
                else if (input.StartsWith(@" \."))
                {
                    input = input.Replace(@" \.", string.Empty);
                }
                else if (input.Contains(@", \"))
                {
                    input = input.Replace(@", \", string.Empty);
                }
                else if (input.EndsWith(@" \,"))
                {
                    input = input.Replace(@" \,", string.Empty);
                }
                else if (input.EndsWith(@"\,"))
                {
                    input = input.Replace(@"\,", string.Empty);
                }

                // Removes spaces left at either end after a piece is removed.
                input = input.Trim();
            }
            input = Regex.Replace(input, @"dddd", "dddd");
            input = Regex.Replace(input, @"ddd", "ddd");
            input = Regex.Replace(input, @"dd", "dd");
            input = Regex.Replace(input, @"d", "d");
            input = Regex.Replace(input, @"MMMM", "MMMM");
            input = Regex.Replace(input, @"MMM", "MMM");
            input = Regex.Replace(input, @"MM", "MM");
            input = Regex.Replace(input, @"M", "M");
            input = Regex.Replace(input, @"yyyy", "yyyy");
            input = Regex.Replace(input, @"yyy", "yyy");
            input = Regex.Replace(input, @"yy", "yy");
            input = Regex.Replace(input, @"y", "y");
            // Replaced in one pass, longest token first: "MMMM" must not become two "MM" groups,
            // and no token is looked for again inside a part already put in.
            input = Regex.Replace(input, "dddd|ddd|dd|d|MMMM|MMM|MM|M|yyyy|yyy|yy|y", token => ConvertPartialPatternToRegex(token.Value));
            // Dots and commas are trimmed from both ends of the whole pattern, with the escape of
            // a trimmed final dot, and the result is wrapped in one named group.
            return "(?<booleanText>" + input.Trim(new char[] { '.', ',' }).TrimEnd('\\') + ")";
        }
        /// <summary>
        /// Maps one format token to a regex fragment with the named group that GetDateTimeFromMatch
        /// looks for. Name tokens are also wrapped in a booleanText group, repeating a group name
        /// within one regex, which .NET allows.
        /// </summary>
        private string ConvertPartialPatternToRegex(string input)
        {
            if (input == "dddd")
            {
                if (string.IsNullOrEmpty(localeDayNames))
                {
                    // Names from all cultures are joined longest first, so where one name is a
                    // prefix of another, the longer one is tried first.
                    HashSet<string> dayNames = new HashSet<string>(cultures.SelectMany(c => c.DateTimeFormat.DayNames.Where(n => !string.IsNullOrEmpty(n))));
                    localeDayNames = "(?<booleanTextGroupWEEKDAY>" + string.Join(@"|", dayNames.OrderByDescending(n => n.Length)) + ")";
                }
                return "(?<booleanText>" + localeDayNames + ")";
            }
            else if (input == "ddd")
            {
                if (string.IsNullOrEmpty(localeAbbreviatedDayNames))
                {
                    HashSet<string> abbreviatedDayNames = new HashSet<string>(cultures.SelectMany(c => c.DateTimeFormat.AbbreviatedDayNames.Where(n => !string.IsNullOrEmpty(n))));
                    // Trailing dots are trimmed so text with or without the dot fits. The weekday
                    // is matched and captured, but no date value is taken from it.
                    localeAbbreviatedDayNames = "(?<booleanTextGroupABBRDAY>" + string.Join(@"|", abbreviatedDayNames.Select(n => n.TrimEnd('.')).OrderByDescending(n => n.Length)) + ")";
                }
                return "(?<booleanText>" + localeAbbreviatedDayNames + ")";
            }
            else if (input == "d")
            {
                // Alternatives run 1, 2, …, 31. For the text "12", the engine first takes "1" and
                // falls back to "12" only if the rest of the pattern then fails.
                return "(?<booleanTextGroupDAY2>" + string.Join(@"|", Enumerable.Range(1, 31)) + ")";
            }
            else if (input == "dd")
            {
                // The padded day group is the one GetDateTimeFromMatch reads first.
                return "(?<booleanTextGroupDAY>" + string.Join(@"|", Enumerable.Range(1, 31).Select(d => d.ToString("00"))) + ")";
            }
            else if (input == "MMMM")
            {
                if (string.IsNullOrEmpty(localeMonthNames))
                {
                    // Full and genitive names are merged so that either form matches; both are
                    // mapped to numbers in monthNumbers.
                    HashSet<string> monthNames = new HashSet<string>(cultures.SelectMany(c => c.DateTimeFormat.MonthNames.Where(n => !string.IsNullOrEmpty(n))).Concat(cultures.SelectMany(c => c.DateTimeFormat.MonthGenitiveNames.Where(n => !string.IsNullOrEmpty(n)))).OrderByDescending(n => n.Length));
                    localeMonthNames = "(?<booleanTextGroupMONTH4>" + string.Join(@"|", monthNames) + ")";
                }
                return "(?<booleanText>" + localeMonthNames + ")";
            }
            else if (input == "MMM")
            {
                if (string.IsNullOrEmpty(localeAbbreviatedMonthNames))
                {
                    HashSet<string> abbreviatedMonthNames = new HashSet<string>(cultures.SelectMany(c => c.DateTimeFormat.AbbreviatedMonthNames.Where(n => !string.IsNullOrEmpty(n))).Concat(cultures.SelectMany(c => c.DateTimeFormat.AbbreviatedMonthGenitiveNames.Where(n => !string.IsNullOrEmpty(n)))).OrderByDescending(n => n.Length));
                    // Dots are trimmed as for day abbreviations;
                    // MonthOfAbbreviatedMonthStringToInt adds them back when looking up the
                    // captured name.
                    localeAbbreviatedMonthNames = "(?<booleanTextGroupMONTH3>" + string.Join(@"|", abbreviatedMonthNames.Select(n => n.TrimEnd('.'))) + ")";
                }
                return "(?<booleanText>" + localeAbbreviatedMonthNames + ")";
            }
            else if (input == "MM")
            {
                // Only 01 to 12 are admitted, so an out-of-range two-digit month never matches.
                return "(?<booleanTextGroupMONTH2>" + string.Join(@"|", Enumerable.Range(1, 12).Select(d => d.ToString("00"))) + ")";

            }
            else if (input == "M")
            {
                return "(?<booleanTextGroupMONTH>" + string.Join(@"|", Enumerable.Range(1, 12)) + ")";

            }
            else if (input == "yyyy" || input == "yyy")
            {
                // Three or four y both require exactly four digits.
                return @"(?<booleanTextGroupYEAR>\d\d\d\d)";
            }
            else if (input == "yy")
            {
                // Two digits, parsed later with the "yy" rule.
                return @"(?<booleanTextGroupABBREYEAR>\d\d)";
            }
            else if (input == "y")
            {
                // A single digit in a group that GetDateTimeFromMatch does not read.
                return @"(?<booleanTextGroupABBREYEAR2>\d)";
            }
            // Not reached from ConvertDatePatternToRegex, whose token pattern passes only the
            // tokens handled above.
            return string.Empty;
        }
        /// <summary>
        /// Every date passes when the check is off. Otherwise both bounds are inclusive and
        /// compared as full DateTime values, and dates parsed here always carry a midnight time.
        /// </summary>
        private static bool CheckDateIsBetween(DateTime dt, DataExtractionRuleVerifications verificationData)
        {
            if (!verificationData.DateVerification.CheckDateIsBetween)
            {
                return true;
            }
            return dt >= verificationData.DateVerification.DateFrom && dt <= verificationData.DateVerification.DateTo;
        }
    }
}
