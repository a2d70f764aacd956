using System.Globalization;

namespace PDFShared.Classes._Options
{
  /// <summary>
  /// General settings: working folder, language and the centrally managed profile file.
  /// </summary>
  public class OptionsGeneral
  {
    #region Constructor

    public OptionsGeneral()
    {
      Language = GetSystemLanguage();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Blank means the per-user temp folder.
    /// </summary>
    public string WorkingDir { get; set; } = string.Empty;

    /// <summary>
    /// A language file name, "@" followed by the English name of the language, e.g.
    /// "@English (United States)".
    /// </summary>
    public string Language { get; set; }

    /// <summary>
    /// Blank means the local Profiles.json.
    /// </summary>
    public string CentrallyManagedProfileFile { get; set; } = string.Empty;

    public bool AllowEditingOfCentrallyManagedProfileFile { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// The language file name of the system's user interface language.
    /// </summary>
    public static string GetSystemLanguage()
    {
      return "@" + CultureInfo.InstalledUICulture.EnglishName;
    }

    #endregion
  }
}
