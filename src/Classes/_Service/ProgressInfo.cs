/*
 * Keeps one count per counter kind in a shared static dictionary; IncValue adds one to a count
 * under a lock on that dictionary.
 */
using System.Collections.Generic;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Counters of the current run.
    /// </summary>
    public static class ProgressInfo
    {
        public enum Values
        {
            ErrorCount
        }

        private static readonly Dictionary<Values, int> values = new Dictionary<Values, int>();

        public static void IncValue(Values value)
        {
            lock (values)
            {
                // A counter not yet stored reads as 0, so its first increment stores 1.
                values.TryGetValue(value, out int count);
                values[value] = count + 1;
            }
        }
    }
}
