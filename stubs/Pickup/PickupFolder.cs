// Stands in for the mail server behind the Exchange and Outlook stand-ins: sent messages land as .eml files in a pickup folder.
using System;
using System.IO;
using MimeKit;

namespace Stubs
{
    public static class PickupFolder
    {
        /// <summary>
        /// The folder named by the environment variable PDFSHARED_PICKUP, else PDFSharedPickup
        /// under the temp folder; created when missing.
        /// </summary>
        public static string GetPath()
        {
            var path = Environment.GetEnvironmentVariable("PDFSHARED_PICKUP");
            if (string.IsNullOrWhiteSpace(path))
                path = Path.Combine(Path.GetTempPath(), "PDFSharedPickup");

            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Writes the message as a new .eml file, into the given subfolder if one is named, and
        /// returns its path.
        /// </summary>
        public static string Write(MimeMessage message, string subfolder = null)
        {
            var folder = subfolder == null ? GetPath() : Directory.CreateDirectory(Path.Combine(GetPath(), subfolder)).FullName;
            var filePath = Path.Combine(folder, $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Guid.NewGuid():N}.eml");
            message.WriteTo(filePath);
            return filePath;
        }
    }
}
