using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Annotations;
using Patagames.Pdf.Net.BasicTypes;

namespace PDFShared.Classes
{
    /// <summary>
    /// Reads the metadata of a loaded PDF document.
    /// </summary>
    public static class PDFMetadataReader
    {
        /// <summary>
        /// False with the exception when the document cannot be read.
        /// </summary>
        public static bool TryReadPDFInfo(PdfDocument doc, out Exception ex, out PDFMetadata metadata)
        {
            ex = null;
            metadata = null;

            try
            {
                PDFMetadata result = new PDFMetadata
                {
                    PageCount = doc.Pages.Count
                };

                if (doc.Pages.Count > 0)
                {
                    // 1 point is 0.3528 mm, as in PDFDataProvider.
                    result.PageWithInMM = Math.Round(doc.Pages[0].Width * 0.3528f, 0);
                }

                // The dates are read from the document's XMP metadata; without it they stay
                // DateTime.MinValue.
                if (doc.Root.ContainsKey("Metadata") && doc.Root["Metadata"].GetDirect() is PdfTypeStream xmpStream)
                {
                    string xmp = Encoding.UTF8.GetString(xmpStream.DecodedData);
                    result.CreationDate = GetXmpDate(xmp, "CreateDate");
                    result.ModificationDate = GetXmpDate(xmp, "ModifyDate");
                }

                result.AttachmentNames.AddRange(GetEmbeddedFileNames(doc));

                foreach (PdfPage page in doc.Pages)
                {
                    if (page.Annots == null)
                    {
                        continue;
                    }

                    foreach (PdfAnnotation annotation in page.Annots)
                    {
                        if (annotation is PdfFileAttachmentAnnotation fileAttachmentAnnotation)
                        {
                            result.AttachmentNames.Add(fileAttachmentAnnotation.FileSpecification.FileName);
                        }
                    }
                }

                metadata = result;

                return true;
            }
            catch (Exception e)
            {
                ex = e;
            }

            return false;
        }

        /// <summary>
        /// The local time of an xmp: date, written as an element or an attribute, e.g.
        /// &lt;xmp:CreateDate&gt;2024-05-02T10:15:00+02:00&lt;/xmp:CreateDate&gt;.
        /// </summary>
        private static DateTime GetXmpDate(string xmp, string name)
        {
            Match match = Regex.Match(xmp, "xmp:" + name + @"(?:>|=[""'])([^<""']+)");

            return match.Success && DateTime.TryParse(match.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date : DateTime.MinValue;
        }

        /// <summary>
        /// The keys of the document's name tree of embedded files, from every leaf, as the
        /// attachment saving task reads it.
        /// </summary>
        private static List<string> GetEmbeddedFileNames(PdfDocument doc)
        {
            List<string> names = new List<string>();

            if (!doc.Root.ContainsKey("Names") || !(doc.Root["Names"].GetDirect() is PdfTypeDictionary nameDict) ||
                !nameDict.ContainsKey("EmbeddedFiles") || !(nameDict["EmbeddedFiles"].GetDirect() is PdfTypeDictionary embeddedFilesDict))
            {
                return names;
            }

            foreach (PdfTypeDictionary leaf in GetNameTreeLeaves(embeddedFilesDict))
            {
                if (leaf["Names"].GetDirect() is PdfTypeArray nameArray)
                {
                    // The array alternates name and file specification.
                    for (int i = 0; i < nameArray.Count; i += 2)
                    {
                        names.Add(nameArray[i].As<PdfTypeString>().UnicodeString);
                    }
                }
            }

            return names;
        }

        /// <summary>
        /// The nodes of a name tree that hold a Names array: the root itself, or the leaves found
        /// below its Kids, in order.
        /// </summary>
        internal static List<PdfTypeDictionary> GetNameTreeLeaves(PdfTypeDictionary node)
        {
            List<PdfTypeDictionary> leaves = new List<PdfTypeDictionary>();

            if (node != null && node.ContainsKey("Names"))
            {
                leaves.Add(node);
            }
            else if (node != null && node.ContainsKey("Kids") && node["Kids"].GetDirect() is PdfTypeArray kids)
            {
                foreach (PdfTypeBase kid in kids)
                {
                    leaves.AddRange(GetNameTreeLeaves(kid.GetDirect() as PdfTypeDictionary));
                }
            }

            return leaves;
        }
    }
}
