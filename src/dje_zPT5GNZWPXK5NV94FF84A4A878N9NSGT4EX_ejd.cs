namespace PDFShared {
    /// <summary>
    /// Turns the number of a hidden text into its resource key. Nothing is decoded: the number is
    /// given back as text.
    /// </summary>
    internal static class dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd {
        internal static string dje_zWCQKU7UL_ejd(int key) {
            return key.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
