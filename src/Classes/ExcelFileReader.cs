/*
 * Reads the first two columns of each row of a spreadsheet through FlexCel's XlsFile and returns
 * them as (column A, column B) pairs. Carriage returns, line feeds and tabs are stripped from both
 * values, and rows whose column A ends up empty are skipped. Any failure is reported through the
 * false result and an error message instead of being thrown.
 */
using System;
using System.Collections.Generic;

namespace PDFShared.Classes
{
    public class ExcelFileReader
    {
        public ExcelFileReader()
        {
        }

        public static bool TryGetValuesFromFile(string path, out List<(string, string)> columnValues,
            out string errorMsg)
        {
            columnValues = new List<(string, string)>();
            errorMsg = string.Empty;

            var result = false;

            try
            {
                var xlsFile = new FlexCel.XlsAdapter.XlsFile(path);
                
                for (var row = 1; row <= xlsFile.RowCount; row++)
                {
                    var colA = string.Empty;
                    var colB = string.Empty;
                    
                    // ColCountInRow guards each read, so a row with fewer used cells leaves the
                    // missing value as an empty string; a null cell string is also turned into
                    // empty before the characters are stripped.
                    if (xlsFile.ColCountInRow(row) >= 1) colA = (xlsFile.GetStringFromCell(row, 1) ?? string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\t", string.Empty);
                    if (xlsFile.ColCountInRow(row) >= 2) colB = (xlsFile.GetStringFromCell(row, 2) ?? string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\t", string.Empty);
                    
                    if (!string.IsNullOrEmpty(colA))
                    {
                        columnValues.Add((colA, colB));
                    }
                }
                
                result = true;
            }
            catch (Exception exc)
            {
                // Prefers the inner exception's message, because the outer exception can wrap the
                // real cause.
                var ex = exc.InnerException ?? exc;
                
                errorMsg = ex.Message;
            }

            return result;
        }
    }
}
