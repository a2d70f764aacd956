/*
 * Checks a profile's file filter on PDFs in a fresh temp folder: one whose name contains the name
 * condition and one whose name does not. It then checks the same filter again with a barcode
 * condition added.
 */
using System.Collections.Generic;
using System.IO;
using PDFShared.Classes;
using Xunit;

namespace PDFShared.Tests
{
    public class FilterTests
    {
        [Fact]
        public void ProfileFilter_AcceptsAMatchingFileAndRejectsAnotherWithoutError()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FilterTests_" + System.Guid.NewGuid().ToString("N"))).FullName;
            string invoice = Path.Combine(folder, "Invoice 12.pdf");
            string letter = Path.Combine(folder, "letter.pdf");
            File.WriteAllText(invoice, "%PDF-1.4");
            File.WriteAllText(letter, "%PDF-1.4");

            Profile profile = new Profile();
            profile.Filter.FILE_Name_C = "invoice";

            // The condition is lowercase and the file name capitalized, so the match is expected
            // to ignore case.
            Assert.True(profile.Filter.IsValidFile(new PDFInfo(invoice, -1, out _, false), out string message, out List<Filter.Criteria> criteria));
            Assert.False(profile.Filter.IsValidFile(new PDFInfo(letter, -1, out _, false), out message, out criteria));
            Assert.Equal(string.Empty, message);
            // A plain mismatch yields no message, only the criterion that failed.
            Assert.Equal(new List<Filter.Criteria> { Filter.Criteria.FileName }, criteria);

            // A barcode condition looks at every page when its page restriction is left as it is.
            profile.Filter.PDF_Barcode.Operator = BarcodeFilter.ComparisonOperators.MustContainBarcode;
            // The name still contains "Invoice", so the name condition passes and the result turns
            // on the QR code drawn on its page.
            string coded = ProcessorTests.MakePdf(Path.Combine(folder, "Invoice 13.pdf"), new[] { "Order" }, qrCodes: new[] { "PO-8842" });
            Assert.True(profile.Filter.IsValidFile(new PDFInfo(coded, -1, out _, false), out message, out criteria), message);
        }
    }
}
