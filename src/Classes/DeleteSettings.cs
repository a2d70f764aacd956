/*
 * Stores two deletion options as plain properties with no logic of their own; a new instance
 * starts with SendToRecycleBin and false, the enum and bool defaults.
 */
namespace PDFShared.Classes
{
    public class DeleteSettings
    {
        public enum DeleteTypes
        {
            SendToRecycleBin,
            DeletePermanently,
        }

        DeleteTypes deleteType;
        public DeleteTypes DeleteType
        {
            get { return deleteType; }
            set { deleteType = value; }
        }

        bool deleteParentDirectoryIfEmpty;
        public bool DeleteParentDirectoryIfEmpty
        {
            get { return deleteParentDirectoryIfEmpty; }
            set { deleteParentDirectoryIfEmpty = value; }
        }

    }
}
