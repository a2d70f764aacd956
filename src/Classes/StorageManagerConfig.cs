/*
 * Holds the per-file inputs that StorageManager reads when resolving paths: the current PDF,
 * extracted data, processed date, attachment name, extract format and split details.
 */
using PDFShared.Classes._Data;
using System;
using System.Collections.Generic;

namespace PDFShared.Classes
{ 
    public class StorageManagerConfig
	{
        //
        // Constructor
        //

        public StorageManagerConfig() {}

        //
        // Properties
        //
        
        PDFInfo _pdfInfo;
        /// <summary>
        /// PDFInfo supplies the fallback folder, default filename and default extension; it starts
        /// null, as does DataExtractionResults.
        /// </summary>
        public PDFInfo PDFInfo { get { return _pdfInfo; } set { _pdfInfo = value; } }

        List<DataExtractionResult> _dataExtractionResults;
        public List<DataExtractionResult> DataExtractionResults { get { return _dataExtractionResults; } set { _dataExtractionResults = value; } }

        DateTime _processedDate;
        public DateTime ProcessedDate { get { return _processedDate; } set { _processedDate = value; } }

        string _attachmentName;
        public string AttachmentName { get { return _attachmentName; } set { _attachmentName = value; } }

        ExtractManager.FileFormats _extractFileFormat;
        public ExtractManager.FileFormats ExtractFileFormat { get { return _extractFileFormat; } set { _extractFileFormat = value; } }

        /// <summary>
        /// Starts at 1 and, together with SplitBookmarkTitle (which defaults to
        /// SharedValues.BOOKMARK_EMPTY), feeds the split placeholder pass.
        /// </summary>
        int _splitBatchIndex = 1;
        public int SplitBatchIndex { get { return _splitBatchIndex; } set { _splitBatchIndex = value; } }

        string _splitBookmarkTitle = PDFShared.Classes.SharedValues.BOOKMARK_EMPTY; 
        public string SplitBookmarkTitle { get { return _splitBookmarkTitle; } set { _splitBookmarkTitle = value; } }

    }
}
