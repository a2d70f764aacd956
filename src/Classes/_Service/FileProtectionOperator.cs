/*
 * Applies a task's password and permission settings to a PDF file in place, then reapplies file
 * dates and refreshes the recorded size and modification time. PerformTask reads the whole file
 * into memory and opens it through LoadPDFFile. When the file is locked, LoadPDFFile retries with
 * every password known to PDFPasswordProvider. PerformTask can then strip security, set a user
 * password, a permissions password or both, and save over the source path. Newly set user
 * passwords are registered with PDFPasswordProvider so later loads can open the file. Any failure
 * is logged and turned into an Error status on the task data, with a localized message.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Exceptions;
using Patagames.Pdf.Enums;

using PDFShared.Classes._Data;
using PDFShared.Classes._Options;
namespace PDFShared.Classes._Service
{
    public class FileProtectionOperator
    {        
        /// <summary>
        /// Runs once, before the class is first used, so the PDF library is initialized before
        /// PerformTask or LoadPDFFile call into it.
        /// </summary>
        static FileProtectionOperator()            
        {
            //Initialize the Patagames DLL with the license key
            PdfCommon.Initialize(Decryption.Cryptography.DecryptFromByteArray(Decryption.Cryptography.GetBytesFromHexString(StaticConstants.PDFUtilityKeyData), StaticConstants.PDFUtilityKeyPassword));
        }

        /// <summary>
        /// Returns true only when the status written to taskData is Success. taskData also records
        /// which protections were actually applied and, on failure, the error text.
        /// </summary>
        public static bool PerformTask(TaskObjects taskObjects, TaskDataChangeFileProtection taskData)
        {
            bool processingSuccess = false;
            // Prefix of the error message; the catch block appends the exception text, so the user
            // sees this sentence followed by the cause.
            string errorMsg = StringHelper.LocalizeText("We were unfortunately unable to protect the PDF file. Additional information: ");

            try
            {
                string sourcePDFPath = taskObjects.PDFInfo.CurrentPath.GetFullPath();
                // The as cast yields null for any other settings type, which fails on the next
                // line and is reported through the catch block.
                TaskSettingsChangeFileProtection settings = taskObjects.Task as TaskSettingsChangeFileProtection;
                FileProtectionManager fileProtectionManager = settings.FileProtectionManager;
                // The file is read fully into memory, and the document is disposed at the end of
                // this block, before file dates are read and set.
                using(PdfDocument pdfDocument = LoadPDFFile(File.ReadAllBytes(sourcePDFPath), out string loadErrorMsg))
                {
                    // LoadPDFFile returns null instead of throwing, so its message is rethrown
                    // here to reach taskData.ErrorMessage.
                    if(pdfDocument == null)
                    {
                        throw new System.Exception(loadErrorMsg);
                    }

                    // Kept so that PermissionsChanged can compare the new permission set with the
                    // one the file had when loaded.
                    PdfUserAccessPermission pdfUserAccessPermission = pdfDocument.Permission; //store the old permissions
                    if(fileProtectionManager.RemovePassword)
                    {
                        // Written to disk at once; if a password is also to be set, the same
                        // in-memory document is saved again below, overwriting this result.
                        pdfDocument.Save(sourcePDFPath, SaveFlags.RemoveSecurity);
                        taskData.RemovedPassword = true;
                    }

                    // When neither password is enabled there is no second save, so only the
                    // removal above, if requested, changes the file.
                    if(fileProtectionManager.UserPasswordEncryptionSettings.Encrypt || fileProtectionManager.PermissionsPasswordEncryptionSettings.Encrypt)
                    {
                        FileEncryptionSettings userFileEncryptionSettings = fileProtectionManager.UserPasswordEncryptionSettings;
                        FileEncryptionSettings permissionsFileEncryptionSettings = fileProtectionManager.PermissionsPasswordEncryptionSettings;
                        PdfUserAccessPermission newAccessPermission = fileProtectionManager.GetNewPdfUserAccessPermissions(pdfUserAccessPermission);
                        bool encryptMetaData = !fileProtectionManager.ExcludeMetadataFromEncryption;

                        //Handle the password
                        string userPasswordDecrypted = string.Empty;
                        // A static password is stored encrypted and decrypted here. A dynamic one
                        // comes from the extraction result whose rule id matches the configured
                        // rule, and a missing match aborts the task through the catch block. Any
                        // other PasswordType leaves the password empty.
                        if(userFileEncryptionSettings.Encrypt)
                        {
                            switch(userFileEncryptionSettings.PasswordType)
                            {
                                case FileEncryptionSettings.PasswordTypes.Static:
                                    userPasswordDecrypted = userFileEncryptionSettings.PasswordManager.GetPasswordDecrypted();
                                    break;

                                case FileEncryptionSettings.PasswordTypes.Dynamic:
                                    DataExtractionResult res = taskObjects.ExtractionResults.FirstOrDefault(dataExtractionResult => dataExtractionResult.Rule.General.Id == userFileEncryptionSettings.RuleInfo.ID);
                                    if(res == null)
                                    {
                                        throw new System.Exception(StringHelper.LocalizeText("A problem occurred while processing the dynamic user password."));
                                    }

                                    userPasswordDecrypted = res.Value; //the dynamic password is already decrypted
                                    break;
                            }
                        }

                        string permissionsPasswordDecrypted = string.Empty;
                        // Resolved in the same way as the user password, from either the stored
                        // password or the matching extraction result.
                        if(permissionsFileEncryptionSettings.Encrypt)
                        {
                            switch(permissionsFileEncryptionSettings.PasswordType)
                            {                                
                                case FileEncryptionSettings.PasswordTypes.Static:
                                    permissionsPasswordDecrypted = permissionsFileEncryptionSettings.PasswordManager.GetPasswordDecrypted();
                                    break;

                                case FileEncryptionSettings.PasswordTypes.Dynamic:
                                    DataExtractionResult res = taskObjects.ExtractionResults.FirstOrDefault(dataExtractionResult => dataExtractionResult.Rule.General.Id == permissionsFileEncryptionSettings.RuleInfo.ID);
                                    if(res == null)
                                    {
                                        throw new System.Exception(StringHelper.LocalizeText("A problem occurred while processing the dynamic user password."));
                                    }
                                    
                                    permissionsPasswordDecrypted = res.Value; //the dynamic password is already decrypted
                                    break;
                            }
                        }

                        // Both passwords set: the computed permissions are applied. Only the user
                        // password is registered with PDFPasswordProvider, which lets LoadPDFFile
                        // open this file later.
                        if(userFileEncryptionSettings.Encrypt && permissionsFileEncryptionSettings.Encrypt)
                        {
                            pdfDocument.SetPasswordProtection(userPasswordDecrypted, permissionsPasswordDecrypted, newAccessPermission, encryptMetaData);
                            taskData.SetUserPassword = true;
                            taskData.SetPermissionsPassword = true;
                            // True whenever the manager's permission set differs from the one
                            // loaded from the file.
                            taskData.PermissionsChanged = !(newAccessPermission == pdfUserAccessPermission);
                            PDFPasswordProvider.Instance.AddFileProtectionPasswordManager(new PasswordManager() { Password = PasswordManager.GetPasswordEncrypted(userPasswordDecrypted), });
                        }
                        else if(userFileEncryptionSettings.Encrypt)
                        {
                            // User password only: no permissions password is passed, and the
                            // permissions argument is a fixed constant rather than
                            // newAccessPermission, so PermissionsChanged is left unset.
                            pdfDocument.SetPasswordProtection(userPasswordDecrypted, null, unchecked((PdfUserAccessPermission)0xFFFFFFFC), encryptMetaData);
                            taskData.SetUserPassword = true;
                            PDFPasswordProvider.Instance.AddFileProtectionPasswordManager(new PasswordManager() { Password = PasswordManager.GetPasswordEncrypted(userPasswordDecrypted), });
                        }
                        else if(permissionsFileEncryptionSettings.Encrypt)
                        {
                            // Permissions password only: the computed permissions are applied, and
                            // nothing is registered with PDFPasswordProvider.
                            pdfDocument.SetPasswordProtection(null, permissionsPasswordDecrypted, newAccessPermission, encryptMetaData);
                            taskData.SetPermissionsPassword = true;
                            taskData.PermissionsChanged = !(newAccessPermission == pdfUserAccessPermission);
                        }

                        // Full rewrite rather than an incremental update, overwriting the source
                        // path.
                        pdfDocument.Save(sourcePDFPath, SaveFlags.NoIncremental);
                    }
                }

                // Dates are read after any save, so they reflect the rewritten file. This also
                // runs when nothing was saved.
                DateTime dtCreated = File.GetCreationTime(sourcePDFPath);
                DateTime dtModified = File.GetLastWriteTime(sourcePDFPath);

                FileHelper.SetFileDate(sourcePDFPath, dtCreated, dtModified, settings.DateManager, taskObjects);

                //Set the new PDFInfo file attributes
                var oFileInfo = new FileInfo(sourcePDFPath);
                // Refreshed after the dates are set so PDFInfo matches the file now on disk.
                taskObjects.PDFInfo.DateModifiedUTC = oFileInfo.LastWriteTimeUtc;                
                taskObjects.PDFInfo.FileSize = oFileInfo.Length;

                processingSuccess = true;
            }
            catch(System.Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex));
                // Uses the inner exception's message when there is one, otherwise the exception's
                // own.
                errorMsg += (ex.InnerException ?? ex).Message;
            }

            if(processingSuccess)
            {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
            }
            else
            {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                taskData.ErrorMessage = errorMsg;
            }

            return taskData.ProcessStatus == TaskData.TaskProcessStatus.Success;
        }

        /// <summary>
        /// Tries to open the bytes without a password first, then, on InvalidPasswordException,
        /// with each known password in turn. Returns null with errorMsg set when the file can't be
        /// opened; on success errorMsg is empty.
        /// </summary>
        private static PdfDocument LoadPDFFile(byte[] pdfFileData, out string errorMsg)
        {
            PdfDocument pdfDoc = null;
            errorMsg = string.Empty;

            try
            {
                pdfDoc = Patagames.Pdf.Net.PdfDocument.Load(pdfFileData);
            }
            catch(InvalidPasswordException invPWEx)
            {
                errorMsg = invPWEx.Message;

                //Invalid password, so try the ones we know
                List<PasswordManager> pwManagers = PDFPasswordProvider.Instance.GetPasswordManagers().Where(pwMgr => pwMgr != null).ToList();
                bool pdfFileLoaded = false;
                // Stops at the first password that opens the file. A wrong password moves on to
                // the next one, while any other exception is logged and ends the loop.
                foreach(PasswordManager pwMgr in pwManagers)
                {
                    try
                    {
                        pdfDoc = Patagames.Pdf.Net.PdfDocument.Load(pdfFileData, null, pwMgr.GetPasswordDecrypted());
                        pdfFileLoaded = true;
                        errorMsg = string.Empty;
                        break;
                    }
                    catch(InvalidPasswordException) { }
                    catch(System.Exception otherEx)
                    {
                        ErrorLog.Instance.Add(new ErrorLogItem(otherEx));
                        errorMsg = (otherEx.InnerException ?? otherEx).Message;
                        break;
                    }
                }

                // Any loop that ends without loading, including one stopped by a non-password
                // error, ends with this generic message, replacing the one set above.
                if(!pdfFileLoaded)
                {
                    errorMsg = StringHelper.LocalizeText("Unable to unlock the PDF file, tried all known passwords");
                }
            }
            catch(System.Exception ex)
            {
                // Failures other than a password problem on the first attempt are logged and
                // returned as the message, with no retries.
                ErrorLog.Instance.Add(new ErrorLogItem(ex));
                errorMsg = (ex.InnerException ?? ex).Message;
            }

            return pdfDoc;
        }
    }
}
