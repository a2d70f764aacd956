/*
 * Plain settings holder with a list of string items and two boolean flags; it has no logic of its
 * own.
 */
using System.Collections.Generic;

namespace PDFShared.Classes
{
    public class MergeSettings
    {
        List<string> items = new List<string>();
        /// <summary>
        /// The list starts empty, but the setter replaces it outright and accepts null, so Items is
        /// non-null only until something assigns it.
        /// </summary>
        public List<string> Items { get => items; set => items = value; }
        bool addAllPDFsFromParentFolder;
        public bool AddAllPDFsFromParentFolder { get => addAllPDFsFromParentFolder; set => addAllPDFsFromParentFolder = value; }
        bool addAllImagesFromParentFolder;
        public bool AddAllImagesFromParentFolder { get => addAllImagesFromParentFolder; set => addAllImagesFromParentFolder = value; }
    }
}
