/*
 * Checks data extraction end to end against a one-page invoice PDF that Read assembles by hand in
 * a temp file. Each test builds a Profile through AddRule, optionally narrows date rules with
 * AnyDateBetween, then hands the profile and PDF to DataExtractionManager. The first test reads a
 * keyword value, a date in a custom saved format, text inside an area, a QR code and two
 * any-format dates told apart by range. The second makes a length check fail and compares the
 * error text.
 */
using PDFShared.Classes;
using PDFShared.Classes._Data;
using PDFShared.Classes._Service;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PDFShared.Tests
{
    public class DataExtractionTests
    {
        [Fact]
        public void RulesReadKeywordDateAreaAndBarcode()
        {
            DateFormatLists lists = DateFormatLists.Load();
            // This custom pattern matches the page's "12.03.2024", which the Date rule selects
            // through FormatListId.
            DateFormatList format = new DateFormatList { Items = new List<string> { "dd.MM.yyyy" } };
            lists.Items.Add(format);
            lists.Save();

            Profile profile = new Profile();
            DataExtractionRule date = AddRule(profile, 2, "Date", DataDetermination.DeterminationTypes.Keyword, "");
            date.General.DataType.Type = DataType.Types.Date;
            date.General.DataType.DateData.SearchForLocaleDateFormat = false;
            date.General.DataType.DateData.SearchForCustomDateFormat = true;
            date.General.DataType.DateData.FormatListId = format.Id;
            AddRule(profile, 1, "InvoiceNo", DataDetermination.DeterminationTypes.Keyword, "Invoice No:");
            DataExtractionRule area = AddRule(profile, 3, "Customer", DataDetermination.DeterminationTypes.Area, null);
            // With y measured down from the top, the "ACME Ltd" baseline at 600 sits 792 - 600 =
            // 192 below the page top, inside 177 to 202, and x = 350 lies within 340 to 490.
            area.DataDetermination.AreaLeft = 340;
            area.DataDetermination.AreaTop = 177;
            area.DataDetermination.AreaWidth = 150;
            area.DataDetermination.AreaHeight = 25;
            AddRule(profile, 4, "Order", DataDetermination.DeterminationTypes.Barcode, null);
            // Two searches for a date in any format over the same text, told apart by their date ranges.
            AnyDateBetween(AddRule(profile, 5, "Printed", DataDetermination.DeterminationTypes.Keyword, ""), 1, 1);
            AnyDateBetween(AddRule(profile, 6, "Invoiced", DataDetermination.DeterminationTypes.Keyword, ""), 3, 12);

            bool read = Read(profile, out List<DataExtractionResult> results, out string error);
            // The format is removed before the asserts run, so a failing assert does not leave it
            // in the saved lists.
            lists.Items.Remove(format);
            lists.Save();

            Assert.True(read, error);
            // The values follow rule ids 1 to 6, not the order the rules were added; "Printed"
            // gets 2024-01-05 because only that date falls within 1 to 28 January.
            Assert.Equal(new[] { "4711", "12.03.2024", "ACME Ltd", "PO-8842", "2024-01-05", "12.03.2024" }, results.Select(r => r.Value));
        }

        [Fact]
        public void VerificationRejectsValue()
        {
            Profile profile = new Profile();
            DataExtractionRule rule = AddRule(profile, 1, "InvoiceNo", DataDetermination.DeterminationTypes.Keyword, "Invoice No:");
            rule.Verifications.TextVerification.NumberOfChars.Operator = NumberVerification.ComparisonOperators.EqualTo;
            // The keyword value "4711" has four characters, so an exact count of 6 makes
            // verification fail.
            rule.Verifications.TextVerification.NumberOfChars.Value1 = 6;

            Assert.False(Read(profile, out _, out string error));
            // The error text is the rule name, a colon and space, then the failed verification's
            // description.
            Assert.Equal("InvoiceNo: " + Verifier.GetVerificationFailureDescription(Verifier.Verifications.NumberOfChars), error);
        }

        private static DataExtractionRule AddRule(Profile profile, int id, string name, DataDetermination.DeterminationTypes type, string keyword)
        {
            DataExtractionRule rule = new DataExtractionRule();
            rule.General.Id = id;
            rule.General.Name = name;
            rule.DataDetermination.DeterminationType = type;
            rule.DataDetermination.Keyword = keyword;
            profile.ExtractionRules.Items.Add(rule);
            return rule;
        }

        private static void AnyDateBetween(DataExtractionRule rule, int fromMonth, int toMonth)
        {
            rule.General.DataType.Type = DataType.Types.Date;
            rule.General.DataType.DateData.SearchForLocaleDateFormat = false;
            rule.General.DataType.DateData.SearchForAnyDateFormat = true;
            rule.Verifications.DateVerification.CheckDateIsBetween = true;
            rule.Verifications.DateVerification.DateFrom = new System.DateTime(2024, fromMonth, 1);
            rule.Verifications.DateVerification.DateTo = new System.DateTime(2024, toMonth, 28);
        }

        /// <summary>
        /// Reads as TaskOperator does, from an invoice page the test writes: a printing date in
        /// another format, the invoice number, its date, a customer in the top right and a QR code.
        /// </summary>
        private static bool Read(Profile profile, out List<DataExtractionResult> results, out string error)
        {
            AppData.OriginalCulture = CultureInfo.CurrentCulture;
            // Three text lines start at (72, 740) and step down 20 points each; the customer is
            // drawn separately at (350, 600), inside the Customer rule's area.
            var content = new StringBuilder("BT /F1 12 Tf 72 740 Td (Printed 2024-01-05) Tj 0 -20 Td (Invoice No: 4711) Tj 0 -20 Td (Invoice date: 12.03.2024) Tj ET\nBT /F1 12 Tf 350 600 Td (ACME Ltd) Tj ET\n");
            // Requesting size 0 yields the smallest matrix. Each dark module becomes a 4-point
            // filled square, with y subtracted because matrix rows grow downward while PDF y grows
            // upward.
            ZXing.Common.BitMatrix code = new ZXing.QrCode.QRCodeWriter().encode("PO-8842", ZXing.BarcodeFormat.QR_CODE, 0, 0);
            for (int y = 0; y < code.Height; y++)
                for (int x = 0; x < code.Width; x++)
                    if (code[x, y])
                        content.Append($"{72 + 4 * x} {500 - 4 * y} 4 4 re f\n");

            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                $"<< /Length {content.Length} >>\nstream\n{content}endstream"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                // Each offset is taken before the "n 0 obj" header, as the xref table needs the
                // byte position where each object starts.
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            int xref = pdf.Length;
            // Entry 0 is the required free-list head with generation 65535, so object numbers 1 to
            // 5 line up with the offsets that follow.
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            // Each entry is exactly 20 bytes: a 10-digit offset, space, 5-digit generation, space,
            // "n", space and newline.
            offsets.ForEach(o => pdf.Append($"{o:D10} 00000 n \n"));
            // startxref gives the byte position of the "xref" keyword, recorded before the table
            // was appended.
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);

            PDFInfo pdfInfo = new PDFInfo(path, -1, out string _, true);
            return new DataExtractionManager().TryGetDataExtractionResults(profile, pdfInfo, out results, out error);
        }
    }
}
