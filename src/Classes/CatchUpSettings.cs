/*
 * Holds the catch-up run settings, which profiles to run, an optional date window and which date
 * of a PDF to test, and persists them as JSON in the application data folder. GetIsValidDate picks
 * the date named by DateType from the PDF info and checks it against the window by day only. Load
 * falls back to default settings when nothing is read, and Save reports a failed write in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PDFShared.Classes
{
    public class CatchUpSettings
    {
        public const string cFileName = "CatchUpSettings.json";

        public enum DateTypes
        {
            PDFModified,
            PDFCreated,
            FileModified,
            FileCreated
        }

        /// <summary>
        /// Has no initializer, so it stays null until set or loaded.
        /// </summary>
        public List<int> ProfileIDs { get; set; }
        public bool LimitPeriod { get; set; } = false;
        public DateTypes DateType { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public bool SendNotifications { get; set; } = false;
        public FileGroupSettings FileGroups { get; set; } = new FileGroupSettings();

        public class FileGroupSettings
        {
            public enum ProceduresWhenOptionalFilesAreMissing
            {
                PerformProcessing,
                CancelProcessing
            }

            /// <summary>
            /// When optional files are missing, processing is cancelled unless this is changed.
            /// </summary>
            ProceduresWhenOptionalFilesAreMissing iProcedureWhenOptionalFilesAreMissing = ProceduresWhenOptionalFilesAreMissing.CancelProcessing;

            public ProceduresWhenOptionalFilesAreMissing ProcedureWhenOptionalFilesAreMissing
            {
                get
                {
                    return iProcedureWhenOptionalFilesAreMissing;
                }

                set
                {
                    iProcedureWhenOptionalFilesAreMissing = value;
                }
            }
        }

        /// <summary>
        /// A value outside the enum gets an empty string.
        /// </summary>
        public static string GetDateTypeName(DateTypes dateType)
        {
            string sName;

            switch (dateType)
            {
                case DateTypes.PDFModified:
                    {
                        sName = LanguageStrings.cPDFModificationDate;
                    }
                    break;

                case DateTypes.PDFCreated:
                    {
                        sName = LanguageStrings.cPDFCreationDate;
                    }
                    break;

                case DateTypes.FileModified:
                    {
                        sName = LanguageStrings.cFileModificationDate;
                    }
                    break;

                case DateTypes.FileCreated:
                    {
                        sName = LanguageStrings.cFileCreationDate;
                    }
                    break;

                default: sName = String.Empty; break;
            }

            return sName;
        }

        public bool GetIsValidDate(PDFInfo pdfInfo)
        {
            // Compares whole days only: all three dates are formatted as yyyy-MM-dd, so any time
            // of day is ignored.
            bool GetValidity(DateTime date)
            {
                var dateString = date.ToString("yyyy-MM-dd", AppData.OriginalCulture);
                var dateFromString = DateFrom.ToString("yyyy-MM-dd", AppData.OriginalCulture);
                var dateToString = DateTo.ToString("yyyy-MM-dd", AppData.OriginalCulture);

                var list = new List<String> { dateString, dateFromString, dateToString };

                list.Sort();

                // IndexOf returns the first match, so equal strings share one index and the strict
                // comparisons below fail for them; the equality tests put the boundaries back in,
                // e.g. date, from and to all equal give indices 0, 0, 0 and the result is still
                // true.
                int indexOfDateTime = list.IndexOf(dateString);
                int indexOfDateFrom = list.IndexOf(dateFromString);
                int indexOfDateTo = list.IndexOf(dateToString);

                // (indexOfDateTime > indexOfDateFrom || dateString == dateFromString) => fails when dateTime is before dateFrom
                // (indexOfDateTime < indexOfDateTo || dateString == dateToString) => fails when dateTime is after dateTo

                var result = (indexOfDateTime > indexOfDateFrom || dateString == dateFromString) && (indexOfDateTime < indexOfDateTo || dateString == dateToString);

                return result;
            }

            // Stays true when LimitPeriod is off or DateType is not one of the four cases, so no
            // date filtering happens then.
            var isValidDate = true;

            if (LimitPeriod)
            {
                switch (DateType)
                {
                    case DateTypes.PDFModified: { return GetValidity(pdfInfo.Metadata.ModificationDate); }
                    case DateTypes.PDFCreated: { return GetValidity(pdfInfo.Metadata.CreationDate); }
                    case DateTypes.FileModified: { return GetValidity(pdfInfo.DateModified); }
                    case DateTypes.FileCreated: { return GetValidity(pdfInfo.DateCreated); }
                }
            }

            return isValidDate;
        }

        public static CatchUpSettings Load()
        {
            var serializer = new Serializer(AppData.GetAppDataPath(cFileName));

            serializer.Load(out CatchUpSettings catchUpSettings);

            // If the serializer gives back null, a fresh default instance is returned instead, so
            // callers never get null.
            return catchUpSettings ?? new CatchUpSettings();
        }

        public void Save()
        {
            var serializer = new Serializer(AppData.GetAppDataPath(cFileName));

            if (!serializer.TrySave(this, out String errorMessage, true))
            {
                // A failed save is only shown to the user; nothing is thrown.
                MessageBox.Show(errorMessage);
            }
        }
    }
}
