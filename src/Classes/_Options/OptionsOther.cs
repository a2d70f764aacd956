using System.Collections.Generic;

namespace PDFShared.Classes._Options
{
  public class OptionsOther
  {
    #region Constructor

    public OptionsOther() { }

    #endregion

    #region Properties

    /// <summary>
    /// Skips asking the print queue for the printer's state (System.Printing, Windows only);
    /// printer problems then show when printing.
    /// </summary>
    public bool SimplifiedPrinterAvailabilityCheck { get; set; } = true;

    /// <summary>
    /// Folders whose encrypted files are processed without asking for a password.
    /// </summary>
    public List<string> FoldersToProcessEncryptedFilesWithoutPW { get; set; } = new List<string>();

    #endregion
  }
}
