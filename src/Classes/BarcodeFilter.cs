/*
 * Stores one barcode filter's settings: whether a barcode must be present or absent, which format
 * and image preprocessing to use, the value texts to match and not match, and which pages to
 * search. The settings are plain get/set pairs, and a static helper turns an operator into its
 * localized display label.
 */
using System;
using PDFShared.Classes._Data;

namespace PDFShared.Classes
{
    public class BarcodeFilter
    {
        public enum ComparisonOperators
        {
            None,
            MustContainBarcode,
            MustNotContainBarcode
        }

        /// <summary>
        /// Left at the enum default, None, until set.
        /// </summary>
        ComparisonOperators iOperator;
        Barcode.Formats iBarcodeFormat = Barcode.Formats.QRCode;
        Barcode.Preprocessings iBarcodePreprocessing = Barcode.Preprocessings.Balanced;
        string sBarcodeValue = String.Empty;
        string sBarcodeValueDNC = String.Empty;
        /// <summary>
        /// Each filter gets its own restriction object, so edits through one filter do not reach
        /// another unless the setter is given a shared instance.
        /// </summary>
        PageRangeRestriction iPageRestriction = new PageRangeRestriction();

        public ComparisonOperators Operator
        {
            get { return iOperator; }
            set { iOperator = value; }
        }

        public Barcode.Formats BarcodeFormat
        {
            get { return iBarcodeFormat; }
            set { iBarcodeFormat = value; }
        }

        public Barcode.Preprocessings BarcodePreprocessing
        {
            get { return iBarcodePreprocessing; }
            set { iBarcodePreprocessing = value; }
        }

        public string BarcodeValue
        {
            get { return sBarcodeValue; }
            set { sBarcodeValue = value; }
        }

        public string BarcodeValueDNC
        {
            get { return sBarcodeValueDNC; }
            set { sBarcodeValueDNC = value; }
        }

        public PageRangeRestriction PageRestriction
        {
            get { return iPageRestriction; }
            set { iPageRestriction = value; }
        }

        /// <summary>
        /// Maps each operator to its localized text; a value outside the enum, such as a cast from
        /// an unlisted integer, gets an empty string.
        /// </summary>
        public static string GetOperatorName(ComparisonOperators compOperator)
        {
            string sName;

            switch (compOperator)
            {
                case ComparisonOperators.None:
                    {
                        sName = LanguageStrings.cNone;
                    } break;

                case ComparisonOperators.MustContainBarcode:
                    {
                        sName = LanguageStrings.cMustContainBarcode;
                    } break;

                case ComparisonOperators.MustNotContainBarcode:
                    {
                        sName = LanguageStrings.cMustNotContainBarcode;
                    } break;

                default:
                    {
                        sName = String.Empty;
                    } break;
            }

            return sName;
        }
    }
}
