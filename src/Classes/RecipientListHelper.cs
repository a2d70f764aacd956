/*
 * Expands recipient-list placeholders in a recipients string: each configured dynamic query list
 * has a placeholder (a fixed prefix plus the list name), replaced by that list's result-field
 * entries, one per line. Lists are processed longest placeholder first.
 */
using System;
using System.Linq;

namespace PDFShared.Classes
{
    public class RecipientListHelper
    {
        #region Constructor
        public RecipientListHelper() { }
        #endregion Constructor

        #region Static Methods
        public static string GetWithPlaceholdersReplaced(string recipients)
        {
            string recipientList = recipients;

            // Null, empty or whitespace input comes back unchanged, before any options are read.
            if (string.IsNullOrWhiteSpace(recipientList)) { return recipientList; }

            //Special case for recipient list.  This one has special syntax.
            foreach(var ql in _Options.Options.Instance.DynamicQueryLists.Items.OrderByDescending(q => placeholder(q).Length))
            {
                var recipientListPlaceholder = placeholder(ql);
                // Skipping absent placeholders avoids reading entries for lists the string never
                // mentions.
                if (!recipientList.Contains(recipientListPlaceholder)) continue;
                // Longest-first order matters: with lists "Sales" and "SalesEU", replacing "Sales"
                // first would leave the entries followed by a stray "EU".
                recipientList = recipientList.Replace(recipientListPlaceholder, buildReplacement(ql));
            }
             

            return recipientList;
        }

        private static string buildReplacement(_Data.DynamicQueryList ql)
        {
            // Entries are joined with Data.NL, so the result has one entry per line.
            return String.Join(_Data.Data.NL, _Data.ListReader.GetListEntriesWithResultFieldOnly(ql));
        }

        private static string placeholder(_Data.DynamicQueryList ql)
        {
            return $"{_Data.DynamicQueryList.Placeholders.RecipientList}{ql.Name}";
        }
        #endregion Static Methods
    }
}
