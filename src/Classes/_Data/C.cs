namespace PDFShared.Classes._Data
{
    /// <summary>
    /// Character codes of the line ends.
    /// </summary>
    public static class C
    {
        public const int r = 13;
        public const int n = 10;
    }
}
