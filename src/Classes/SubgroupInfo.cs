/*
 * Groups a list of files with a Profile and marks the group as Primary or Secondary.
 */
using System.Collections.Generic;

namespace PDFShared.Classes
{
    public class SubgroupInfo
	{
        //
        // Constructor
        //

        public SubgroupInfo(Ordinalities ordinality, Profile profile, List<string> files)
        {
            Ordinality = ordinality;
            Profile = profile;
            Files = files;
        }

        //
        // Properties
        //

		public enum Ordinalities
        {
            Primary,
            Secondary
        }

		Ordinalities _ordinality;
		public Ordinalities Ordinality { get { return _ordinality; } set { _ordinality = value; } }

		/// <summary>
		/// The constructor overwrites these defaults with its arguments, so Profile and Files
		/// become null if null is passed.
		/// </summary>
		Profile _profile = new Profile();
        public Profile Profile { get { return _profile; } set { _profile = value; } }

        List<string> _files = new List<string>();
        public List<string> Files { get { return _files; } set { _files = value; } }
    }
}
