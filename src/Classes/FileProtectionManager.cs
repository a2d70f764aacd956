using Patagames.Pdf;
using Patagames.Pdf.Enums;
using PDFShared.Properties;
using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes
{
    /// <summary>
    /// Holds the protection options for one job. Each permission is a three-state adjustment, so a
    /// document's existing rights are kept unless a setting asks to change them.
    /// </summary>
    public class FileProtectionManager
    {
        private bool _removePassword = false;
        
        private FileEncryptionSettings _userPasswordEncryptionSettings = new FileEncryptionSettings();
        
        private bool _excludeMetadataFromEncryption = false;
        
        private FileEncryptionSettings _permissionsPasswordEncryptionSettings = new FileEncryptionSettings();

        private PermissionAdjustments _permitPrintInLowQuality = PermissionAdjustments.LeaveUnchanged;
        private PermissionAdjustments _permitPrintInFullQuality = PermissionAdjustments.LeaveUnchanged;

        private PermissionAdjustments _permitModifyDocument = PermissionAdjustments.LeaveUnchanged;
        private PermissionAdjustments _permitExtractContent = PermissionAdjustments.LeaveUnchanged;

        private PermissionAdjustments _permitAccessibilityExtractContent = PermissionAdjustments.LeaveUnchanged;
        private PermissionAdjustments _permitAnnotations = PermissionAdjustments.LeaveUnchanged;

        private PermissionAdjustments _permitFormsFill = PermissionAdjustments.LeaveUnchanged;
        private PermissionAdjustments _permitAssembleDocument = PermissionAdjustments.LeaveUnchanged;

        /// <summary>
        /// LeaveUnchanged is the first member, so it is the default value of any new field of this
        /// type.
        /// </summary>
        public enum PermissionAdjustments
        {
            LeaveUnchanged,
            SetToTrue,
            SetToFalse,
        }

        /// <summary>
        /// Listed in the order of the permission flags. It is not used by the merge below, which
        /// works on PdfUserAccessPermission directly.
        /// </summary>
        public enum Permissions
        {
            PermitPrint,
            PermitModifyDocument,
            PermitExtractContent,
            PermitAnnotations,
            PermitReserved,
            PermitFormsFill,
            PermitAccessibilityExtractContent,
            PermitAssembleDocument,
            PermitFullQualityPrint,
            PermitReserved2,
            NoPermissions,
            Reserved,
            PermitAll,
        }

        /// <summary>
        /// Indicates whether to remove password from the source document
        /// </summary>
        public bool RemovePassword
        {
            get { return _removePassword; }
            set { _removePassword = value; }
        }

        /// <summary>
        /// Represent encryption settings regarding user/owner password (document open password)
        /// </summary>
        public FileEncryptionSettings UserPasswordEncryptionSettings
        {
            get { return _userPasswordEncryptionSettings; }
            set { _userPasswordEncryptionSettings = value; }
        }

        /// <summary>
        /// Indicates wheather to exclude document metadata from encryption (Encrypt Metadata option)
        /// </summary>
        public bool ExcludeMetadataFromEncryption
        {
            get { return _excludeMetadataFromEncryption; }
            set { _excludeMetadataFromEncryption = value; }
        }

        /// <summary>
        /// Represent encryption settings regarding permissions password (document permissions password)
        /// </summary>
        public FileEncryptionSettings PermissionsPasswordEncryptionSettings
        {
            get { return _permissionsPasswordEncryptionSettings; }
            set { _permissionsPasswordEncryptionSettings = value; }
        }

        /// <summary>
        /// Indicates whether to print document in low quality (Print option)
        /// </summary>
        public PermissionAdjustments PermitPrintInLowQuality
        {
            get { return _permitPrintInLowQuality; }
            set { _permitPrintInLowQuality = value; }
        }

        /// <summary>
        /// Indicates whether to print document in full quality (Print option - full quality)
        /// </summary>
        public PermissionAdjustments PermitPrintInFullQuality
        {
            get { return _permitPrintInFullQuality; }
            set { _permitPrintInFullQuality = value; }
        }

        /// <summary>
        /// Indicates whether to modify document contents (Change the document option)
        /// </summary>
        public PermissionAdjustments PermitModifyDocument
        {
            get { return _permitModifyDocument; }
            set { _permitModifyDocument = value; }
        }

        /// <summary>
        /// Indicates whether to extract content from the document (Copy or extract text and graphics option)
        /// </summary>
        public PermissionAdjustments PermitExtractContent
        {
            get { return _permitExtractContent; }
            set { _permitExtractContent = value; }
        }

        /// <summary>
        /// Indicates whether to extract content from the document for accessibility (Copy or extract text and graphics option )
        /// </summary>
        public PermissionAdjustments PermitAccessibilityExtractContent
        {
            get { return _permitAccessibilityExtractContent; }
            set { _permitAccessibilityExtractContent = value; }
        }

        /// <summary>
        /// Indicates whether to add or modify annotations (Add or modify annotations)
        /// </summary>
        public PermissionAdjustments PermitAnnotations
        {
            get { return _permitAnnotations; }
            set { _permitAnnotations = value; }
        }

        /// <summary>
        /// Indicates whether to fill forms (Fill in form fields or sign an existing signature field)
        /// </summary>
        public PermissionAdjustments PermitFormsFill
        {
            get { return _permitFormsFill; }
            set { _permitFormsFill = value; }
        }

        /// <summary>
        /// Indicates whether to assemble the document - insert pages, rotate pages, bookmarks etc (Assemble the document option)
        /// </summary>
        public PermissionAdjustments PermitAssembleDocument
        {
            get { return _permitAssembleDocument; }
            set { _permitAssembleDocument = value; }
        }

        /// <summary>
        /// Merges the eight adjustments into the document's existing rights. When every adjustment
        /// is LeaveUnchanged, the original value is returned exactly as it came in, with no extra
        /// bits added.
        /// </summary>
        public PdfUserAccessPermission GetNewPdfUserAccessPermissions(PdfUserAccessPermission originalPermissions)
        {
            // Captured by the local AdjustPermission function, which changes this variable in
            // place. The result is built up step by step from the original rights.
            var newPerm = originalPermissions;

            // The order of this list does not matter; it is only used to find out whether any
            // adjustment was requested.
            var permissions = new List<PermissionAdjustments>
            {
                 PermitPrintInLowQuality, PermitPrintInFullQuality, PermitModifyDocument, PermitExtractContent,
                PermitAccessibilityExtractContent, PermitAnnotations, PermitFormsFill, PermitAssembleDocument
            };

            if (!permissions.Any(p => p != PermissionAdjustments.LeaveUnchanged))
                return newPerm;

                // Compute new permissions flags
                AdjustPermission(PdfUserAccessPermission.PrintDocument, PermitPrintInLowQuality);
                // Each call touches only its own flag. Flags whose adjustment is LeaveUnchanged
                // keep whatever state the original permissions had.
                AdjustPermission(PdfUserAccessPermission.PrintHighQualityDocument, PermitPrintInFullQuality);
                AdjustPermission(PdfUserAccessPermission.ModifyDocument, PermitModifyDocument);
                AdjustPermission(PdfUserAccessPermission.ExtractTextAndGraphics, PermitExtractContent);
                AdjustPermission(PdfUserAccessPermission.ExtractTextAndGraphicsForAccessibilityNeeds, PermitAccessibilityExtractContent);
                // The annotations setting drives the AddOrModifyFillForms flag, while the separate
                // forms setting below drives FillForms.
                AdjustPermission(PdfUserAccessPermission.AddOrModifyFillForms, PermitAnnotations);
                AdjustPermission(PdfUserAccessPermission.FillForms, PermitFormsFill);
                AdjustPermission(PdfUserAccessPermission.InsertRotateDeleteThumbnailsBookmarksCreateTemplates, PermitAssembleDocument);

            // Set the reserved bits; when no permission is left, only the reserved bits remain.
            if (new List<PdfUserAccessPermission>()
            {
                PdfUserAccessPermission.PrintDocument,
                PdfUserAccessPermission.PrintHighQualityDocument, PdfUserAccessPermission.ModifyDocument,
                PdfUserAccessPermission.ExtractTextAndGraphics, PdfUserAccessPermission.ExtractTextAndGraphicsForAccessibilityNeeds,
                PdfUserAccessPermission.AddOrModifyFillForms, PdfUserAccessPermission.FillForms, PdfUserAccessPermission.InsertRotateDeleteThumbnailsBookmarksCreateTemplates
            }.Any(p => newPerm.HasFlag(p)))
            {
                // At least one permission survives, so the fixed mask is ORed in on top of the
                // existing flags and every granted flag is kept.
                newPerm = newPerm | unchecked((PdfUserAccessPermission)4294963392);
            }
            else
            {
                // No permission flag is left, so the result is replaced by the mask alone. Any
                // other bits from the original value are dropped.
                newPerm = unchecked((PdfUserAccessPermission)4294963392);
            }

            return newPerm;

            // A local function is used so that it can update newPerm directly without passing it
            // back and forth. It must only be called before the mask step above.
            void AdjustPermission(PdfUserAccessPermission flag, PermissionAdjustments adjustment)
            {
                switch (adjustment)
                {
                    case PermissionAdjustments.LeaveUnchanged:
                        break;
                    case PermissionAdjustments.SetToTrue:
                        // Setting a flag that is already present is harmless because OR is
                        // idempotent.
                        newPerm |= flag;
                        break;
                    case PermissionAdjustments.SetToFalse:
                        // Clears only this flag and leaves every other bit as it was.
                        newPerm &= ~flag;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps an adjustment to its localized label. Values outside the enum get an empty string
        /// rather than an exception.
        /// </summary>
        public static string GetPermissionAdjustmentDescription(PermissionAdjustments adjustment)
        {
            switch (adjustment)
            {
                case PermissionAdjustments.LeaveUnchanged:
                    return Resources.Lib_Core_PdfTools_AdvancedSecuritySettings_Flag_AdjustmentLeaveUnchanged;
                case PermissionAdjustments.SetToTrue:
                    return Resources.Lib_Core_PdfTools_AdvancedSecuritySettings_Flag_AdjustmentSetToTrue;
                case PermissionAdjustments.SetToFalse:
                    return Resources.Lib_Core_PdfTools_AdvancedSecuritySettings_Flag_AdjustmentSetToFalse;
                default:
                    return string.Empty;
            }
        }
    }
}
