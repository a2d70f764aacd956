// Stand-in for the Pdfium.Net SDK (Patagames.Pdf.Enums): the enumerations the code uses, valued as PDFium and the PDF format take them.
using System;

namespace Patagames.Pdf.Enums
{
    /// <summary>Page rotation, as PDFium counts it in quarter turns clockwise.</summary>
    public enum PageRotate
    {
        Normal = 0,
        Rotate90 = 1,
        Rotate180 = 2,
        Rotate270 = 3,
    }

    /// <summary>PDFium render flags.</summary>
    [Flags]
    public enum RenderFlags
    {
        FPDF_ANNOT = 0x01,
        FPDF_PRINTING = 0x800,
    }

    /// <summary>How a document is written. The low values are PDFium's save flags; the higher bits are accepted and need no work of their own,
    /// because a full PDFium save writes only the objects the document still reaches.</summary>
    [Flags]
    public enum SaveFlags
    {
        NoIncremental = 2,
        RemoveSecurity = 3,
        RemoveUnusedObjects = 0x10,
        RemoveUnusedResources = 0x20,
        RemoveUnused = RemoveUnusedObjects | RemoveUnusedResources,
        ReAssignID = 0x40,
    }

    /// <summary>User access permissions, the bits of the PDF /P entry.</summary>
    [Flags]
    public enum PdfUserAccessPermission : uint
    {
        PrintDocument = 0x4,
        ModifyDocument = 0x8,
        ExtractTextAndGraphics = 0x10,
        AddOrModifyFillForms = 0x20,
        FillForms = 0x100,
        ExtractTextAndGraphicsForAccessibilityNeeds = 0x200,
        InsertRotateDeleteThumbnailsBookmarksCreateTemplates = 0x400,
        PrintHighQualityDocument = 0x800,
        PDFPERM_BITFULLPRIVILEGE = 0xFFFFFFFC,
    }

    /// <summary>The encryption SetPasswordProtection writes.</summary>
    public enum EncriptionAlgorithm
    {
        AES_128,
        AES_256,
    }

    /// <summary>What FlattenPage flattens for, as PDFium's FPDFPage_Flatten takes it.</summary>
    public enum FlattenFlags
    {
        None = 0,
    }

    /// <summary>Kind of an action; the numbers are PDFium's action types.</summary>
    public enum ActionTypes
    {
        CurrentDoc = 1,
    }

    /// <summary>Pixel formats of a PdfBitmap.</summary>
    public enum BitmapFormats
    {
        FXDIB_1bppRgb = 0x001,
        FXDIB_8bppRgb = 0x008,
        FXDIB_Rgb = 0x018,
        FXDIB_Rgb32 = 0x020,
        FXDIB_Argb = 0x220,
    }
}
