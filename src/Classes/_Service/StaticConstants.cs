namespace PDFShared.Classes._Service
{
    public static class StaticConstants
    {
        public const string cReason = "\"";
        public const string cReadingPDFFileSuccessfullyFailed = " Reading the PDF file failed.";

        // Licence key of the PDF library: placeholders, as everywhere else in this copy.
        public const string PDFUtilityKeyData = "<PDF_LICENSE_KEY_HEX>";
        public const string PDFUtilityKeyPassword = "<PDF_LICENSE_KEY_PASSWORD>";
    }
}
