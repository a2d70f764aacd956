// Stands in for FlexCel's XlsAdapter.XlsFile (TMS FlexCel); reads the first sheet through ExcelDataReader.
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace FlexCel.XlsAdapter
{
    public class XlsFile
    {
        private readonly List<object[]> _rows = new List<object[]>();

        public XlsFile(string fileName)
        {
            using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    for (var col = 0; col < row.Length; col++)
                        row[col] = reader.GetValue(col);
                    _rows.Add(row);
                }
            }
        }

        public int RowCount => _rows.Count;

        /// <summary>
        /// Rows are 1-based; the count runs to the last cell of the row that holds a value.
        /// </summary>
        public int ColCountInRow(int row)
        {
            var cells = _rows[row - 1];
            for (var col = cells.Length; col > 0; col--)
            {
                if (cells[col - 1] != null)
                    return col;
            }
            return 0;
        }

        /// <summary>
        /// Rows and columns are 1-based; an empty cell gives an empty string.
        /// </summary>
        public string GetStringFromCell(int row, int col)
        {
            var cells = _rows[row - 1];
            return col <= cells.Length ? Convert.ToString(cells[col - 1]) : string.Empty;
        }
    }
}
