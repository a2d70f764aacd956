/*
 * Password-protects PDF files. Each file is loaded, protected with AES-256 using a password taken
 * either from stored settings or from a data-extraction result, and saved as a copy in a new temp
 * subfolder. TryEncryptFiles runs TryEncryptFile over a list. Both methods report problems through
 * a bool result and an error message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Patagames.Pdf.Net;
using Patagames.Pdf.Enums;
using System.IO;
using PDFShared.Classes._Data;
using PDFShared.Classes._Service;

namespace PDFShared.Classes
{
    public class FileEncryptor
    {
        /// <summary>
        /// Stops at the first failing file and keeps that file's errorMsg. Paths collected for
        /// earlier files stay in the out list, so a failure can leave a partial list. An empty
        /// filePaths returns true with an empty list.
        /// </summary>
        public static bool TryEncryptFiles(TaskObjects taskObjects, List<string> filePaths, out List<string> tmpPathsOfEncryptedFiles, out string errorMsg)
        {
            tmpPathsOfEncryptedFiles = new List<string>();
            errorMsg = string.Empty;

            foreach (string filePath in filePaths)
            {
                if (TryEncryptFile(filePath, taskObjects, out string tmpPathOfEncryptedFile, out errorMsg) == false)
                {
                    return false;
                }

                tmpPathsOfEncryptedFiles.Add(tmpPathOfEncryptedFile);
            }

            return true;
        }

        public static bool TryEncryptFile(string filePath, TaskObjects taskObjects, out string tmpPathOfEncryptedFile, out string errorMsg)
        {
            tmpPathOfEncryptedFile = string.Empty;

            // The as-cast yields null for any task that is not a TaskSettingsSendEmail.
            FileEncryptionSettings fileEncryptionSettings = (taskObjects.Task as TaskSettingsSendEmail)?.FileEncryptionSettings;

            try
            {
                // A separate subfolder per call lets the saved copy keep the input's own file
                // name.
                string uniqueTmpDirectoryPath = Path.Combine(AppData.GetTempDirectory(), GuidEx.Next());
                Directory.CreateDirectory(uniqueTmpDirectoryPath);

                string fileName = Path.GetFileName(filePath);
                // This is set before the document loads, so on failure the out path can be
                // non-empty even though nothing was saved.
                tmpPathOfEncryptedFile = Path.Combine(uniqueTmpDirectoryPath, fileName);

                using (PdfDocument document = PDFDataProvider.Instance.GetDocument(filePath, out errorMsg))
                {
                    // If the provider gives no message, a generic resource text is used instead.
                    if (document == null)
                    {
                        if (string.IsNullOrEmpty(errorMsg))
                        {
                            throw new Exception(MyResources.Instance.GetDefaultResourceManager().GetString("FileEncryptor_TryEncryptFile_UnableToGetThePDFDocument"));
                        }

                        throw new Exception(errorMsg);
                    }

                    switch (fileEncryptionSettings.PasswordType)
                    {
                        case FileEncryptionSettings.PasswordTypes.Static:

                            document.SetPasswordProtection(fileEncryptionSettings.PasswordManager.GetPasswordDecrypted(), null, PdfUserAccessPermission.PDFPERM_BITFULLPRIVILEGE, true, EncriptionAlgorithm.AES_256);

                            break;
                        case FileEncryptionSettings.PasswordTypes.Dynamic:

                            // The first result whose rule matches by ID or by name wins. For
                            // example, a renamed rule that keeps ID 7 still matches on its ID.
                            DataExtractionResult dataExtractionResult = taskObjects.ExtractionResults.FirstOrDefault(dje => dje.Rule.General.Id == fileEncryptionSettings.RuleInfo.ID || dje.Rule.General.Name == fileEncryptionSettings.RuleInfo.Name);

                            if (dataExtractionResult == null)
                            {
                                throw new Exception(MyResources.Instance.GetDefaultResourceManager().GetString("FileEncryptor_TryEncryptFile_CanOnlyIncludeValuesFromAssignedProfiles"));
                            }

                            document.SetPasswordProtection(dataExtractionResult.Value, null, PdfUserAccessPermission.PDFPERM_BITFULLPRIVILEGE, true, EncriptionAlgorithm.AES_256);

                            break;
                    }
                    document.Save(tmpPathOfEncryptedFile, SaveFlags.NoIncremental, 0);

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Only one level is unwrapped: the direct inner exception's message if present,
                // otherwise the caught exception's own.
                Exception rootException = ex.InnerException ?? ex;
                errorMsg = rootException.Message;
            }

            return false;
        }
    }
}
