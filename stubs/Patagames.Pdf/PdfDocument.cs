// Stand-in for the Pdfium.Net SDK (Patagames.Pdf.Net): library start and the document, loaded and saved through PDFium; protection and metadata written through PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net.BasicTypes;
using Patagames.Pdf.Net.Exceptions;

namespace Patagames.Pdf.Net
{
    /// <summary>Starts PDFium once per process. There is no licensing: any key, null included, is taken.</summary>
    public static class PdfCommon
    {
        static readonly object initializeLock = new object();
        static bool initialized;

        public static void Initialize(string licenseKey = null, string specificPath = null, string iconPath = null)
        {
            lock (initializeLock)
            {
                if (!initialized)
                {
                    Pdfium.FPDF_InitLibrary();
                    initialized = true;
                }
            }
        }
    }

    /// <summary>A PDF document held by PDFium.</summary>
    public class PdfDocument : IDisposable
    {
        GCHandle pinnedContent;
        string password;
        PdfPageCollection pages;
        PdfSharp.Pdf.PdfDocument rootReader;
        readonly Dictionary<string, string> pendingInformation = new Dictionary<string, string>();
        readonly Dictionary<string, string> pendingDescriptions = new Dictionary<string, string>();
        PasswordProtection pendingProtection;

        class PasswordProtection
        {
            public string OpenPassword, PermissionsPassword;
            public PdfUserAccessPermission Permissions;
            public bool EncryptMetadata;
            public EncriptionAlgorithm Algorithm;
        }

        internal IntPtr Handle { get; private set; }

        PdfDocument(IntPtr handle, PdfForms forms)
        {
            Handle = handle;
            FormFill = forms;
            if (forms != null)
                forms.Document = this;
        }

        public static PdfDocument CreateNew(PdfForms forms = null)
        {
            PdfCommon.Initialize();
            return new PdfDocument(Pdfium.FPDF_CreateNewDocument(), forms);
        }

        public static PdfDocument Load(string path, PdfForms forms = null, string password = null)
            => Load(File.ReadAllBytes(path), forms, password);

        /// <summary>Opens a document from its bytes; a wrong or missing password raises InvalidPasswordException.</summary>
        public static PdfDocument Load(byte[] content, PdfForms forms = null, string password = null)
        {
            PdfCommon.Initialize();
            // PDFium reads the buffer for as long as the document is open, so it stays pinned until Dispose.
            GCHandle pinned = GCHandle.Alloc(content.Clone(), GCHandleType.Pinned);
            IntPtr handle = Pdfium.FPDF_LoadMemDocument64(pinned.AddrOfPinnedObject(), (UIntPtr)content.Length, password);
            if (handle == IntPtr.Zero)
            {
                uint error = Pdfium.FPDF_GetLastError();
                pinned.Free();
                if (error == Pdfium.FPDF_ERR_PASSWORD)
                    throw new InvalidPasswordException();
                throw new IOException(string.Format("PDFium could not load the document (error {0}).", error));
            }
            return new PdfDocument(handle, forms) { pinnedContent = pinned, password = password };
        }

        public PdfPageCollection Pages => pages ??= new PdfPageCollection(this);

        public PdfForms FormFill { get; }

        public PdfUserAccessPermission Permission => (PdfUserAccessPermission)Pdfium.FPDF_GetDocPermissions(Handle);

        public PdfBookmarkCollections Bookmarks => new PdfBookmarkCollections(this);

        public PdfAttachmentCollection Attachments => new PdfAttachmentCollection(this);

        /// <summary>The catalog of the document as it stands, read through PDFsharp.</summary>
        public PdfTypeDictionary Root
        {
            // Each read saves the document, parses that copy with PDFsharp and disposes the reader
            // behind the previous read, so the dictionary is a snapshot that later edits to the
            // document do not reach.
            get
            {
                rootReader?.Dispose();
                rootReader = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(SaveToBytes(Pdfium.FPDF_REMOVE_SECURITY, 0)), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                return (PdfTypeDictionary)PdfTypeBase.Create(rootReader.Internals.Catalog);
            }
        }

        /// <summary>
        /// Values set on these properties are only held in memory: until Save they never reach
        /// PDFium, and only the getter shows them. Save then writes them into the Info dictionary
        /// through PDFsharp.
        /// </summary>
        public string Author { get => GetInformation("Author"); set => pendingInformation["Author"] = value; }
        public string Title { get => GetInformation("Title"); set => pendingInformation["Title"] = value; }
        public string Subject { get => GetInformation("Subject"); set => pendingInformation["Subject"] = value; }
        public string Keywords { get => GetInformation("Keywords"); set => pendingInformation["Keywords"] = value; }
        public string Creator { get => GetInformation("Creator"); set => pendingInformation["Creator"] = value; }
        public string Producer { get => GetInformation("Producer"); set => pendingInformation["Producer"] = value; }

        string GetInformation(string tag)
        {
            if (pendingInformation.TryGetValue(tag, out string value))
                return value;
            return Pdfium.ReadUtf16((buffer, length) => Pdfium.FPDF_GetMetaText(Handle, tag, buffer, length));
        }

        /// <summary>Protects the document when it is next saved.</summary>
        public void SetPasswordProtection(string openPassword, string permissionsPassword = null, PdfUserAccessPermission permissions = PdfUserAccessPermission.PDFPERM_BITFULLPRIVILEGE, bool encryptMetadata = true, EncriptionAlgorithm algorithm = EncriptionAlgorithm.AES_128)
        {
            pendingProtection = new PasswordProtection { OpenPassword = openPassword, PermissionsPassword = permissionsPassword, Permissions = permissions, EncryptMetadata = encryptMetadata, Algorithm = algorithm };
        }

        internal void SetAttachmentDescription(string name, string description)
        {
            pendingDescriptions[name] = description;
        }

        public void Save(string path, SaveFlags flags, int version = 0)
        {
            using (FileStream stream = File.Create(path))
                Save(stream, flags, version);
        }

        public void Save(Stream stream, SaveFlags flags, int version = 0)
        {
            // PDFium knows the values 1 to 3 only; the other bits need no work of their own.
            int pdfiumFlags = (int)flags & 3;
            // When protection is pending, PDFium saves the file without security, and PDFsharp
            // opens that copy with no password and applies the new protection to it.
            if (pendingProtection != null)
                pdfiumFlags = Pdfium.FPDF_REMOVE_SECURITY;
            byte[] bytes = SaveToBytes(pdfiumFlags, version);
            if (pendingProtection != null || pendingInformation.Count > 0 || pendingDescriptions.Count > 0)
                bytes = WriteThroughPdfSharp(bytes, pdfiumFlags == Pdfium.FPDF_REMOVE_SECURITY ? null : password);
            stream.Write(bytes, 0, bytes.Length);
        }

        internal byte[] SaveToBytes(int flags, int version)
        {
            using (MemoryStream output = new MemoryStream())
            {
                Pdfium.WriteBlock writeBlock = (fileWrite, data, size) =>
                {
                    byte[] block = new byte[(long)size];
                    Marshal.Copy(data, block, 0, block.Length);
                    output.Write(block, 0, block.Length);
                    return 1;
                };
                Pdfium.FileWrite fileWrite = new Pdfium.FileWrite { version = 1, writeBlock = writeBlock };
                int saved = version > 0
                    ? Pdfium.FPDF_SaveWithVersion(Handle, ref fileWrite, flags, version)
                    : Pdfium.FPDF_SaveAsCopy(Handle, ref fileWrite, flags);
                GC.KeepAlive(writeBlock);
                if (saved == 0)
                    throw new IOException("PDFium could not save the document.");
                return output.ToArray();
            }
        }

        /// <summary>Writes what PDFium cannot: document information, attachment descriptions and password protection.</summary>
        byte[] WriteThroughPdfSharp(byte[] bytes, string openPassword)
        {
            using (PdfSharp.Pdf.PdfDocument document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(bytes), openPassword, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                foreach (KeyValuePair<string, string> information in pendingInformation)
                    document.Info.Elements.SetString("/" + information.Key, information.Value ?? string.Empty);
                if (pendingDescriptions.Count > 0)
                    WriteAttachmentDescriptions(document);
                if (pendingProtection != null)
                    WriteProtection(document);
                using (MemoryStream output = new MemoryStream())
                {
                    document.Save(output, false);
                    return output.ToArray();
                }
            }
        }

        void WriteAttachmentDescriptions(PdfSharp.Pdf.PdfDocument document)
        {
            PdfSharp.Pdf.PdfDictionary names = document.Internals.Catalog.Elements.GetDictionary("/Names")?.Elements.GetDictionary("/EmbeddedFiles");
            PdfSharp.Pdf.PdfArray entries = names?.Elements.GetArray("/Names");
            for (int i = 0; entries != null && i + 1 < entries.Elements.Count; i += 2)
            {
                string name = (entries.Elements[i] as PdfSharp.Pdf.PdfString)?.Value;
                PdfSharp.Pdf.PdfDictionary fileSpecification = entries.Elements.GetDictionary(i + 1);
                if (name != null && fileSpecification != null && pendingDescriptions.TryGetValue(name, out string description))
                    fileSpecification.Elements.SetString("/Desc", description ?? string.Empty);
            }
        }

        void WriteProtection(PdfSharp.Pdf.PdfDocument document)
        {
            PdfSharp.Pdf.Security.PdfSecuritySettings security = document.SecuritySettings;
            PdfUserAccessPermission permissions = pendingProtection.Permissions;
            security.UserPassword = pendingProtection.OpenPassword ?? string.Empty;
            security.OwnerPassword = pendingProtection.PermissionsPassword ?? pendingProtection.OpenPassword ?? string.Empty;
            security.PermitPrint = permissions.HasFlag(PdfUserAccessPermission.PrintDocument);
            security.PermitModifyDocument = permissions.HasFlag(PdfUserAccessPermission.ModifyDocument);
            security.PermitExtractContent = permissions.HasFlag(PdfUserAccessPermission.ExtractTextAndGraphics);
            security.PermitAnnotations = permissions.HasFlag(PdfUserAccessPermission.AddOrModifyFillForms);
            security.PermitFormsFill = permissions.HasFlag(PdfUserAccessPermission.FillForms);
            security.PermitAssembleDocument = permissions.HasFlag(PdfUserAccessPermission.InsertRotateDeleteThumbnailsBookmarksCreateTemplates);
            security.PermitFullQualityPrint = permissions.HasFlag(PdfUserAccessPermission.PrintHighQualityDocument);
            if (pendingProtection.Algorithm == EncriptionAlgorithm.AES_256)
                document.SecurityHandler.SetEncryptionToV5(pendingProtection.EncryptMetadata);
            else
                document.SecurityHandler.SetEncryptionToV4UsingAES(pendingProtection.EncryptMetadata);
        }

        public void Dispose()
        {
            if (Handle == IntPtr.Zero)
                return;
            Pages.CloseAll();
            Pdfium.FPDF_CloseDocument(Handle);
            Handle = IntPtr.Zero;
            if (pinnedContent.IsAllocated)
                pinnedContent.Free();
            rootReader?.Dispose();
        }
    }
}

namespace Patagames.Pdf.Net.Exceptions
{
    /// <summary>Raised when a document needs a password and none, or a wrong one, was given.</summary>
    public class InvalidPasswordException : Exception
    {
        public InvalidPasswordException() : base("The password is missing or wrong.")
        {
        }
    }
}
