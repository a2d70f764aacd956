// Stands in for IronOcr's Installation and License (Iron Software); the tesseract behind the stand-in needs no licence.
namespace IronOcr
{
    public static class Installation
    {
        public static string InstallationPath { get; set; }
    }

    public static class License
    {
        /// <summary>
        /// Any key is taken; nothing is checked against it.
        /// </summary>
        public static string LicenseKey { get; set; }
    }
}
