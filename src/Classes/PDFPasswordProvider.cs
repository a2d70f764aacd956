using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes
{
    /// <summary>
    /// The passwords tried on an encrypted PDF: those of the profiles, and those the file protection
    /// task has set during this run.
    /// </summary>
    public class PDFPasswordProvider
    {
        public static readonly PDFPasswordProvider Instance = new PDFPasswordProvider();

        private readonly List<PasswordManager> fileProtectionPasswordManagers = new List<PasswordManager>();

        private PDFPasswordProvider()
        {
        }

        public void AddFileProtectionPasswordManager(PasswordManager passwordManager)
        {
            lock (fileProtectionPasswordManagers)
            {
                fileProtectionPasswordManagers.Add(passwordManager);
            }
        }

        /// <summary>
        /// The profiles are read anew on each call, so a password entered in a profile is tried
        /// at once.
        /// </summary>
        public List<PasswordManager> GetPasswordManagers()
        {
            List<PasswordManager> passwordManagers = Profiles.Load().List.Select(profile => profile.General.PasswordManager).ToList();

            lock (fileProtectionPasswordManagers)
            {
                passwordManagers.AddRange(fileProtectionPasswordManagers);
            }

            return passwordManagers;
        }
    }
}
