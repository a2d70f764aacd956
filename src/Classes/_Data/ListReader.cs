/*
 * Reads the entries of a configured list file, either as plain lines or as CSV columns.
 * GetListText loads the whole file in the list's encoding and drops the first line when HasHeader
 * is set, and GetTextAsStringList splits text into lines. The two single-field methods split the
 * text into lines first, and parse it as CSV only when a separator is set and at least one line
 * contains it. In that case they take the search column (Item1) or the result column (Item2).
 * ReadCSV reopens the file with CsvHelper using 1-based column indexes and turns bad data into an
 * exception that reports the record.
 */
using CsvHelper;
using CsvHelper.Configuration;
using PDFShared.Classes._Service;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
namespace PDFShared.Classes._Data

{
    public class ListReader
    {
        public ListReader()
        {
        }

        public static List<(string,string)> GetListEntriesForQuery(DynamicQueryList queryList)
        {
            return ReadCSV(queryList);           
        }
        public static List<string> GetListEntriesWithSearchTermFieldOnly(DynamicQueryList queryList)
        {           
            List<string> values = new List<string>();
            string listText = GetListText(queryList);
            if (string.IsNullOrWhiteSpace(listText)) return values;
            values = GetTextAsStringList(listText);
            // If no line contains the separator, each whole line is an entry. Passing true makes
            // ReadCSV fill only Item1 and leave Item2 empty.
            if (!string.IsNullOrEmpty(queryList.ListSeparator) && values.Any(x => x.Contains(queryList.ListSeparator)))
            {
                var tmp = ReadCSV(queryList, true);
                values = tmp.Select(x => x.Item1).ToList();
         }
            return values;

        }
        public static List<string> GetListEntriesWithResultFieldOnly(DynamicQueryList queryList)
        {
            
            List<string> values = new List<string>();
            string listText = GetListText(queryList);
            if (string.IsNullOrWhiteSpace(listText)) return values;
            values = GetTextAsStringList(listText);
            // Passing false makes ReadCSV read both columns. Rows whose search value is blank are
            // still dropped, so the result list can be shorter than the line count.
            if (!string.IsNullOrEmpty(queryList.ListSeparator) && values.Any(x => x.Contains(queryList.ListSeparator)))
            {
                var tmp = ReadCSV(queryList, false);
                values = tmp.Select(x => x.Item2).ToList();
            }
            return values;

        }

        public static string GetListText(DynamicQueryList queryList)
        {
            var result = string.Empty;
            // FileShare.ReadWrite lets the file be read while another process holds it open for
            // writing. Unlike ReadCSV, this method has no existence check, so a missing path
            // throws here.
            using (var fs = new FileStream(queryList.Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var streamReader = new StreamReader(fs, EncodingUtils.GetEncoding(queryList.EncodingType, queryList.Codepage)))
            {
                result = streamReader.ReadToEnd();
            }

            // Blank lines are removed before the header is skipped, so the first non-blank line
            // counts as the header. The remaining lines are rejoined with Environment.NewLine.
            if (queryList.HasHeader && !string.IsNullOrWhiteSpace(result))
            {
                var splitString = GetTextAsStringList(result);
                if (splitString.Any())
                {
                    splitString = splitString.Skip(1).ToList();
                    result = string.Join(Environment.NewLine, splitString);
                }
            }

            return result;
        }

        private static List<(string,string)> ReadCSV(DynamicQueryList queryList, bool resultsColumnOnly=false)
        {
            List<(string, string)> values = new List<(string, string)>();
            // A blank or missing path gives an empty list rather than an error.
            if (!string.IsNullOrWhiteSpace(queryList.Path) && File.Exists(queryList.Path))
            {
                using (var fs = new FileStream(queryList.Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var streamReader = new StreamReader(fs, EncodingUtils.GetEncoding(queryList.EncodingType, queryList.Codepage)))
                {
                    var config = new CsvHelper.Configuration.Configuration()
                    {
                        CultureInfo = AppData.OriginalCulture,
                        Delimiter = queryList.ListSeparator,
                        HasHeaderRecord = queryList.HasHeader,
                        BadDataFound = e =>
                        {
                            // CurrentIndex is zero-based, so one is added to report a 1-based
                            // record number.
                            throw new Exception($"The delimiter supplied could not be read from the supplied CSV. {Environment.NewLine}List Name: {queryList.Name}.{Environment.NewLine}Path: {Path.GetFileName(queryList.Path)}.{Environment.NewLine}Delimiter: {queryList.ListSeparator}.{Environment.NewLine}Record #: {e.CurrentIndex +1}.{Environment.NewLine}Content: {e.RawRecord}.");
                        }
                    };
                    using (var csv = new CsvReader(streamReader, config))
                    {
                        try
                        {
                          
                            // This consumes the header row, so the loop below sees only data rows.
                            if (queryList.HasHeader && csv.Read()) csv.ReadHeader();
                            while (csv.Read())
                            {
                                // Column indexes are configured 1-based. For example, a
                                // SearchValueColumnIndex of 2 reads field 1, the second column.
                                // Rows with a blank search value are skipped.
                                string searchVal = csv.GetField(queryList.SearchValueColumnIndex - 1);
                                if (!string.IsNullOrWhiteSpace(searchVal))
                                {
                                    if (resultsColumnOnly)
                                    {
                                        values.Add((searchVal, string.Empty));
                                    }
                                    else
                                    {
                                        string resultsVal = csv.GetField(queryList.ResultColumnIndex - 1);
                                        values.Add((searchVal, resultsVal));
                                    }

                                }
                            }
                        }
                        catch (CsvHelper.MissingFieldException me)
                        {
                            // A row with fewer fields than a configured index surfaces here and is
                            // rethrown as the application's own exception type.
                            throw new MissingCSVFieldException(me.Message);
                        }
                    }

                }
            }
            return values;
        }

        public static List<string> GetTextAsStringList(string text, bool keepBlanks = false)
        {
            List<string> result = new List<string>();
            if (!string.IsNullOrEmpty(text))
            {
                // depending on how the file was typed (windows or wholly on unix), 
                // it might break incorrectly if it doesn't clean the result.
                text = text.Replace(string.Empty + (char)C.r + (char)C.n, "" + (char)C.n);
                text = text.Replace("" + (char)C.r, "" + (char)C.n);
                // StringSplitOptions.None keeps empty pieces so that keepBlanks can preserve them.
                // For example, "a\n\nb\n" splits into "a", "", "b", "".
                result.AddRange(text.Split(new[] { "\n" }, StringSplitOptions.None));
            }

            // By default empty lines are removed, including the trailing piece after a final line
            // break, so the example above becomes ["a", "b"].
            if (!keepBlanks)
            {
                result.RemoveAll(a => string.IsNullOrEmpty(a));
            }

            return result;
        }
    }
}
