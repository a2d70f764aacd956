/*
 * Holds template settings as plain properties with no logic of its own: a list of search-term and
 * rule pairs, a template file path, an encoding type with a codepage, and a flag and name for
 * embedding a file.
 */
using System.Collections.Generic;

namespace PDFShared.Classes
{
    public class TemplateManager
    {
        //------------------------------------------------------------------------------------------
        #region " Class Objects, Variables and Properties "

        private List<ReplacementPair> _items = new List<ReplacementPair>();
        /// <summary>
        /// The setter swaps the whole list, so assigning null here replaces the empty list the
        /// field starts with, and readers of Items would then see null.
        /// </summary>
        public List<ReplacementPair> Items { get { return _items; } set { _items = value; } }

        private string _templateFilePath = string.Empty;
        public string TemplateFilePath { get { return _templateFilePath; } set { _templateFilePath = value; } }

        /// <summary>
        /// Left unset, this and Codepage hold their types' zero defaults; nothing in this class
        /// keeps the two values consistent with each other.
        /// </summary>
        private EncodingUtils.EncodingTypes _encodingType;
        public EncodingUtils.EncodingTypes EncodingType { get { return _encodingType; } set { _encodingType = value; } }

        private int _codepage;
        public int Codepage { get { return _codepage; } set { _codepage = value; } }

        private bool _embedFile;
        public bool EmbedFile { get { return _embedFile; } set { _embedFile = value; } }

        private string _embeddingFileName = string.Empty;
        public string EmbeddingFileName { get { return _embeddingFileName; } set { _embeddingFileName = value; } }



        #endregion
        //------------------------------------------------------------------------------------------

        public class ReplacementPair
        {
            private RuleInfo _ruleInfo = new RuleInfo();
            public RuleInfo RuleInfo { get { return _ruleInfo; } set { _ruleInfo = value; } }

            private string _searchTerm = string.Empty;
            public string SearchTerm { get { return _searchTerm; } set { _searchTerm = value; } }
        }
    }
}
