/*
 * Holds the settings for a secondary file subgroup: the profile used, whether its file must or may
 * exist, a waiting time, how several matches are handled, a creation-date deviation and file-group
 * validations. Three nested enums list these choices and the possible outcomes. Static methods
 * turn each enum value into a localized label. A new instance starts with a placeholder profile,
 * 20 for both numeric limits, MustExist and ProcessAllMatches.
 */
namespace PDFShared.Classes
{
    public class SecondarySubgroup
    {
        public enum ExistenceTypes
        {
            MustExist,
            CanExist
        }

        public enum MultiMatchHandlings
        {
            ProcessAllMatches, ProcessNewestFile, ProcessOldestFile, ReportError
        }

        public enum Results
        {
            NoFile,
            MatchingFile,
            MissingFile,
            MultiMatchError
        }

        /// <summary>
        /// Each instance gets its own Profile whose General name is the localized "none" label. So
        /// an unassigned subgroup still shows a name instead of starting empty.
        /// </summary>
        private Profile _Profile = new Profile { General = new General { Name = LanguageLevel.Language.Instance.Profile.Lbl_ProfileNone() } };

        /// <summary>
        /// Left unassigned, so it starts as the first member, MustExist.
        /// </summary>
        private ExistenceTypes _ExistenceType;
        private int _MaxWaitingTimeInSeconds = 20;

        /// <summary>
        /// Left unassigned, so it starts as ProcessAllMatches.
        /// </summary>
        private MultiMatchHandlings _MultiMatchHandling;

        private FileGroup.CreationDateDeviations _CreationDateDeviation;
        /// <summary>
        /// Starts at 20. Neither this setter nor the waiting-time setter checks the range, so zero
        /// or negative values are accepted.
        /// </summary>
        private int _MaxCreationDateDeviation = 20;

        private FileGroupValidations _FileGroupValidations = new FileGroupValidations();

        public SecondarySubgroup()
        {
        }

        public Profile Profile
        {
            get { return _Profile; }
            set { _Profile = value; }
        }

        public ExistenceTypes ExistenceType
        {
            get { return _ExistenceType; }
            set { _ExistenceType = value; }
        }

        public int MaxWaitingTimeInSeconds
        {
            get { return _MaxWaitingTimeInSeconds; }
            set { _MaxWaitingTimeInSeconds = value; }
        }

        public MultiMatchHandlings MultiMatchHandling
        {
            get { return _MultiMatchHandling; }
            set { _MultiMatchHandling = value; }
        }

        public FileGroup.CreationDateDeviations CreationDateDeviation
        {
            get { return _CreationDateDeviation; }
            set { _CreationDateDeviation = value; }
        }


        public int MaxCreationDateDeviation
        {
            get { return _MaxCreationDateDeviation; }
            set { _MaxCreationDateDeviation = value; }
        }

        public FileGroupValidations FileGroupValidations
        {
            get { return _FileGroupValidations; }
            set { _FileGroupValidations = value; }
        }

        /// <summary>
        /// Labels are read from the current language instance on each call, so they follow the
        /// active language. A value outside the listed members, such as one cast from an undefined
        /// number, reaches default and returns an empty string. The same holds for the two methods
        /// below.
        /// </summary>
        public static string GetExistenceTypeDescription(ExistenceTypes existenceType)
        {
            switch (existenceType)
            {
                case ExistenceTypes.MustExist:
                    return LanguageLevel.Language.Instance.Subgroup.ExistenceTypeMustExist();

                case ExistenceTypes.CanExist:
                    return LanguageLevel.Language.Instance.Subgroup.ExistenceTypeCanExist();

                default: return string.Empty;
            }
        }

        public static string GetMultiMatchHandlingDescription(MultiMatchHandlings multiMatchHandling)
        {
            switch (multiMatchHandling)
            {
                case MultiMatchHandlings.ProcessAllMatches:
                    return LanguageLevel.Language.Instance.Subgroup.MultiMatchHandlingProcessAllMatches();

                case MultiMatchHandlings.ProcessNewestFile:
                    return LanguageLevel.Language.Instance.Subgroup.MultiMatchHandlingProcessNewestFile();

                case MultiMatchHandlings.ProcessOldestFile:
                    return LanguageLevel.Language.Instance.Subgroup.MultiMatchHandlingProcessOldestFile();

                case MultiMatchHandlings.ReportError:
                    return LanguageLevel.Language.Instance.Subgroup.MultiMatchHandlingReportError();

                default: return string.Empty;
            }
        }

        public static string GetResultDescription(Results result)
        {
            switch (result)
            {
                case Results.NoFile:
                    return LanguageLevel.Language.Instance.Subgroup.ResultNoFile();

                case Results.MatchingFile:
                    return LanguageLevel.Language.Instance.Subgroup.ResultMatchingFile();

                case Results.MissingFile:
                    return LanguageLevel.Language.Instance.Subgroup.ResultMissingFile();

                case Results.MultiMatchError:
                    return LanguageLevel.Language.Instance.Subgroup.ResultMultiMatchError();

                default: return string.Empty;
            }
        }
    }
}
