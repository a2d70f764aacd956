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
    /// Checks only that the printer is installed, not its state.
    /// </summary>
    public bool SimplifiedPrinterAvailabilityCheck { get; set; }

    /// <summary>
    /// Folders whose encrypted files are processed without asking for a password.
    /// </summary>
    public List<string> FoldersToProcessEncryptedFilesWithoutPW { get; set; } = new List<string>();

    #endregion
  }
}
