/*
 * Loads PDF files through the Patagames library and caches, per file version, their bytes,
 * metadata, extracted text, highest image DPI and a forms provider. Most public calls go through
 * TryGetPDFData, which builds a key from path, size and write time, evicts the oldest keys by
 * count or by total bytes, and on a miss calls LoadPDFData. LoadPDFData reads the file, opens it
 * with LoadDocument, which tries stored passwords, extracts everything, then disposes the document
 * so only the derived data stays cached. Page-restricted text instead reopens the cached bytes as
 * a new document and filters pages with GetIsValidPage and its exclusion and range helpers.
 */
using Decryption;
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Actions;
using Patagames.Pdf.Net.Exceptions;
using PDFShared.Classes._Options;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFShared.Classes
{
    /// <summary>
    /// Use this class to access PDF data. E.g. general document info (metadata), Text, Annotations, Forms
    /// </summary>
    public class PDFDataProvider
    {
        #region Singleton

        /// <summary>
        /// The constructor is private, so the static Instance field is the only object, and
        /// PdfCommon.Initialize runs once, before any document is loaded through this class.
        /// </summary>
        PDFDataProvider()
        {
            // The key handed to PdfCommon.Initialize is decrypted at run time from an embedded hex
            // constant with the named key; the library must be initialized before PdfDocument.Load
            // is called in LoadDocument.
            PdfCommon.Initialize(Cryptography.DecryptFromByteArray(Cryptography.GetBytesFromHexString("B84E1B0356BCDE4FAC9A1F137F3D004B3E8CC643AF0131160671B4D761C3185F"), "Pdf_SL_Library_Key"));
        }

        /// <summary>
        /// Created during type initialization, so the first use of the class triggers the library
        /// setup in the constructor.
        /// </summary>
        public static readonly PDFDataProvider Instance = new PDFDataProvider();

        #endregion
        #region Caching

        /// <summary>
        /// Maps a version key from GetKeyUsedForDictionary to the data extracted from that file
        /// version; entries are only added in TryGetPDFData after a load succeeds.
        /// </summary>
        Dictionary<string, PDFData> PDFDataDictionary = new Dictionary<string, PDFData>();
        /// <summary>
        /// Keeps cache keys in insertion order so TryGetPDFData can evict the oldest first; it can
        /// also hold keys whose load failed and which never reached the dictionary.
        /// </summary>
        Queue<string> DocumentKeyQueue = new Queue<string>();

        /// <summary>
        /// Reads and caches the FormFields of all Documents and returns true if all the fields of the documents match
        /// </summary>
        /// <param name="paths"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public bool GetAllDocumentsHaveTheSameFormFields(IEnumerable<string> paths, out string errorMsg)
        {
            errorMsg = string.Empty;

            // An empty sequence makes the comparison below trivially pass.
            if (!paths.Any())
            {
                return true; //If there are no documents then there are no form fields that don't match, so return true.
            }

            List<List<PDFFormsProvider.FieldData>> ListOfFormFieldData = new List<List<PDFFormsProvider.FieldData>>();

            foreach (string path in paths)
            {
                // A path whose data can't be loaded returns null and is left out of the
                // comparison, so it never causes a false result; errorMsg keeps only the message
                // from the last path.
                PDFFormsProvider formsProvider = GetFormsProvider(path, out errorMsg);

                if (formsProvider != null)
                {
                    ListOfFormFieldData.Add(formsProvider.GetFieldListOrdered());
                }
            }


            if (ListOfFormFieldData.Any())
            {
                // Fields are compared through their JSON form, so two lists match only if the
                // ordered lists serialize identically.
                string json = Serializer.GetAsJSON(ListOfFormFieldData.First());

                // Removes every list equal to the first, including the first itself. For three
                // documents A, A, B only B remains, so the method returns false; for A, A, A
                // nothing remains and it returns true.
                ListOfFormFieldData.RemoveAll(p => Serializer.GetAsJSON(p) == json);
            }

            return !ListOfFormFieldData.Any(); //If there is something left here that didn't have a match, then they don't all have the same formfields. Return false.
        }

        /// <summary>
        /// Returns by: Document: reference | Forms: Copy
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public PdfDocument GetDocument(string path, out string errorMsg)
        {
            errorMsg = string.Empty;
            PDFData data;

            // The bytes come from the cache, but LoadDocument parses them into a new PdfDocument
            // on every call; the caller owns that document and must dispose it, as the restricted
            // TryGetDocumentText does with using.
            if (TryGetPDFData(path, out data, out errorMsg))
            {
                PdfDocument pdfDoc = LoadDocument(path, data.FileContent, out PdfForms pdfForms, out errorMsg);

                if (pdfDoc != null && string.IsNullOrEmpty(errorMsg))
                {
                    return pdfDoc;
                }
            }

            return null;
        }


        /// <summary>
        /// Returns a Reference - No Copy
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public PDFFormsProvider GetFormsProvider(string path, out string errorMsg)
        {
            PDFData data;

            // Returns the cached provider itself, so every caller for the same file version shares
            // one instance.
            if (TryGetPDFData(path, out data, out errorMsg))
            {
                if (string.IsNullOrEmpty(errorMsg))
                {
                    return data.FormsProvider;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets existing OCR from the pdf file as well as form fields
        /// </summary>
        /// <param name="path"></param>
        /// <param name="documentText"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public bool TryGetDocumentText(string path, out string documentText, out string errorMsg)
        {
            if (TryGetPDFData(path, out PDFData data, out errorMsg))
            {
                // The cached text is the full-document text built by TryGetText at load time: each
                // page's text followed by its annotation strings.
                documentText = data.DocumentText;

                return true;
            }


            documentText = null;

            return false;
        }

        /// <summary>
        /// Gets existing OCR from the pdf file as well as form fields. 
        /// The returned text will only contain sections for pages defined in pageRangeRestriction.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pageRangeRestriction"></param>
        /// <param name="documentText"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public bool TryGetDocumentText(string path, PageRangeRestriction pageRangeRestriction, out string documentText, out string errorMsg)
        {
            // With all pages and no exclusion the cached full text is already the answer, so the
            // document is not reopened.
            if (pageRangeRestriction.PageSource == PageRangeRestriction.PageSources.AllPages &&
                pageRangeRestriction.Exclusion == PageRangeRestriction.PageExclusions.None)
            {
                return TryGetDocumentText(path, out documentText, out errorMsg);
            }
            else
            {
                // Opens a new document from the cached bytes; a null result skips the block, and
                // the using statement tolerates null, leaving documentText null and errorMsg from
                // GetDocument.
                using (PdfDocument pdfDoc = GetDocument(path, out errorMsg))
                {
                    if (pdfDoc != null)
                    {
                        documentText = string.Empty;

                        try
                        {
                            for (int pageIndex = 0; pageIndex < pdfDoc.Pages.Count; pageIndex++)
                            {
                                PdfPage page = pdfDoc.Pages[pageIndex];

                                // Text is read for every page, not just selected ones, because the
                                // PagesContaining source and exclusion test the page text.
                                string pageText = page.Text.GetText(0, page.Text.CountChars);
                                if (GetIsValidPage(pdfDoc.Pages.Count, pageIndex, pageText, pageRangeRestriction))
                                {
                                    if (!string.IsNullOrWhiteSpace(pageText))
                                    {
                                        documentText += (pageText + Environment.NewLine);
                                    }

                                    if (PDFAnnotationProvider.TryGetPageAnnotations(page, out List<PDFAnnotationInfo> pdfAnnotationInfoList, out errorMsg))
                                    {
                                        documentText += string.Join(string.Empty, pdfAnnotationInfoList.Select(p => p.GetAsString(false)));
                                    }
                                    else
                                    {
                                        // An annotation failure aborts the whole extraction; the
                                        // catch below turns it into a false result with that
                                        // message.
                                        throw new Exception(errorMsg);
                                    }
                                }
                            }

                            return true;
                        }
                        catch (Exception ex)
                        {
                            errorMsg = (ex.InnerException ?? ex).Message;
                        }
                    }
                }


                documentText = null;

                return false;
            }
        }

        /// <summary>
        /// A page qualifies when it matches the source selection and then survives the exclusion;
        /// pageIndex is zero-based, so the last page is pageCount - 1.
        /// </summary>
        public static bool GetIsValidPage(int pageCount, int pageIndex, string pageText, PageRangeRestriction pageRangeRestriction)
        {
            switch (pageRangeRestriction.PageSource)
            {
                case PageRangeRestriction.PageSources.FirstPage:
                    return pageIndex == 0 && GetIsValidPageExclusion(pageRangeRestriction, pageIndex, pageCount, pageText);

                case PageRangeRestriction.PageSources.LastPage:
                    return pageIndex == pageCount - 1 && GetIsValidPageExclusion(pageRangeRestriction, pageIndex, pageCount, pageText);

                case PageRangeRestriction.PageSources.PageRange:
                    // For a range source, GetIsPageInPageRange turns the one-based restriction
                    // into zero-based bounds before the exclusion is checked.
                    return GetIsPageInPageRange(pageRangeRestriction.SourceRestriction, pageIndex, pageCount, pageText) &&
                           GetIsValidPageExclusion(pageRangeRestriction, pageIndex, pageCount, pageText);

                case PageRangeRestriction.PageSources.PagesContaining:
                    // Both text conditions of the source restriction must pass on the page text
                    // before the exclusion is applied.
                    return
                        Filter.IsValidProperty(pageRangeRestriction.SourceRestriction.TextToContain, pageText, Filter.ComparisonOperators.Contains, true) &&
                        Filter.IsValidProperty(pageRangeRestriction.SourceRestriction.TextNotToContain, pageText, Filter.ComparisonOperators.DoesNotContain, true) &&
                        GetIsValidPageExclusion(pageRangeRestriction, pageIndex, pageCount, pageText);

                case PageRangeRestriction.PageSources.AllPages:
                    return GetIsValidPageExclusion(pageRangeRestriction, pageIndex, pageCount, pageText);

                default:
                    // A source value not handled above selects no page.
                    return false;
            }
        }

        /// <summary>
        /// Gets existing metadata from the pdf file
        /// </summary>
        /// <param name="path"></param>
        /// <param name="metadata"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public bool TryGetMetadata(string path, out PDFMetadata metadata, out string errorMsg)
        {
            // Returns the metadata read by PDFMetadataReader when the file was first loaded into
            // the cache.
            if (TryGetPDFData(path, out PDFData data, out errorMsg))
            {
                metadata = data.Metadata;

                return true;
            }

            metadata = null;

            return false;
        }

        public bool TryGetPDFData(string path, out PDFData pdfData, out string errorMsg)
        {
            pdfData = null;
            errorMsg = string.Empty;

            // A null or empty path fails without an error message.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            // Because the key includes size and write time, a changed file gets a new key and is
            // reloaded instead of served from the old entry.
            string key = GetKeyUsedForDictionary(path);

            if (!PDFDataDictionary.ContainsKey(key))
            {
                DocumentKeyQueue.Enqueue(key);

                // Count limit: adding the 51st queued key evicts the oldest queued key.
                if (DocumentKeyQueue.Count > 50)
                {
                    // The queue holds the dictionary keys as stored, so eviction removes the same
                    // key that was added. Removing a key that is not present does nothing.
                    PDFDataDictionary.Remove(DocumentKeyQueue.Dequeue());
                }

                // Size limit: while the cached bytes exceed 1 GiB, oldest keys are evicted, but
                // the last queued key is kept. The key just enqueued isn't in the dictionary yet,
                // so this sums only earlier entries and doesn't count the file about to load.
                while (DocumentKeyQueue.Count > 1 && PDFDataDictionary.Values.Sum(p => (long)p.FileContent.Length) > 1024L * 1024L * 1024L)
                {
                    PDFDataDictionary.Remove(DocumentKeyQueue.Dequeue());
                }

                PDFData data = LoadPDFData(path, out errorMsg);

                // Failed loads are never cached, so the next call retries the file. The key still
                // stays in the queue.
                if (data != null && string.IsNullOrEmpty(errorMsg))
                {
                    PDFDataDictionary.Add(key, data);
                }
                else
                {
                    return false;
                }
            }


            // Reached both on a cache hit and after a successful load, so the entry is present
            // here.
            pdfData = PDFDataDictionary[key];

            return true;
        }

        /// <summary>
        /// Builds the cache key as path, byte length and last write time in UTC, joined with " @ ".
        /// </summary>
        private static string GetKeyUsedForDictionary(string filePath)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(filePath);

                return string.Format("{0} @ {1} @ {2}", filePath, fileInfo.Length, fileInfo.LastWriteTimeUtc);
            }
            catch
            {
                // If the file info can't be read, for example because the file doesn't exist, the
                // bare path becomes the key.
                return filePath;
            }
        }

        /// <summary>
        /// Gets the existing pdf bytes from the pdf file
        /// </summary>
        /// <param name="path"></param>
        /// <param name="content"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public bool TryGetFileContentAsByteArray(string path, out byte[] content, out string errorMsg)
        {
            errorMsg = string.Empty;

            string key = GetKeyUsedForDictionary(path);

            // Uses cached bytes when this file version is in the cache; otherwise reads the disk
            // without adding anything to the cache.
            content = PDFDataDictionary.ContainsKey(key) ? PDFDataDictionary[key].FileContent : GetPDFFileContentAsByteArray(path, out errorMsg);

            return content != null && string.IsNullOrEmpty(errorMsg);
        }

        public static PDFData GetNewPDFDataForOutOfProcessOCR(string path, out string errorMsg)
        {
            // Runs the full load through the singleton but bypasses TryGetPDFData, so the result
            // is new and not cached.
            return Instance.LoadPDFData(path, out errorMsg);
        }

        public static byte[] GetPDFFileBytes(string path, out string errorMsg)
        {
            // Always reads from disk, never from the cache, and turns any read error into a null
            // result.
            byte[] content = GetPDFFileContentAsByteArray(path, out errorMsg);

            if (content == null || !string.IsNullOrEmpty(errorMsg))
            {
                return null;
            }

            return content;
        }

        #endregion
        #region Privates

        private PDFData LoadPDFData(string path, out string errorMsg)
        {
            // The raw bytes are kept in PDFData so later document opens, such as GetDocument,
            // reparse them without reading the file again.
            byte[] content = PDFDataProvider.GetPDFFileContentAsByteArray(path, out errorMsg);

            if (content == null || !string.IsNullOrEmpty(errorMsg))
            {
                return null;
            }

            PDFData pdfData = new PDFData();


            pdfData.FileContent = content;

            // The PdfForms created by LoadDocument is bound to this document and is passed on to
            // the forms provider below.
            PdfDocument pdfDoc = LoadDocument(path, pdfData.FileContent, out PdfForms pdfForms, out errorMsg);

            if (pdfDoc != null)
            {
                try
                {
                    if (string.IsNullOrEmpty(errorMsg))
                    {
                        if (PDFMetadataReader.TryReadPDFInfo(pdfDoc, out Exception ex, out PDFMetadata pdfInfo))
                        {
                            pdfData.Metadata = pdfInfo;
                        }
                        else
                        {
                            // A metadata failure fails the whole load, so nothing for this file is
                            // cached.
                            errorMsg = ex.Message;

                            // The library's password message is swapped for the friendlier tip
                            // text used elsewhere in this class.
                            if (errorMsg == Strings.PasswordedFile)
                            {
                                errorMsg = Strings.PasswordedFileTip;
                            }

                            return null;
                        }

                        // Text and DPI come from a single pass over the pages; any failure there
                        // drops the whole load.
                        if (TryGetText(pdfDoc, out string text, out int fileDpi, out errorMsg) && string.IsNullOrEmpty(errorMsg))
                        {
                            pdfData.DocumentText = text;

                            pdfData.DPI = fileDpi;
                        }
                        else
                        {
                            return null;
                        }

                        // The forms provider reports its own problems through ErrorMessage instead
                        // of throwing, so that property is checked right after construction.
                        pdfData.FormsProvider = new PDFFormsProvider(pdfDoc, pdfForms);

                        if (!string.IsNullOrEmpty(pdfData.FormsProvider.ErrorMessage))
                        {
                            errorMsg = pdfData.FormsProvider.ErrorMessage;

                            return null;
                        }
                    }
                }
                finally
                {
                    // The finally runs on every return inside the try, so the native document is
                    // always disposed; the cached PDFData keeps only bytes and values derived from
                    // it. Dispose errors are ignored so they can't replace the result.
                    try
                    {
                        pdfDoc?.Dispose();
                    }
                    catch
                    { }
                }
            }
            else
            {
                // LoadDocument failed, so its message is returned, again with the password text
                // replaced by the tip.
                if (errorMsg == Strings.PasswordedFile)
                {
                    errorMsg = Strings.PasswordedFileTip;
                }

                return null;
            }

            return pdfData;
        }

        /// <summary>
        /// Builds the document text as each page's non-blank text plus a newline, followed by that
        /// page's annotation strings, and measures the highest image resolution across all pages.
        /// </summary>
        private static bool TryGetText(PdfDocument pdfDoc, out string text, out int fileDpi, out string errorMsg)
        {
            text = string.Empty;
            errorMsg = string.Empty;
            fileDpi = 0;

            try
            {
                for (int pageIx = 0; pageIx < pdfDoc.Pages.Count; pageIx++)
                {
                    PdfPage page = pdfDoc.Pages[pageIx];

                    string newText = page.Text.GetText(0, page.Text.CountChars);

                    if (!string.IsNullOrWhiteSpace(newText))
                    {
                        text += (newText + Environment.NewLine);
                    }

                    if (PDFAnnotationProvider.TryGetPageAnnotations(page, out List<PDFAnnotationInfo> pdfAnnotationInfoList, out errorMsg))
                    {
                        text += string.Join(string.Empty, pdfAnnotationInfoList.Select(p => p.GetAsString(false)));
                    }
                    else
                    {
                        throw new Exception(errorMsg);
                    }

                    // Converts the page width from points to millimetres, at 0.3528 mm per point,
                    // rounded to a whole number; a 612 point wide page gives 216.
                    float x = (float)Math.Round(page.Width * 0.3528f, 0);

                    foreach (PdfPageObject pdfPageObject in page.PageObjects)
                    {
                        if (pdfPageObject is PdfImageObject imageObject)
                        {
                            if (imageObject.Bitmap?.Image != null)
                            {
                                // The fraction of the page width the image covers; a zero width is
                                // treated as full width to avoid dividing by zero.
                                float coef = imageObject.BoundingBox.Width / page.Width;

                                if (coef == 0)
                                {
                                    coef = 1;
                                }

                                // Pixels per inch if the image width is read against its share of
                                // the page: pixels divided by coef gives pixels per full page
                                // width, times 25.4 over the width in mm. A 2550 pixel image
                                // spanning a 216 mm page gives 2550 * 25.4 / 216 ≈ 299.9, stored
                                // as 300.
                                float dpix = imageObject.Bitmap.Image.Width / coef * 25.4f / x;

                                // Keeps the maximum over all images on all pages; with no images
                                // fileDpi stays 0.
                                if (dpix > fileDpi)
                                {
                                    fileDpi = (int)Math.Round(dpix, 0);
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                errorMsg = (ex.InnerException ?? ex).Message;
            }

            return false;
        }

        private static byte[] GetPDFFileContentAsByteArray(string path, out string errorMsg)
        {
            errorMsg = string.Empty;

            byte[] content = null;
            // Waits for the file to become available with a limit of 10, then reads it whatever
            // the wait returned; a file still locked shows up as a read error below.
            FileHelper.WaitUntilFileIsAvailable(path, out bool _, 10);
            try
            {
                content = File.ReadAllBytes(path);
            }
            catch (Exception ex)
            {

                // Read failures are logged and reported through errorMsg with a null result, never
                // thrown.
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                errorMsg = (ex.InnerException ?? ex).Message;
            }

            return content;

        }

        private PdfDocument LoadDocument(string path, byte[] pdfContent, out PdfForms pdfForms, out string errorMsg)
        {
            PdfDocument pdfDoc = null;
            // A new PdfForms is created for every load so each document gets its own form
            // environment, returned to the caller through pdfForms.
            pdfForms = new PdfForms();
            errorMsg = string.Empty;

            try
            {
                // The first attempt uses no password; only an InvalidPasswordException leads to
                // the stored passwords.
                pdfDoc = PdfDocument.Load(pdfContent, pdfForms, password: null);
            }
            catch (InvalidPasswordException)
            {
                List<PasswordManager> passwordManagers = PDFPasswordProvider.Instance.GetPasswordManagers();
                bool success = false;

                //Lets try to decrypt it until we get a match using the stored passwords.
                foreach (PasswordManager passwordManager in passwordManagers.Where(p => p != null))
                {
                    try
                    {
                        pdfDoc = PdfDocument.Load(pdfContent, pdfForms, passwordManager.GetPasswordDecrypted());
                        success = true;
                        errorMsg = string.Empty;
                        break;
                    }
                    catch (InvalidPasswordException)
                    {
                        //continue tries
                    }
                    catch (Exception ex)
                    {
                        // Any error other than a wrong password stops trying further passwords and
                        // is logged.
                        ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                        errorMsg = (ex.InnerException ?? ex).Message;
                        break;
                    }
                }

                // When no password worked, the file's parent folder is compared,
                // case-insensitively and ignoring surrounding backslashes, against the configured
                // folders; on a match an empty new document is returned with no error, so such
                // files load with no text. Otherwise the message becomes the password tip,
                // replacing any error set in the loop.
                if (!success)
                {
                    //we weren't able to decrypt it. Let's check and see if there is a setting  

                    string directory = Path.GetDirectoryName(path);

                    //lets check to see if this folder is set to process encrypted files without a password
                    if (directory != null && (_Options.Options.Instance.Other.FoldersToProcessEncryptedFilesWithoutPW.Any(x => x.Trim('\\').Equals(directory.Trim('\\'), StringComparison.CurrentCultureIgnoreCase))))
                    {
                        errorMsg = string.Empty;

                        pdfDoc = PdfDocument.CreateNew();
                    }
                    else
                    {
                        errorMsg = Strings.PasswordedFileTip;
                    }
                }

            }
            catch (Exception ex)
            {
                // Other load errors are logged and returned through errorMsg with a null document.
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                errorMsg = (ex.InnerException ?? ex).Message;
            }

            return pdfDoc;
        }

        /// <summary>
        /// Returns plain text from a pdf page. This will include any form fields and annotations that are part of the document.
        /// </summary>
        /// <param name="page"></param>
        /// <param name="text"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public static bool TryGetPageText(PdfPage page, out string text, out string errorMsg)
        {
            text = string.Empty;
            errorMsg = string.Empty;

            try
            {
                string newText = page.Text.GetText(0, page.Text.CountChars);

                if (!string.IsNullOrWhiteSpace(newText))
                {
                    text += (newText + Environment.NewLine);
                }

                if (PDFAnnotationProvider.TryGetPageAnnotations(page, out List<PDFAnnotationInfo> pdfAnnotationInfoList, out errorMsg))
                {
                    text += string.Join(string.Empty, pdfAnnotationInfoList.Select(p => p.GetAsString(false)));
                }
                else
                {
                    throw new Exception(errorMsg);
                }

                return true;
            }
            catch (Exception ex)
            {
                errorMsg = (ex.InnerException ?? ex).Message;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the page is not excluded; the None value, like any unhandled value,
        /// falls to the default and keeps every page.
        /// </summary>
        private static bool GetIsValidPageExclusion(PageRangeRestriction pageRangeRestriction, int pageIndex, int pageCount, string pageText)
        {
            switch (pageRangeRestriction.Exclusion)
            {
                case PageRangeRestriction.PageExclusions.FirstPage:
                    return pageIndex != 0;

                case PageRangeRestriction.PageExclusions.LastPage:
                    return pageIndex != pageCount - 1;

                case PageRangeRestriction.PageExclusions.PageRange:
                    // A range exclusion keeps the page only when it lies outside the range.
                    return !GetIsPageInPageRange(pageRangeRestriction.ExclusionRestriction, pageIndex, pageCount, pageText);

                case PageRangeRestriction.PageExclusions.PagesContaining:

                    // The page is kept only if each non-empty exclusion text fails its Filter
                    // check; empty texts are skipped, so with both empty nothing is excluded.
                    bool toValid = string.IsNullOrEmpty(pageRangeRestriction.ExclusionRestriction.TextToContain) ||
                                   !Filter.IsValidProperty(pageRangeRestriction.ExclusionRestriction.TextToContain, pageText, Filter.ComparisonOperators.Contains, true);
                    bool notValid = string.IsNullOrEmpty(pageRangeRestriction.ExclusionRestriction.TextNotToContain) ||
                                    !Filter.IsValidProperty(pageRangeRestriction.ExclusionRestriction.TextNotToContain, pageText, Filter.ComparisonOperators.DoesNotContain, true);

                    return (toValid && notValid);

                default:
                    return true;
            }
        }

        /// <summary>
        /// Turns one-based page numbers into zero-based indices: FromStart counts from page one,
        /// anything else counts back from the end. With 10 pages, from page 2 counted from the
        /// start gives 1 and to page 1 counted from the end gives 9, so indices 1 to 9 qualify.
        /// </summary>
        private static bool GetIsPageInPageRange(PageRangeRestriction.Restriction restriction, int pageIndex, int pageCount, string pageText)
        {
            int from = restriction.FromPage.Relation == PageRelations.FromStart ? restriction.FromPage.Number - 1 : pageCount - restriction.FromPage.Number;
            int to = restriction.ToPage.Relation == PageRelations.FromStart ? restriction.ToPage.Number - 1 : pageCount - restriction.ToPage.Number;

            // Ordering the two bounds lets a range be given in either direction.
            int min = Math.Min(from, to);
            int max = Math.Max(from, to);

            return (pageIndex >= min &&
                    pageIndex <= max);
        }


        #endregion
    }
}
