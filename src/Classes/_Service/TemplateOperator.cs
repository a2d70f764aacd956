using Decryption;
using Patagames.Pdf.Net;


namespace PDFShared.Classes._Service
{
    // Operator for the PDF template data extraction method; acts on region data supplied in profile
    public class TemplateOperator
    {

        // Constructor
        public TemplateOperator()
        {
        }

        // Static constructor
        static TemplateOperator()
        {
            // Initialize the PatagamesPDF.NET

            var passwordKey = Cryptography.DecryptFromByteArray(
                Cryptography.GetBytesFromHexString("<ENCRYPTED_LICENSE_KEY_HEX>"),
                "<LICENSE_KEY_PASSWORD>");

            // Runs once per process before any template use, because the static constructor fires
            // on first access to the class.
            PdfCommon.Initialize(passwordKey, null, null);

        }

        // Called by rule processor to perform the template method action
        public static bool PerformTask(TaskObjects taskObjects, TaskDataUseTemplate taskData)
        {
            // Only reports the status already set on the task data; it does no extraction itself.
            return taskData.ProcessStatus == TaskData.TaskProcessStatus.Success;
        }
    }
}
