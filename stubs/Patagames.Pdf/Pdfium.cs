// Stand-in for the Pdfium.Net SDK (Patagames.Pdf): the PDFium entry points it calls, from the native library of bblanchon.PDFium.Linux.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Patagames.Pdf
{
    internal static class Pdfium
    {
        const string Library = "pdfium";

        public const int FPDF_ERR_PASSWORD = 4;
        public const int FPDF_REMOVE_SECURITY = 3;
        public const int FPDF_PAGEOBJ_IMAGE = 3;
        public const int FPDF_ANNOT_FILEATTACHMENT = 17;
        public const int FPDF_ANNOT_WIDGET = 20;

        [StructLayout(LayoutKind.Sequential)]
        public struct Matrix
        {
            public float a, b, c, d, e, f;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int WriteBlock(IntPtr fileWrite, IntPtr data, IntPtr size);

        [StructLayout(LayoutKind.Sequential)]
        public struct FileWrite
        {
            public int version;
            public WriteBlock writeBlock;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int GetBlock(IntPtr param, UIntPtr position, IntPtr buffer, UIntPtr size);

        [StructLayout(LayoutKind.Sequential)]
        public struct FileAccess
        {
            public UIntPtr fileLength;
            public GetBlock getBlock;
            public IntPtr param;
        }

        [DllImport(Library)] public static extern void FPDF_InitLibrary();
        [DllImport(Library)] public static extern uint FPDF_GetLastError();
        [DllImport(Library)] public static extern IntPtr FPDF_LoadMemDocument64(IntPtr data, UIntPtr size, [MarshalAs(UnmanagedType.LPStr)] string password);
        [DllImport(Library)] public static extern IntPtr FPDF_CreateNewDocument();
        [DllImport(Library)] public static extern void FPDF_CloseDocument(IntPtr document);
        [DllImport(Library)] public static extern int FPDF_SaveAsCopy(IntPtr document, ref FileWrite fileWrite, int flags);
        [DllImport(Library)] public static extern int FPDF_SaveWithVersion(IntPtr document, ref FileWrite fileWrite, int flags, int fileVersion);
        [DllImport(Library)] public static extern uint FPDF_GetDocPermissions(IntPtr document);
        [DllImport(Library)] public static extern uint FPDF_GetMetaText(IntPtr document, [MarshalAs(UnmanagedType.LPStr)] string tag, byte[] buffer, uint length);
        [DllImport(Library)] public static extern int FPDF_GetPageCount(IntPtr document);
        [DllImport(Library)] public static extern IntPtr FPDF_LoadPage(IntPtr document, int index);
        [DllImport(Library)] public static extern void FPDF_ClosePage(IntPtr page);
        [DllImport(Library)] public static extern float FPDF_GetPageWidthF(IntPtr page);
        [DllImport(Library)] public static extern float FPDF_GetPageHeightF(IntPtr page);
        [DllImport(Library)] public static extern int FPDF_ImportPages(IntPtr destination, IntPtr source, [MarshalAs(UnmanagedType.LPStr)] string pageRange, int index);
        [DllImport(Library)] public static extern void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int startX, int startY, int sizeX, int sizeY, int rotate, int flags);

        [DllImport(Library)] public static extern IntPtr FPDFPage_New(IntPtr document, int index, double width, double height);
        [DllImport(Library)] public static extern void FPDFPage_Delete(IntPtr document, int index);
        [DllImport(Library)] public static extern int FPDFPage_GetRotation(IntPtr page);
        [DllImport(Library)] public static extern int FPDFPage_Flatten(IntPtr page, int flag);
        [DllImport(Library)] public static extern int FPDFPage_TransFormWithClip(IntPtr page, ref Matrix matrix, ref FS_RECTF clipRect);
        [DllImport(Library)] public static extern int FPDFPage_GenerateContent(IntPtr page);
        [DllImport(Library)] public static extern void FPDFPage_InsertObject(IntPtr page, IntPtr pageObject);
        [DllImport(Library)] public static extern int FPDFPage_CountObjects(IntPtr page);
        [DllImport(Library)] public static extern IntPtr FPDFPage_GetObject(IntPtr page, int index);
        [DllImport(Library)] public static extern int FPDFPage_GetAnnotCount(IntPtr page);
        [DllImport(Library)] public static extern IntPtr FPDFPage_GetAnnot(IntPtr page, int index);
        [DllImport(Library)] public static extern void FPDFPage_CloseAnnot(IntPtr annotation);
        [DllImport(Library)] public static extern int FPDFPage_RemoveAnnot(IntPtr page, int index);

        [DllImport(Library)] public static extern int FPDFAnnot_GetSubtype(IntPtr annotation);
        [DllImport(Library)] public static extern int FPDFAnnot_GetRect(IntPtr annotation, out FS_RECTF rect);
        [DllImport(Library)] public static extern IntPtr FPDFAnnot_GetFileAttachment(IntPtr annotation);

        [DllImport(Library)] public static extern int FPDFPageObj_GetType(IntPtr pageObject);
        [DllImport(Library)] public static extern int FPDFPageObj_GetBounds(IntPtr pageObject, out float left, out float bottom, out float right, out float top);
        [DllImport(Library)] public static extern int FPDFPageObj_GetMatrix(IntPtr pageObject, out Matrix matrix);
        [DllImport(Library)] public static extern int FPDFPageObj_SetMatrix(IntPtr pageObject, ref Matrix matrix);
        [DllImport(Library)] public static extern IntPtr FPDFPageObj_NewImageObj(IntPtr document);
        [DllImport(Library)] public static extern int FPDFImageObj_LoadJpegFileInline(IntPtr pages, int count, IntPtr imageObject, ref FileAccess fileAccess);
        [DllImport(Library)] public static extern IntPtr FPDFImageObj_GetBitmap(IntPtr imageObject);

        [DllImport(Library)] public static extern IntPtr FPDFBitmap_Create(int width, int height, int alpha);
        [DllImport(Library)] public static extern int FPDFBitmap_GetFormat(IntPtr bitmap);
        [DllImport(Library)] public static extern int FPDFBitmap_FillRect(IntPtr bitmap, int left, int top, int width, int height, uint color);
        [DllImport(Library)] public static extern IntPtr FPDFBitmap_GetBuffer(IntPtr bitmap);
        [DllImport(Library)] public static extern int FPDFBitmap_GetWidth(IntPtr bitmap);
        [DllImport(Library)] public static extern int FPDFBitmap_GetHeight(IntPtr bitmap);
        [DllImport(Library)] public static extern int FPDFBitmap_GetStride(IntPtr bitmap);
        [DllImport(Library)] public static extern void FPDFBitmap_Destroy(IntPtr bitmap);

        [DllImport(Library)] public static extern IntPtr FPDFText_LoadPage(IntPtr page);
        [DllImport(Library)] public static extern void FPDFText_ClosePage(IntPtr textPage);
        [DllImport(Library)] public static extern int FPDFText_CountChars(IntPtr textPage);
        [DllImport(Library)] public static extern int FPDFText_GetText(IntPtr textPage, int startIndex, int count, byte[] result);
        [DllImport(Library)] public static extern int FPDFText_GetBoundedText(IntPtr textPage, double left, double top, double right, double bottom, byte[] buffer, int length);

        [DllImport(Library)] public static extern IntPtr FPDFBookmark_GetFirstChild(IntPtr document, IntPtr bookmark);
        [DllImport(Library)] public static extern IntPtr FPDFBookmark_GetNextSibling(IntPtr document, IntPtr bookmark);
        [DllImport(Library)] public static extern uint FPDFBookmark_GetTitle(IntPtr bookmark, byte[] buffer, uint length);
        [DllImport(Library)] public static extern IntPtr FPDFBookmark_GetAction(IntPtr bookmark);
        [DllImport(Library)] public static extern IntPtr FPDFBookmark_GetDest(IntPtr document, IntPtr bookmark);
        [DllImport(Library)] public static extern uint FPDFAction_GetType(IntPtr action);
        [DllImport(Library)] public static extern IntPtr FPDFAction_GetDest(IntPtr document, IntPtr action);
        [DllImport(Library)] public static extern int FPDFDest_GetDestPageIndex(IntPtr document, IntPtr destination);

        [DllImport(Library)] public static extern IntPtr FPDFDoc_AddAttachment(IntPtr document, [MarshalAs(UnmanagedType.LPWStr)] string name);
        [DllImport(Library)] public static extern uint FPDFAttachment_GetName(IntPtr attachment, byte[] buffer, uint length);
        [DllImport(Library)] public static extern int FPDFAttachment_SetStringValue(IntPtr attachment, [MarshalAs(UnmanagedType.LPStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string value);
        [DllImport(Library)] public static extern int FPDFAttachment_SetFile(IntPtr attachment, IntPtr document, byte[] contents, uint length);
        [DllImport(Library)] public static extern int FPDFAttachment_GetFile(IntPtr attachment, byte[] buffer, uint length, out uint outLength);

        /// <summary>Reads a UTF-16LE string through a PDFium getter that reports the byte length it needs.</summary>
        public static string ReadUtf16(Func<byte[], uint, uint> getter)
        {
            uint length = getter(null, 0);
            if (length <= 2)
                return string.Empty;
            byte[] buffer = new byte[length];
            getter(buffer, length);
            return Encoding.Unicode.GetString(buffer, 0, (int)length - 2);
        }
    }
}
