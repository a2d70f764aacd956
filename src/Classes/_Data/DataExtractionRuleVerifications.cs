/*
 * Holds the checks a rule's extracted value can face, grouped by kind: text checks on length, line
 * count, content and single characters, then a number range and a date range. Every group and
 * every check object is created together with the instance, so a fresh instance starts with no
 * null parts and all checks off.
 */
using System;
using System.Collections.Generic;

namespace PDFShared.Classes._Data
{
    /// <summary>
    /// The checks an extracted value must pass (see Verifier). Every check is off until it is set:
    /// an empty text, the operator None or an empty list passes.
    /// </summary>
    public class DataExtractionRuleVerifications
    {
        public DataExtractionRuleVerifications()
        {
        }

        public TextVerificationData TextVerification { get; set; } = new TextVerificationData();

        public NumberVerificationData NumberVerification { get; set; } = new NumberVerificationData();

        public DateVerificationData DateVerification { get; set; } = new DateVerificationData();

        /// <summary>
        /// Each pattern has its own TextCheck object, so the positive and negative form of a check
        /// (e.g. TextDoesContain and TextDoesNotContain) can be set side by side.
        /// </summary>
        public class TextVerificationData
        {
            public NumberVerification NumberOfChars { get; set; } = new NumberVerification();

            public NumberVerification NumberOfLines { get; set; } = new NumberVerification();

            public TextCheck TextIsEqualTo { get; set; } = new TextCheck();

            public TextCheck TextIsNotEqualTo { get; set; } = new TextCheck();

            public TextCheck TextDoesContain { get; set; } = new TextCheck();

            public TextCheck TextDoesNotContain { get; set; } = new TextCheck();

            public TextCheck TextDoesStartWith { get; set; } = new TextCheck();

            public TextCheck TextDoesNotStartWith { get; set; } = new TextCheck();

            public TextCheck TextDoesEndWith { get; set; } = new TextCheck();

            public TextCheck TextDoesNotEndWith { get; set; } = new TextCheck();

            public TextCheck TextDoesMatchRegex { get; set; } = new TextCheck();

            public TextCheck TextDoesNotMatchRegex { get; set; } = new TextCheck();

            /// <summary>
            /// The character checks sit in a wrapper object rather than a bare list; each item
            /// tests one character at a 1-based index counted from the start or the end.
            /// </summary>
            public CharacterVerificationList CharacterVerifications { get; set; } = new CharacterVerificationList();
        }

        /// <summary>
        /// The pattern of one text check; "\#" separates parts that must all pass and "\\"
        /// alternatives within a part.
        /// </summary>
        public class TextCheck
        {
            public string Text { get; set; } = string.Empty;
        }

        public class CharacterVerificationList
        {
            public List<CharacterVerification> Items { get; set; } = new List<CharacterVerification>();
        }

        /// <summary>
        /// The range counts only while CheckNumberIsBetween is set; NumberFrom and NumberTo both
        /// start at 0, so turning the flag on without setting them leaves the range 0 to 0.
        /// </summary>
        public class NumberVerificationData
        {
            public bool CheckNumberIsBetween { get; set; }

            public decimal NumberFrom { get; set; }

            public decimal NumberTo { get; set; }
        }

        public class DateVerificationData
        {
            public bool CheckDateIsBetween { get; set; }

            /// <summary>
            /// The bounds start at the smallest and largest DateTime values, so setting only one
            /// bound leaves the other at the widest value DateTime can hold.
            /// </summary>
            public DateTime DateFrom { get; set; } = DateTime.MinValue;

            public DateTime DateTo { get; set; } = DateTime.MaxValue;
        }
    }
}
