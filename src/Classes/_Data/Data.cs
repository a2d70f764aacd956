using System;

namespace PDFShared.Classes._Data
{
    public static class Data
    {
        /// <summary>
        /// Separates the entries of a list written out as text.
        /// </summary>
        public static readonly string NL = Environment.NewLine;
    }
}
