namespace PDFShared.Classes._Service
{
    public enum StringSource
    {
        View
    }

    public enum LogItemLocation
    {
        ProcessTask
    }

    public static class EnumDescriptionToStringConverter
    {
        /// <summary>
        /// The text naming where a message comes from, e.g. "Process task: ".
        /// </summary>
        public static string GetStringValue(StringSource source, LogItemLocation location)
        {
            return LocRes.GetString(source + "_" + location) ?? location + ": ";
        }
    }
}
