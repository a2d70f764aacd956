using System.Globalization;

namespace PDFShared.Classes
{
    /// <summary>
    /// Texts hidden behind numbers. Nothing is decoded: the number is given back as text.
    /// </summary>
    public static class StringTable
    {
        public static string Get(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
