namespace PDFShared.Classes
{
    /// <summary>
    /// A size entered as a number plus a unit. It is converted to bytes only on request, so the
    /// unit the user chose is preserved.
    /// </summary>
    public class FileSizeValue
    {
        public enum Units
        {
            B,
            KB,
            MB
        }

        private Units _unit;
        private int _value;

        /// <summary>
        /// Units of the value (Bytes, Kilobytes, Megabytes).
        /// </summary>
        public Units Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Numeric value of the filter in specified <see cref="Units"/>
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Returns value of the <see cref="FileSizeValue"/> in Bytes.
        /// </summary>
        /// <returns>An <see cref="int"/> value equal to the value expressed in Bytes.</returns>
        public int GetFileSizeInBytes()
        {
            // Units are binary multiples. For example, 3 KB gives 3 * 1024 = 3072 bytes, and 2 MB
            // gives 2 * 1048576 = 2097152 bytes.
            switch (Unit)
            {
                case Units.B:
                    return Value;
                case Units.KB:
                    return Value * 1024;
                case Units.MB:
                    return Value * 1024 * 1024;
                // An enum value that is not defined is treated as bytes, so the number passes
                // through unscaled.
                default:
                    return Value;
            }
        }
    }
}
