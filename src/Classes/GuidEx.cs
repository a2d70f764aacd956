using System;

namespace PDFShared.Classes
{
    public static class GuidEx
    {
        /// <summary>
        /// A new unique name, usable in file names.
        /// </summary>
        public static string Next()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
