/*
 * Holds two attachment-name filter texts, one the name must contain and one it must not contain,
 * and checks a given attachment name against both.
 */
using System;
using System.Linq;

namespace PDFShared.Classes
{
public class AttachmentManager
    {
        private string sAttachmentName;
        private string sAttachmentNameDNC;
        public AttachmentManager()
        {
            sAttachmentName = String.Empty;
            sAttachmentNameDNC = String.Empty;
        }

        public string AttachmentName
        {
            get
            {
                return sAttachmentName;
            }

            set
            {
                sAttachmentName = value;
            }
        }

        public string AttachmentNameDNC
        {
            get
            {
                return sAttachmentNameDNC;
            }

            set
            {
                sAttachmentNameDNC = value;
            }
        }

        /// <summary>
        /// Both checks always run because &amp;= does not short-circuit, and the name is valid only
        /// when both pass.
        /// </summary>
        public bool GetIsValid(string attachmentName)
        {
            var areAllComparisonsSuccessful = Filter.IsValidProperty(AttachmentName, attachmentName, Filter.ComparisonOperators.Contains, false);

            areAllComparisonsSuccessful &= Filter.IsValidProperty(AttachmentNameDNC, attachmentName, Filter.ComparisonOperators.DoesNotContain, false);

            return areAllComparisonsSuccessful;
        }
    }
}
