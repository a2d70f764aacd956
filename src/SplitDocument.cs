/*
 * Splits the PDF named by a task into new PDFs and returns each one's bytes with a running index
 * and an optional bookmark title. The source is opened, pages can be dropped by exclusion rules,
 * and the splitter chosen by SplittingType returns batches of zero-based page indices.
 * CreateDocumentsWithFileNames builds one document per batch, either by importing pages into an
 * empty document or by reopening the source and deleting the pages outside the batch. Errors are
 * reported through the message out parameter rather than by throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net;
using PDFShared.Classes;

namespace PDFShared
{
  /// <summary>
  /// The Repository Service sub-class for running Split Document tasks.
  /// </summary>
  sealed class SplitDocument
  {
    private readonly Classes._Service.ProcessData _processData;
    public SplitDocument(Classes._Service.ProcessData processData)
    {
      this._processData = processData;
    }

    //In a 3-tuple list, the first item is the index of the new document, the second the corresponding bookmark title if any.
    //The third item is the byte representation of the new document
    public List<(int index, string fileName, byte[] newDocumentBytes)> Process(Classes._Service.TaskObjects current, out string message)
    {
      // Any non-empty message left after the switch stops document creation, so Process then
      // returns an empty list.
      message = string.Empty;
      var newDocumentsListWithFileNames = new List<(int index, string fileName, byte[] newDocumentBytes)>();
      // The cast runs before the try, so a task whose settings are not TaskSettingsSplit throws
      // out of Process instead of filling message.
      SplittingSettings settings = ((TaskSettingsSplit)current.Task).SplittingSettings;
      try
      {
        // When the document cannot be opened, an empty list is returned with the message that
        // GetDocument set.
        using (PdfDocument document = PDFDataProvider.Instance.GetDocument(current.PDFInfo.CurrentPath.GetFullPath(), out message))
        {
          if (document == null)
            return newDocumentsListWithFileNames;
          // Pages are removed from the in-memory source here, so the splitters' batch indices
          // refer to the pages that remain.
          if (settings.Exclusions.ExclusionTime == SplittingSettings.ExclusionSettings.ExclusionTimes.BeforeSplitting)
            ApplyExclusionsForPagesIndividually(settings.Exclusions, document);

          // Stays empty for every type except Bookmarks, which leaves every title empty.
          List<(int bookmarkPageIndex, string title)> bookmarkPages = new List<(int bookmarkPageIndex, string title)>();
          List<List<int>> batches = new List<List<int>>();
          switch (settings.SplittingType)
          {
            // A failed TryGetBatches returns null, not an empty list, with the splitter's message.
            case SplittingSettings.SplittingTypes.PlaceholderValue:
              var splitterByPlaceholderValueHasChanged = 
                new DocumentSplitterByPlaceholderValueHasChanged(current, document, settings);
              if (!splitterByPlaceholderValueHasChanged.TryGetBatches(out batches, out message))
                return null;
              if (settings.PlaceholderSettings.ThrowExceptionIfPageCountIsUnchanged)
              {
                // A single batch that equals every page counts as unchanged: for 3 pages, "0,1,2"
                // equals "0,1,2", so the message is set and no documents are produced.
                var noPageChanges = batches.Count == 0 || (batches.Count == 1 
                  && string.Join(",", batches.First().Select(i => i.ToString()))
                    == string.Join(",", Enumerable.Range(0, document.Pages.Count)));
                if (noPageChanges)
                  message = Messages.PDFHasNotChanged;
              }
              break;
            case SplittingSettings.SplittingTypes.NumberOfPages:
              var numberSplitter = new DocumentSplitterByNumberOfPages(document, settings);
              if (!numberSplitter.TryGetBatches(out batches, out message))
                return null;
              break;
            case SplittingSettings.SplittingTypes.FileSize:
              DocumentSplitterByFileSize sizeSplitter = new DocumentSplitterByFileSize(document, settings);
              if (!sizeSplitter.TryGetBatches(out batches, out message))
                return null;
              break;
            case SplittingSettings.SplittingTypes.Bookmarks:
              DocumentSplitterByBookmarks bookmarkSplitter = new DocumentSplitterByBookmarks(document, settings);
              if (!bookmarkSplitter.TryGetBatches(out batches, out message))
                return null;
              // Pairs each batch's first page index with that page's bookmark title, for the title
              // lookup in CreateDocumentsWithFileNames.
              bookmarkPages = batches.Select(b => ( b.First(), bookmarkSplitter.GetBookmarkTitle(b.First()) )).ToList();
              break;
            case SplittingSettings.SplittingTypes.Keywords:
              DocumentSplitterByKeyword keywordSplitter = new DocumentSplitterByKeyword(document, settings);
              if (!keywordSplitter.TryGetBatches(out batches, out message))
                return null;
              if (settings.ThrowExceptionIfDocumentDoesNotContainKeyword)
              {
                var noPageChanges = batches.Count == 0 || (batches.Count == 1
                  && string.Join(",", batches.First().Select(i => i.ToString()))
                    == string.Join(",", Enumerable.Range(0, document.Pages.Count)));
                if (noPageChanges)
                  message = Messages.PDFDoesNotContainKeyword;
              }
              break;
            case SplittingSettings.SplittingTypes.Barcode:
              DocumentSplitterByBarcode splitterByBarcode = new DocumentSplitterByBarcode(document, settings);
              if (!splitterByBarcode.TryGetBatches(out batches, out message))
                return null;
              break;
            case SplittingSettings.SplittingTypes.SeparatorPageWithText:
              DocumentSplitterBySeparatorPageWithText separatorSplitter = new DocumentSplitterBySeparatorPageWithText(document, settings);
              if (!separatorSplitter.TryGetBatches(out batches, out message))
                return null;
              break;
            case SplittingSettings.SplittingTypes.BlankPages:
              DocumentSplitterByBlankPages blankSplitter = new DocumentSplitterByBlankPages(document, settings);
              if (!blankSplitter.TryGetBatches(out batches, out message))
                return null;
              break;
          }

          // A SplittingType with no case leaves batches empty, so the result is an empty list.
          if (string.IsNullOrEmpty(message) && batches != null)
            newDocumentsListWithFileNames = CreateDocumentsWithFileNames(current, settings, document, bookmarkPages, batches);
        }
      }
      catch (Exception error)
      {
        // The inner exception's message is preferred, and the list stays empty because it is only
        // assigned after all documents succeed.
        message = (error.InnerException ?? error).Message;
        ErrorLog.Instance.Add(new ErrorLogItem(error, string.Empty));
      }
      return newDocumentsListWithFileNames;
    }

    private  List<(int index, string fileName, byte[] newDocumentBytes)> CreateDocumentsWithFileNames(Classes._Service.TaskObjects current , 
      SplittingSettings settings, PdfDocument document, List<(int bookmarkPageIndex, string title)> bookmarkPages, List<List<int>> batches)
    {
      var newDocumentsListWithFileNames = new List<(int index, string fileName, byte[] newDocumentBytes)>();
      bool applyPerPageExclusionsAfterSplitting = settings.Exclusions.ExclusionTime == SplittingSettings.ExclusionSettings.ExclusionTimes.AfterSplitting;
      // Incremented only when a document is saved, so skipped empty documents leave no gaps in the
      // indices.
      int fileNameIndex = 0;
      foreach (var indices in batches)
      {
        PdfDocument newDocument;
        if (settings.SourceForNewDocuments == SplittingSettings.SourcesForNewDocuments.EmptyDocument)
        {
          newDocument = PdfDocument.CreateNew(null);
          // ImportPages takes one-based page numbers, so batch [0,1,4] becomes "1,2,5".
          string importingIndices = string.Join(",", indices.Select(i => i + 1));
          newDocument.Pages.ImportPages(document, importingIndices ?? string.Empty, 0);
        }
        else
        {
          // This reopens the source file, so exclusions applied to the in-memory source before
          // splitting are applied again to this copy so that batch indices match.
          newDocument = PDFDataProvider.Instance.GetDocument(current.PDFInfo.CurrentPath.GetFullPath(), out _);
          if (settings.Exclusions.ExclusionTime == SplittingSettings.ExclusionSettings.ExclusionTimes.BeforeSplitting)
            ApplyExclusionsForPagesIndividually(settings.Exclusions, newDocument);
          // Descending order keeps the lower indices still to be deleted valid; with 5 pages and
          // batch [1,2], pages 4, 3 and 0 are deleted.
          var pagesWithoutSplitPages = Enumerable.Range(0, newDocument.Pages.Count).Except(indices.Select(i => i)).OrderByDescending(i => i).ToList();
          foreach(int pageInDocumentToBeDeletedAfterSplit in pagesWithoutSplitPages)
          {
            // Each dropped page has its form controls removed and is flattened before deletion;
            // the controls are copied to a list first because the collection is changed while
            // looping.
            PdfControlCollections controls = newDocument.FormFill.InterForm.GetPageControls(newDocument.Pages[pageInDocumentToBeDeletedAfterSplit]);
            foreach (PdfControl ctrl in controls.Cast<PdfControl>().ToList())
              controls.Remove(ctrl);
            newDocument.Pages[pageInDocumentToBeDeletedAfterSplit].FlattenPage(FlattenFlags.None);
            newDocument.Pages.DeleteAt(pageInDocumentToBeDeletedAfterSplit);
          }
        }
        try
        {
          // Runs per new document and can remove every page, which then makes the document skipped
          // below.
          if (applyPerPageExclusionsAfterSplitting)
            ApplyExclusionsForPagesIndividually(settings.Exclusions, newDocument);
          if (newDocument.Pages.Count > 0) //Not using SplittingSettings.ExcludePagesWithLessThanXCharacters, as the page count could then
          {                                //be ambiguous if one splitter generates a bunch of empty PDF's, independently of the other splitters used
            //Find the bookmark title (if applicable)
            var title = string.Empty;
            // Takes the last entry, in list order, whose page is at or before the batch's first
            // page: with bookmarks "A" at 0 and "B" at 4, a batch starting at 5 gets "B".
            for (int i = 0; i < bookmarkPages.Count; i++)
            {
              if (bookmarkPages[i].bookmarkPageIndex <= indices.First())
                title = bookmarkPages[i].title;
            }

            // The source here is the in-memory document, so the six info fields come from it and
            // not from the reopened copy.
            TransferDocumentProperties(document, newDocument); //Transfer document properties such as author, title, keywords etc
            using (var memoryStream = new MemoryStream())
            {
              // Writes a full, non-incremental save and drops unused objects and resources, so
              // deleted pages leave no content behind.
              newDocument.Save(memoryStream, SaveFlags.NoIncremental | SaveFlags.RemoveUnusedObjects | SaveFlags.RemoveUnusedResources, 0);
              var bytes = memoryStream.ToArray();
              newDocumentsListWithFileNames.Add((fileNameIndex++, title, bytes));
            }
          }
        }
        finally
        {
          // Each new document is disposed whether it was saved, skipped or failed.
          newDocument.Dispose();
        }
      }
      return newDocumentsListWithFileNames;
    }

    private static void TransferDocumentProperties(PdfDocument source, PdfDocument destination)
    {
      destination.Author = source.Author;
      destination.Title = source.Title;
      destination.Subject = source.Subject;
      destination.Keywords = source.Keywords;
      destination.Creator = source.Creator;
      destination.Producer = source.Producer;
    }

    private static void ApplyExclusionsForPagesIndividually(SplittingSettings.ExclusionSettings exclusions, PdfDocument pdfDocument)
    {
      // Walking from the last page down keeps the indices of pages not yet checked valid after a
      // deletion.
      for (int i = pdfDocument.Pages.Count - 1; i >= 0; i--)
      {
        // Pages whose text cannot be read are always kept.
        if (PDFDataProvider.TryGetPageText(pdfDocument.Pages[i], out var text, out _))
        {
          // Whitespace is trimmed before counting: "  Page 3 \n" counts 6, so with a minimum of 10
          // the page is deleted.
          var numberOfCharacters = string.IsNullOrWhiteSpace(text) ? 0 : text.Trim().Length;
          // The rules are checked in order and at most one deletion happens per page: too few
          // characters, then containing the text, then not containing it.
          if (exclusions.ExcludePagesWithLessThanXCharacters && numberOfCharacters < exclusions.MinNumberOfCharacters)
            pdfDocument.Pages.DeleteAt(i);
          else if (!string.IsNullOrEmpty(exclusions.ExcludePagesContaining) &&
                   Filter.IsValidProperty(exclusions.ExcludePagesContaining, text, Filter.ComparisonOperators.Contains, true)) //Ignoring whitespace
            pdfDocument.Pages.DeleteAt(i);
          else if (!string.IsNullOrEmpty(exclusions.ExcludePagesNotContaining) &&
                   Filter.IsValidProperty(exclusions.ExcludePagesNotContaining, text, Filter.ComparisonOperators.DoesNotContain, true)) //Ignoring whitespace
            pdfDocument.Pages.DeleteAt(i);
        }
      }
    }
  }
}
