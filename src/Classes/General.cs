using System;
using PDFShared.Classes._Profile;

namespace PDFShared.Classes
{
    /// <summary>
    /// The general settings of a profile: who it is, whether it runs and how it treats the files
    /// it has processed.
    /// </summary>
    public class General
    {
        /// <summary>
        /// Profiles.GetNewId gives a profile its id when it is added to the list.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// A new profile gets its own Guid; copies of a profile are given new ones by
        /// Profiles.GetProfileWithUniqueSecondaryIds.
        /// </summary>
        public Guid SecondaryId { get; set; } = Guid.NewGuid();

        public string Name { get; set; } = string.Empty;

        public bool Active { get; set; }

        public DateTime CreationTime { get; set; } = DateTime.Now;

        public string Comment { get; set; } = string.Empty;

        /// <summary>
        /// When set, profiles after this one are not applied to a file this profile has processed.
        /// </summary>
        public bool StopProcessingAfterApplying { get; set; }

        public PasswordManager PasswordManager { get; set; } = new PasswordManager();

        public RetrySettings RetrySettings { get; set; } = new RetrySettings();

        public General()
        {
        }
    }
}
