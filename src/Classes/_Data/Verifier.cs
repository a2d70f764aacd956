/*
 * Checks text extracted for a data extraction rule against a rule's verification settings and
 * reports the first check that fails. GetIsValid first rejects empty text unless the data type or
 * the constructor flag allows it, then picks the checks by data type. Text, date and number checks
 * are private rule methods that all read the shared _extractedText field. Query types check their
 * configuration, and dynamic lists are loaded from disk. TryGetNumber may rewrite _extractedText
 * while trying to parse it, so checks run after it on the same instance see the rewritten text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text.RegularExpressions;
using System.IO;

namespace PDFShared.Classes._Data
{
    public class Verifier
    {
        #region Fields

        /// <summary>
        /// Input for every check on this instance; TryGetNumberCultureIndependent overwrites it
        /// with its normalized form.
        /// </summary>
        private string _extractedText;
        /// <summary>
        /// When true, empty or null extracted text gets past the first empty-text check in
        /// GetIsValid, whatever the data type.
        /// </summary>
        private bool _allowEmptyResult;

        /// <summary>
        /// Only TryGetDate reads this rule, for its data type's date-search setting and as input to
        /// DateRegexBuilder; the constructor replaces the initial instance.
        /// </summary>
        private DataExtractionRule _rule = new DataExtractionRule();

        #endregion

        #region Constructor

        /// <summary>
        /// The rule passed here drives date parsing only; the verification settings to check are
        /// passed separately to GetIsValid.
        /// </summary>
        public Verifier(DataExtractionRule rule, string extractedText, bool allowEmptyResult = false)
        {
            _rule = rule;
            _extractedText = extractedText;
            _allowEmptyResult = allowEmptyResult;
        }

        #endregion

        #region Probe

        /// <summary>
        /// Built once when the type is first used and shared by all instances; TryGetDate and
        /// TryGetNumberCultureIndependent try each of these cultures in turn as a last resort.
        /// </summary>
        private static CultureInfo[] _cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);

        #endregion

        #region Get Methods

        /// <summary>
        /// Returns true when every check for the data type passes; otherwise it returns false and
        /// sets failedVerification to the failing check so a caller can pass it to
        /// GetVerificationFailureDescription. Data types with no case in the switch pass once the
        /// empty-text test is through.
        /// </summary>
        public bool GetIsValid(DataExtractionRuleVerifications verifications, DataType dataType, out Verifications failedVerification)
        {
            // Empty text fails unless the query type allows empty results or the instance was
            // built with allowEmptyResult; when allowed, the type checks still run on the empty
            // text.
            if (string.IsNullOrEmpty(_extractedText))
            {
                if (!(dataType.Type == DataType.Types.Query && dataType.QueryData.AllowEmptyQueryResult) &&
                    !(dataType.Type == DataType.Types.QueryWithList && dataType.QueryListData.AllowEmptyQueryResult) &&
                    !_allowEmptyResult)
                {
                    failedVerification = Verifications.ExtractedTextIsEmpty;

                    return false;
                }
            }

            // Assigned before the switch so the out parameter holds None on every path that ends
            // in success.
            failedVerification = Verifications.None;

            switch (dataType.Type)
            {
                case DataType.Types.Text:
                    {
                        // Each entry pairs a check with the value reported when it fails; every
                        // check returns true when its setting is empty or inactive, so only
                        // configured checks can fail.
                        Dictionary<Verifications, Func<DataExtractionRuleVerifications, bool>> textRuleMap = new Dictionary<Verifications, Func<DataExtractionRuleVerifications, bool>>()
                        {
                            { Verifications.NumberOfChars, CheckRuleNumberOfChars },
                            { Verifications.NumberOfLines, CheckRuleNumberOfLines },
                            { Verifications.TextIsEqualTo, CheckRuleTextIsEqualTo },
                            { Verifications.TextIsNotEqualTo, CheckRuleTextIsNotEqualTo },
                            { Verifications.TextDoesContain, CheckRuleTxtDoesContain },
                            { Verifications.TextDoesNotContain, CheckRuleTextDoesNotContain },
                            { Verifications.TextDoesStartWith, CheckRuleTextDoesStartWith },
                            { Verifications.TextDoesNotStartWith, CheckRuleTextDoesNotStartWith },
                            { Verifications.TextDoesEndWith, CheckRuleTextDoesEndWith },
                            { Verifications.TextDoesNotEndWith, CheckRuleTextDoesNotEndWith },
                            { Verifications.TextDoesMatchRegex, CheckRuleTextDoesMatchRegex },
                            { Verifications.TextDoesNotMatchRegex, CheckRuleTextDoesNotMatchRegex },
                            { Verifications.CharacterVerification, CheckRuleCharacterVerification }
                        };

                        // Stops at the first check that returns false, in the dictionary's
                        // enumeration order, so only one failure is ever reported.
                        foreach (Verifications verification in textRuleMap.Keys)
                        {
                            if (!textRuleMap[verification](verifications))
                            {
                                failedVerification = verification;

                                return false;
                            }
                        }

                        break;
                    }
                // Validity is checked alongside the range; both parse the text again through
                // TryGetDate.
                case DataType.Types.Date:
                    {
                        Dictionary<Verifications, Func<DataExtractionRuleVerifications, bool>> dateRuleMap = new Dictionary<Verifications, Func<DataExtractionRuleVerifications, bool>>()
                        {
                            { Verifications.DateIsValid, CheckRuleDateIsValid },
                            { Verifications.DateIsBetween, CheckRuleDateIsBetween }
                        };

                        foreach (Verifications verification in dateRuleMap.Keys)
                        {
                            if (!dateRuleMap[verification](verifications))
                            {
                                failedVerification = verification;

                                return false;
                            }
                        }

                        break;
                    }
                // Both checks parse through TryGetNumber, which may rewrite _extractedText on its
                // fallback path.
                case DataType.Types.Number:
                    {
                        Dictionary<Verifications, Func<DataExtractionRuleVerifications, bool>> numberRuleMap = new Dictionary<Verifications, Func<DataExtractionRuleVerifications, bool>>()
                        {
                            { Verifications.NumberIsValid, CheckRuleNumberIsValid },
                            { Verifications.NumberIsBetween, CheckRuleNumberIsBetween }
                        };

                        foreach (Verifications verification in numberRuleMap.Keys)
                        {
                            if (!numberRuleMap[verification](verifications))
                            {
                                failedVerification = verification;

                                return false;
                            }
                        }

                        break;
                    }
                // Query checks look only at the query configuration, not at the extracted text; at
                // least one search term must be set.
                case DataType.Types.Query:
                    {
                        if (string.IsNullOrEmpty(dataType.QueryData.SearchTermDC) && string.IsNullOrEmpty(dataType.QueryData.SearchTermDNC))
                        {
                            failedVerification = Verifications.QueryTextIsEmpty;

                            return false;
                        }

                        // The two result values must differ for the query to tell its outcomes
                        // apart; equal values fail.
                        if (dataType.QueryData.ValueDC == dataType.QueryData.ValueDNC)
                        {
                            failedVerification = Verifications.QueryResultDoesNotDiffer;

                            return false;
                        }

                        break;
                    }
                case DataType.Types.QueryWithList:
                    {
                        // A manual list must have non-blank text, a non-empty delimiter, and a
                        // delimiter on every non-empty line.
                        if (dataType.QueryListData.ListType == QueryListData.ListTypes.Manual)
                        {
                            if (string.IsNullOrWhiteSpace(dataType.QueryListData.ListText))
                            {
                                failedVerification = Verifications.QueryListTextIsEmpty;

                                return false;
                            }

                            if (string.IsNullOrEmpty(dataType.QueryListData.Delimiter))
                            {
                                failedVerification = Verifications.QueryListDelimiterIsEmpty;

                                return false;
                            }

                            // Lines are split on the platform newline with empty lines dropped;
                            // for example, with delimiter ";" the list "A;1" then "B" fails
                            // because "B" has no ";".
                            if (dataType.QueryListData.ListText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Any(e => !e.Contains(dataType.QueryListData.Delimiter)))
                            {
                                failedVerification = Verifications.QueryListHasEntriesWithoutDelimiter;

                                return false;
                            }
                        }
                        else if (dataType.QueryListData.ListType == QueryListData.ListTypes.Dynamic)
                        {
                            // The dynamic list is looked up by name in the shared options; the
                            // checks then run in order: found, file exists, separator set,
                            // readable, not blank, and every line holds the separator.
                            DynamicQueryList list = _Options.Options.Instance.DynamicQueryLists.Items.FirstOrDefault(l => l.Name == dataType.QueryListData.ListName);

                            if (list == null)
                            {
                                failedVerification = Verifications.QueryListDynamicListNotFound;

                                return false;
                            }

                            if (!File.Exists(list.Path))
                            {
                                failedVerification = Verifications.QueryListFileNotFound;

                                return false;
                            }

                            if (string.IsNullOrEmpty(list.ListSeparator))
                            {
                                failedVerification = Verifications.QueryListDelimiterIsEmpty;

                                return false;
                            }

                            string text = string.Empty;

                            // Any exception while reading the list file is reported as
                            // QueryListFileError rather than thrown.
                            try
                            {
                                text = ListReader.GetListText(list);
                            }
                            catch (Exception)
                            {
                                failedVerification = Verifications.QueryListFileError;

                                return false;
                            }

                            if (string.IsNullOrWhiteSpace(text))
                            {
                                failedVerification = Verifications.QueryListTextIsEmpty;

                                return false;
                            }

                            // Same per-line separator rule as the manual list, applied to the text
                            // read from the file.
                            if (text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Any(e => !e.Contains(list.ListSeparator)))
                            {
                                failedVerification = Verifications.QueryListHasEntriesWithoutDelimiter;

                                return false;
                            }
                        }

                        break;
                    }
            }

            return true;
        }

        /// <summary>
        /// Maps a failure value to a translated message, with the English text as the fallback
        /// passed to the translator; None and values with no case give an empty string.
        /// </summary>
        public static string GetVerificationFailureDescription(Verifications verification)
        {
            switch (verification)
            {
                case Verifications.None:
                    return string.Empty;
                case Verifications.ExtractedTextIsEmpty:
                    return Translator.GetTranslation("Check_Error_ExtractedTextIsEmpty", "No text could be extracted.");
                case Verifications.NumberOfChars:
                    return Translator.GetTranslation("Check_Error_NumberOfChars", "Number of characters are not as expected.");
                case Verifications.NumberOfLines:
                    return Translator.GetTranslation("Check_Error_NumberOfLines", "Number of lines are not as expected.");
                case Verifications.TextIsEqualTo:
                    return Translator.GetTranslation("Check_Error_TextsAreNotEqual", "Text not equal as expected.");
                case Verifications.TextIsNotEqualTo:
                    return Translator.GetTranslation("Check_Error_TextsAreEqual", "Text is equal.");
                case Verifications.TextDoesContain:
                    return Translator.GetTranslation("Check_Error_TextDoesNotIncludeText", "Text does not contain expected text.");
                case Verifications.TextDoesNotContain:
                    return Translator.GetTranslation("Check_Error_TextDoesIncludeText", "Text contains unexpected text.");
                case Verifications.TextDoesStartWith:
                    return Translator.GetTranslation("Check_Error_TextDoesNotStartWith", "Text doesn't start with expected text.");
                case Verifications.TextDoesNotStartWith:
                    return Translator.GetTranslation("Check_Error_TextDoesNotNotStartWith", "Text starts with unexpected text.");
                case Verifications.TextDoesEndWith:
                    return Translator.GetTranslation("Check_Error_TextDoesNotEndWith", "Text doesn't end with expected text.");
                case Verifications.TextDoesNotEndWith:
                    return Translator.GetTranslation("Check_Error_TextDoesNotNotEndWith", "Text ends with unexpected text.");
                case Verifications.TextDoesMatchRegex:
                    return Translator.GetTranslation("Check_Error_TextDoesNotMatchRegex", "Text does not match regular expression.");
                case Verifications.TextDoesNotMatchRegex:
                    return Translator.GetTranslation("Check_Error_TextDoesNotNotMatchRegex", "Text does not match the negative regular expression.");
                case Verifications.CharacterVerification:
                    return Translator.GetTranslation("Check_Error_CharacterVerification", "Text does not match \"Character Verification\".");
                case Verifications.DateIsValid:
                    // The message holds a {0} placeholder, filled with the platform newline.
                    return string.Format(Translator.GetTranslation("Check_Error_DateIsValid", "Date is not valid.{0}\nThis means that the date is empty, contains characters that cannot be parsed, or a date cannot be found."), Environment.NewLine);
                case Verifications.DateIsBetween:
                    return Translator.GetTranslation("Check_Error_DateIsBetween", "Date is not within expected range.");
                case Verifications.NumberIsValid:
                    return Translator.GetTranslation("Check_Error_NumberIsValid", "Number is not valid.");
                case Verifications.NumberIsBetween:
                    return Translator.GetTranslation("Check_Error_NumberIsBetween", "Number is not within expected range.");
                case Verifications.QueryTextIsEmpty:
                    return Translator.GetTranslation("Check_Error_QueryTextIsEmpty", "Both of the text queries are empty.");
                case Verifications.QueryResultDoesNotDiffer:
                    return Translator.GetTranslation("Check_Error_QueryResultDoesNotDiffer", "Query result for both of the text queries are the same.");
                case Verifications.QueryListTextIsEmpty:
                    return Translator.GetTranslation("Check_Error_QueryListTextIsEmpty", "List is empty.");
                case Verifications.QueryListDelimiterIsEmpty:
                    return Translator.GetTranslation("Check_Error_QueryListDelimiterIsEmpty", "List separator is empty.");
                case Verifications.QueryListHasEntriesWithoutDelimiter:
                    return Translator.GetTranslation("Check_Error_QueryListHasEntriesWithoutDelimiter", "List has entries which do not include the separator.");
                case Verifications.QueryListFileNotFound:
                    return Translator.GetTranslation("Check_Error_QueryListFileNotFound", "List file couldn't be found.");
                case Verifications.QueryListFileError:
                    return Translator.GetTranslation("Check_Error_QueryListFileError", "List file processing error.");
                case Verifications.QueryListDynamicListNotFound:
                    return Translator.GetTranslation("Check_Error_QueryListDynamicListNotFound", "Selected dynamic list not found in Options.");
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region Rules

        #region Common

        /// <summary>
        /// Null text counts as length 0, so a rule such as "equal to 0" passes on null.
        /// </summary>
        private bool CheckRuleNumberOfChars(DataExtractionRuleVerifications rule)
        {
            return CheckNumberVerification(rule.TextVerification.NumberOfChars, (_extractedText ?? string.Empty).Length);
        }

        /// <summary>
        /// Lines are the entries from GetSplitListText, so \r\n, \r and \n all end a line; the
        /// count goes through the same operator logic as the character count.
        /// </summary>
        private bool CheckRuleNumberOfLines(DataExtractionRuleVerifications rule)
        {
            int n = GetSplitListText(_extractedText, true).Count;

            return CheckNumberVerification(rule.TextVerification.NumberOfLines, n);
        }

        /// <summary>
        /// This and the other text wrappers pass the rule's configured text to CheckText with the
        /// matching TextState; an empty configured text passes.
        /// </summary>
        private bool CheckRuleTextIsEqualTo(DataExtractionRuleVerifications rule)
        {
            return CheckText(rule.TextVerification.TextIsEqualTo.Text, TextState.TextIsEqual);
        }

        private bool CheckRuleTextIsNotEqualTo(DataExtractionRuleVerifications rule)
        {
            return CheckText(rule.TextVerification.TextIsNotEqualTo.Text, TextState.TextIsNotEqual);
        }

        private bool CheckRuleTxtDoesContain(DataExtractionRuleVerifications rule)
        {
            return CheckText(rule.TextVerification.TextDoesContain.Text, TextState.TextContains);
        }

        private bool CheckRuleTextDoesNotContain(DataExtractionRuleVerifications rule)
        {
            return CheckText(rule.TextVerification.TextDoesNotContain.Text, TextState.TextDoesNotContain);
        }

        private bool CheckRuleTextDoesStartWith(DataExtractionRuleVerifications rule)
        {
            return CheckText(rule.TextVerification.TextDoesStartWith.Text, TextState.TextStartsWith);
        }

        private bool CheckRuleTextDoesNotStartWith(DataExtractionRuleVerifications rule)
        {
            return CheckText(rule.TextVerification.TextDoesNotStartWith.Text, TextState.TextNotStartsWith);
        }

        private bool CheckRuleTextDoesEndWith(DataExtractionRuleVerifications rule)
        {
            return CheckText(rule.TextVerification.TextDoesEndWith.Text, TextState.TextEndsWith);
        }

        private bool CheckRuleTextDoesNotEndWith(DataExtractionRuleVerifications rule)
        {
            return CheckText(rule.TextVerification.TextDoesNotEndWith.Text, TextState.TextNotEndsWith);
        }

        /// <summary>
        /// An empty pattern passes. An invalid pattern, or null extracted text that makes IsMatch
        /// throw, is logged and counts as a failure.
        /// </summary>
        private bool CheckRuleTextDoesMatchRegex(DataExtractionRuleVerifications rule)
        {
            try
            {
                return string.IsNullOrEmpty(rule.TextVerification.TextDoesMatchRegex.Text)
                    || new Regex(rule.TextVerification.TextDoesMatchRegex.Text).IsMatch(_extractedText);
            }
            catch (Exception e)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(e));

                return false;
            }
        }

        /// <summary>
        /// Same handling as the positive regex check, but the check passes only when the pattern
        /// does not match.
        /// </summary>
        private bool CheckRuleTextDoesNotMatchRegex(DataExtractionRuleVerifications rule)
        {
            try
            {
                return string.IsNullOrEmpty(rule.TextVerification.TextDoesNotMatchRegex.Text)
                    || !new Regex(rule.TextVerification.TextDoesNotMatchRegex.Text).IsMatch(_extractedText);
            }
            catch (Exception e)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(e));

                return false;
            }
        }

        /// <summary>
        /// With no character verifications configured the check passes; otherwise each item must
        /// pass.
        /// </summary>
        private bool CheckRuleCharacterVerification(DataExtractionRuleVerifications rule)
        {
            return !rule.TextVerification.CharacterVerifications.Items.Any()
                    ||
                    (
                        rule.TextVerification.CharacterVerifications.Items.All(c => CheckCharacterVerification(c))
                    );
        }

        /// <summary>
        /// Checks one character of the extracted text, chosen by CharIndex, against one configured
        /// condition; if the index falls outside the text, every operator fails.
        /// </summary>
        private bool CheckCharacterVerification(CharacterVerification characterVerification)
        {
            char x;

            if (!TryGetCharacterFromExtractedText(out x))
                return false;

            switch (characterVerification.Operator)
            {
                // Only the first character of Text is compared; an empty Text fails both equality
                // operators.
                case CharacterVerification.ComparisonOperators.IsEqualTo:
                    return (!string.IsNullOrEmpty(characterVerification.Text)
                            &&
                            x == characterVerification.Text.First());
                case CharacterVerification.ComparisonOperators.IsNotEqualTo:
                    return (!string.IsNullOrEmpty(characterVerification.Text)
                            &&
                            x != characterVerification.Text.First());
                // Text is treated as a set of allowed characters, e.g. Text "abc" accepts 'b';
                // empty Text fails both enumeration operators, unlike the regex operators below.
                case CharacterVerification.ComparisonOperators.IsPartOfEnumeration:
                    return (!string.IsNullOrEmpty(characterVerification.Text)
                            &&
                            characterVerification.Text.Contains(x));
                case CharacterVerification.ComparisonOperators.IsNotPartOfEnumeration:
                    return (!string.IsNullOrEmpty(characterVerification.Text)
                            &&
                            !characterVerification.Text.Contains(x));
                // Classes with no case in the class switch return false, so the negated operator
                // passes for them.
                case CharacterVerification.ComparisonOperators.IsCharacterClass:
                    return CheckCharacterVerificationByCharacterClass(x, characterVerification.CharacterClass);
                case CharacterVerification.ComparisonOperators.IsNotCharacterClass:
                    return !CheckCharacterVerificationByCharacterClass(x, characterVerification.CharacterClass);
                // The single character is matched as a one-character string; an empty pattern
                // passes and an invalid pattern is logged and fails.
                case CharacterVerification.ComparisonOperators.IsRegexMatch:

                    try
                    {
                        return string.IsNullOrEmpty(characterVerification.Text)
                                || new Regex(characterVerification.Text).IsMatch(x.ToString());
                    }
                    catch (Exception e)
                    {
                        ErrorLog.Instance.Add(new ErrorLogItem(e));

                        return false;
                    }

                case CharacterVerification.ComparisonOperators.IsNotRegexMatch:

                    try
                    {
                        return string.IsNullOrEmpty(characterVerification.Text)
                                || !new Regex(characterVerification.Text).IsMatch(x.ToString());
                    }
                    catch (Exception e)
                    {
                        ErrorLog.Instance.Add(new ErrorLogItem(e));

                        return false;
                    }

                default:
                    return false;
            }

            // Local function sharing characterVerification with the enclosing method; c holds a
            // space when no character is found.
            bool TryGetCharacterFromExtractedText(out char c)
            {
                c = ' ';

                char[] chars = (_extractedText ?? string.Empty).ToCharArray();

                // The index is 1-based from either end: for "AB12", FromStart 3 gives index 2
                // ('1') and from-end 1 gives index 3 ('2'); a Number of 0 gives -1 or Length, both
                // rejected below.
                int n = characterVerification.CharIndex.Relation == CharacterVerification.CharIndexRelations.FromStart ? characterVerification.CharIndex.Number - 1 : chars.Length - characterVerification.CharIndex.Number;

                if (n < 0 || n >= chars.Length)
                    return false;

                c = chars[n];

                return true;
            }
        }

        /// <summary>
        /// Maps a character class to the matching char test; unknown classes return false.
        /// </summary>
        internal static bool CheckCharacterVerificationByCharacterClass(char c, CharacterVerification.CharacterClasses characterClass)
        {
            switch (characterClass)
            {
                case CharacterVerification.CharacterClasses.Digit:
                    return char.IsDigit(c);
                case CharacterVerification.CharacterClasses.Letter:
                    return char.IsLetter(c);
                case CharacterVerification.CharacterClasses.UpperCaseLetter:
                    return char.IsUpper(c);
                case CharacterVerification.CharacterClasses.LowerCaseLetter:
                    return char.IsLower(c);
                case CharacterVerification.CharacterClasses.AlphaNumeric:
                    return char.IsLetterOrDigit(c);
                case CharacterVerification.CharacterClasses.Punctuation:
                    return char.IsPunctuation(c);
                case CharacterVerification.CharacterClasses.WhiteSpace:
                    return char.IsWhiteSpace(c);
                default:
                    return false;
            }
        }

        #endregion

        #region Date

        /// <summary>
        /// Passes when TryGetDate finds a date; the parsed value is discarded.
        /// </summary>
        private bool CheckRuleDateIsValid(DataExtractionRuleVerifications rule)
        {
            DateTime result;

            return TryGetDate(out result);
        }

        /// <summary>
        /// The range check is opt-in; when off it passes even if the text holds no date.
        /// </summary>
        private bool CheckRuleDateIsBetween(DataExtractionRuleVerifications rule)
        {
            if (!rule.DateVerification.CheckDateIsBetween)
                return true;

            DateTime result;

            // Both bounds are inclusive and compared as full DateTime values, so the time part
            // counts.
            return TryGetDate(out result) && result >= rule.DateVerification.DateFrom && result <= rule.DateVerification.DateTo;
        }

        /// <summary>
        /// Tries parse routes in order and returns on the first success; a result equal to
        /// DateTime.MinValue counts as no date.
        /// </summary>
        public bool TryGetDate(out DateTime dateTime)
        {
            dateTime = DateTime.MinValue;

            // With date search active, the whole text is parsed with the original culture first,
            // and DateRegexBuilder then looks for the first date inside longer text.
            if (_rule.General.DataType.GetHasActiveSearchForDates())
            {
                if (DateTime.TryParse(_extractedText, AppData.OriginalCulture, DateTimeStyles.None, out dateTime))
                    return dateTime != DateTime.MinValue;

                string format;

                if (DateRegexBuilder.Instance.TryGetFirstDateTimeFromText(_extractedText, _rule, out dateTime, out format))
                    return dateTime != DateTime.MinValue;
            }
            else
            {
                // Without date search, only values with no hour, minute or second are taken; since
                // none is negative, a zero sum means all three are zero, so text parsed as 10:30
                // is rejected.
                if (DateTime.TryParse(_extractedText, AppData.OriginalCulture, DateTimeStyles.None, out dateTime) && (dateTime.Hour + dateTime.Minute + dateTime.Second == 0))
                    return dateTime != DateTime.MinValue;

                // Falls back to every known culture in turn and takes the first one whose parse
                // succeeds with a midnight time.
                foreach (CultureInfo culture in _cultures)
                {
                    if (DateTime.TryParse(_extractedText, culture, DateTimeStyles.None, out dateTime) && (dateTime.Hour + dateTime.Minute + dateTime.Second == 0))
                        return dateTime != DateTime.MinValue;
                }
            }

            return false;
        }

        #endregion

        #region Number

        /// <summary>
        /// Passes when TryGetNumber parses the text; the value is discarded.
        /// </summary>
        private bool CheckRuleNumberIsValid(DataExtractionRuleVerifications rule)
        {
            decimal result;

            return TryGetNumber(out result);
        }

        /// <summary>
        /// The range check is opt-in and its bounds are inclusive.
        /// </summary>
        private bool CheckRuleNumberIsBetween(DataExtractionRuleVerifications rule)
        {
            if (!rule.NumberVerification.CheckNumberIsBetween)
                return true;

            decimal result;

            return TryGetNumber(out result) && result >= rule.NumberVerification.NumberFrom && result <= rule.NumberVerification.NumberTo;
        }

        /// <summary>
        /// Parse attempts run in order and stop at the first success: current culture with default
        /// styles, the original culture, en-US and de-CH with any number style, and then the
        /// normalizing fallback, which changes _extractedText.
        /// </summary>
        public bool TryGetNumber(out decimal number)
        {
            return decimal.TryParse(_extractedText, out number)
                    ||
                    decimal.TryParse(_extractedText, NumberStyles.Any, AppData.OriginalCulture, out number)
                    ||
                    decimal.TryParse(_extractedText, NumberStyles.Any, new CultureInfo("en-US"), out number)
                    ||
                    decimal.TryParse(_extractedText, NumberStyles.Any, new CultureInfo("de-CH"), out number)
                    ||
                    TryGetNumberCultureIndependent(out number);
        }

        /// <summary>
        /// Rewrites the text so apostrophe-grouped numbers can parse, then tries every culture with
        /// any number style; number is 0 if none succeeds.
        /// </summary>
        private bool TryGetNumberCultureIndependent(out decimal number)
        {
            // The result is stored back into the field, so later checks on this instance see the
            // normalized text.
            _extractedText = (_extractedText ?? string.Empty).Replace("'", ".");

            _extractedText = _extractedText.Replace("’", "'");

            // Once a straight apostrophe remains, dots become commas and apostrophes become dots;
            // for example "1’234.50" becomes "1'234.50" and then "1.234,50".
            if (_extractedText.Contains("'"))
            {
                if (_extractedText.Contains("."))
                    _extractedText = _extractedText.Replace(".", ",");

                _extractedText = _extractedText.Replace("'", ".");
            }

            number = 0;

            // The first culture whose parse succeeds decides the value, so ambiguous separators
            // follow the order of the culture list.
            foreach (CultureInfo culture in _cultures)
            {
                if (decimal.TryParse(_extractedText, NumberStyles.Any, culture, out number))
                    return true;
            }

            return false;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// None means no failure; every other value names the check that failed and is the key
        /// GetVerificationFailureDescription uses for its message.
        /// </summary>
        public enum Verifications
        {
            None,
            ExtractedTextIsEmpty,
            NumberOfChars,
            NumberOfLines,
            TextIsEqualTo,
            TextIsNotEqualTo,
            TextDoesContain,
            TextDoesNotContain,
            TextDoesStartWith,
            TextDoesNotStartWith,
            TextDoesEndWith,
            TextDoesNotEndWith,
            TextDoesMatchRegex,
            TextDoesNotMatchRegex,
            CharacterVerification,
            DateIsValid,
            DateIsBetween,
            NumberIsValid,
            NumberIsBetween,
            QueryTextIsEmpty,
            QueryResultDoesNotDiffer,
            QueryListTextIsEmpty,
            QueryListDelimiterIsEmpty,
            QueryListHasEntriesWithoutDelimiter,
            QueryListFileNotFound,
            QueryListFileError,
            QueryListDynamicListNotFound
        }

        /// <summary>
        /// Compares a count against the configured operator; None always passes, and an unknown
        /// operator fails.
        /// </summary>
        private bool CheckNumberVerification(NumberVerification numberVerification, int n)
        {
            switch (numberVerification.Operator)
            {
                case NumberVerification.ComparisonOperators.None:
                    return true;
                case NumberVerification.ComparisonOperators.LowerThan:
                    return (n < numberVerification.Value1);
                case NumberVerification.ComparisonOperators.EqualTo:
                    return (n == numberVerification.Value1);
                case NumberVerification.ComparisonOperators.NotEqualTo:
                    return (n != numberVerification.Value1);
                case NumberVerification.ComparisonOperators.GreaterThan:
                    return (n > numberVerification.Value1);
                case NumberVerification.ComparisonOperators.Between:
                    // The bounds are sorted before comparing, so Value1 10 and Value2 2 give the
                    // inclusive range 2 to 10 and n = 5 passes.
                    return (n >= Math.Min(numberVerification.Value1, numberVerification.Value2) && n <= Math.Max(numberVerification.Value1, numberVerification.Value2));
                default:
                    return false;
            }
        }

        /// <summary>
        /// Selects the comparison CheckTextPart makes; each "Not" state inverts its positive
        /// partner.
        /// </summary>
        private enum TextState
        {
            TextIsEqual,
            TextIsNotEqual,
            TextContains,
            TextDoesNotContain,
            TextStartsWith,
            TextNotStartsWith,
            TextEndsWith,
            TextNotEndsWith
        }

        /// <summary>
        /// The configured text is a small expression: "\#" splits it into groups, all of which must
        /// pass, and "\\" splits a group into alternatives. For TextContains, "abc\\def\#ghi"
        /// requires the text to contain "abc" or "def", and also "ghi".
        /// </summary>
        private bool CheckText(string text, TextState textState)
        {
            if (string.IsNullOrEmpty(text))
                return true;

            if (_extractedText == null)
                return false;

            bool isNegation = true;

            // The two escape sequences are swapped for single marker characters so they can be
            // split on; the group marker is replaced first.
            text = text.Replace(@"\#", @"☻");
            text = text.Replace(@"\\", @"☺");

            // Empty groups are dropped, so a leading, trailing or doubled "\#" adds no condition.
            List<string> splitText = text.Split(new string[] { @"☻" }, StringSplitOptions.RemoveEmptyEntries).ToList();

            foreach (string textPart in splitText)
            {
                if (!CheckTextPart(textPart, textState))
                    return false;
            }

            // Reached only when every group passed, so the result here is true.
            return isNegation;
        }

        /// <summary>
        /// Compares the text against the alternatives of one group, ignoring case under the current
        /// culture. A positive state passes if any alternative matches; a negative state fails if
        /// any alternative matches.
        /// </summary>
        private bool CheckTextPart(string text, TextState textState)
        {
            bool isNegation = false;

            List<string> splitText = text.Split(new string[] { @"☺" }, StringSplitOptions.RemoveEmptyEntries).ToList();

            // Each branch returns at the first match; when none matches, isNegation gives false
            // for positive states and true for negative ones.
            if (textState == TextState.TextIsEqual)
            {
                isNegation = false;

                foreach (string t in splitText)
                {
                    if (_extractedText.Equals(t, StringComparison.CurrentCultureIgnoreCase))
                        return true;
                }
            }
            else if (textState == TextState.TextIsNotEqual)
            {
                isNegation = true;

                foreach (string t in splitText)
                {
                    if (_extractedText.Equals(t, StringComparison.CurrentCultureIgnoreCase))
                        return false;
                }
            }
            else if (textState == TextState.TextContains)
            {
                isNegation = false;

                foreach (string t in splitText)
                {
                    if (_extractedText.IndexOf(t, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        return true;
                }
            }
            else if (textState == TextState.TextDoesNotContain)
            {
                isNegation = true;

                foreach (string t in splitText)
                {
                    if (_extractedText.IndexOf(t, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        return false;
                }
            }
            else if (textState == TextState.TextStartsWith)
            {
                isNegation = false;

                foreach (string t in splitText)
                {
                    if (_extractedText.StartsWith(t, StringComparison.CurrentCultureIgnoreCase))
                        return true;
                }
            }
            else if (textState == TextState.TextNotStartsWith)
            {
                isNegation = true;

                foreach (string t in splitText)
                {
                    if (_extractedText.StartsWith(t, StringComparison.CurrentCultureIgnoreCase))
                        return false;
                }
            }
            else if (textState == TextState.TextEndsWith)
            {
                isNegation = false;

                foreach (string t in splitText)
                {
                    if (_extractedText.EndsWith(t, StringComparison.CurrentCultureIgnoreCase))
                        return true;
                }
            }
            else if (textState == TextState.TextNotEndsWith)
            {
                isNegation = true;

                foreach (string t in splitText)
                {
                    if (_extractedText.EndsWith(t, StringComparison.CurrentCultureIgnoreCase))
                        return false;
                }
            }

            // Also reached when the group has no alternatives left after the split, which fails
            // positive states and passes negative ones.
            return isNegation;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Splits text into lines for the line count and for other callers in the assembly; null is
        /// treated as empty text.
        /// </summary>
        internal static List<string> GetSplitListText(string listText, bool removeEmptyEntries)
        {
            // \r\n is replaced before a lone \r, so a Windows line ending becomes a single \n
            // rather than two.
            listText = (listText ?? string.Empty).Replace("\r\n", "\n").Replace("\r", "\n");

            List<string> entries = new List<string>(listText.Split(new string[] { "\n" }, StringSplitOptions.None));

            if (!removeEmptyEntries)
                entries.RemoveAll(e => string.IsNullOrEmpty(e));

            return entries;
        }

        #endregion

        #endregion
    }
}
