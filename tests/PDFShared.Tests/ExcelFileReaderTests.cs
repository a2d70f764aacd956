/*
 * Builds a minimal .xlsx package by hand in a temp file and checks what
 * ExcelFileReader.TryGetValuesFromFile returns from it. WriteXlsx zips the parts a workbook needs,
 * with the sheet rows passed in as ready XML. Cell writes each value as an inline string, so no
 * shared-strings part is needed. The test then checks the pairs read from columns A and B, and the
 * result for a path that does not exist.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using PDFShared.Classes;
using Xunit;

namespace PDFShared.Tests
{
    public class ExcelFileReaderTests
    {
        [Fact]
        public void TryGetValuesFromFile_ReadsColumnsAAndB_SkipsRowsWithoutA()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            // Row 2 has only a B cell and row 3 only an A cell; the values carry a newline and a
            // tab.
            WriteXlsx(path, "<row r=\"1\">" + Cell("A1", "Key1") + Cell("B1", "Val\n1") + "</row>"
                + "<row r=\"2\">" + Cell("B2", "no key") + "</row>"
                + "<row r=\"3\">" + Cell("A3", "Key\t3") + "</row>");

            Assert.True(ExcelFileReader.TryGetValuesFromFile(path, out var values, out var errorMsg), errorMsg);
            // The row without A is dropped and a missing B reads as an empty string. The newline
            // and tab are gone, so "Val\n1" comes back as "Val1".
            Assert.Equal(new List<(string, string)> { ("Key1", "Val1"), ("Key3", "") }, values);

            // A missing file gives false and a message instead of an exception.
            Assert.False(ExcelFileReader.TryGetValuesFromFile(path + ".missing", out _, out errorMsg));
            Assert.NotEmpty(errorMsg);
        }

        /// <summary>
        /// The text goes into the XML as is, so it must hold no markup characters such as &lt; or
        /// &amp;.
        /// </summary>
        private static string Cell(string reference, string text) => $"<c r=\"{reference}\" t=\"inlineStr\"><is><t>{text}</t></is></c>";

        private static void WriteXlsx(string path, string rows)
        {
            const string relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = $"<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"{relationships}/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = $"<workbook xmlns=\"{main}\" xmlns:r=\"{relationships}\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = $"<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"{relationships}/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = $"<worksheet xmlns=\"{main}\"><sheetData>{rows}</sheetData></worksheet>",
            };
            using (var archive = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                foreach (var part in parts)
                {
                    // UTF-8 without a byte order mark. Disposing the writer closes the entry
                    // stream before the next entry is created, since a Create-mode archive allows
                    // one open entry at a time.
                    using (var writer = new StreamWriter(archive.CreateEntry(part.Key).Open(), new UTF8Encoding(false)))
                        writer.Write(part.Value);
                }
            }
        }
    }
}
