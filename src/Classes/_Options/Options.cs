/*
 * Keeps one shared Options object that is loaded lazily: the first read of Instance calls Load,
 * which reads the JSON file through Serializer and falls back to a new Options with default
 * sections. Save writes the current object to the same path and returns Serializer's result
 * together with its error text.
 */
using System.IO;

namespace PDFShared.Classes._Options
{
  /// <summary>
  /// The program's settings, one section per options page, stored as Options.json beside
  /// Profiles.json in the app-data folder. Without a readable file every section has its
  /// defaults.
  /// </summary>
  public class Options
  {
    #region Members

    private const string cFileName = "Options.json";

    /// <summary>
    /// The image extensions are lowercase and keep the leading dot, the form Path.GetExtension
    /// returns for lowercase file names.
    /// </summary>
    public const string _ImageFileExtensionBmp = ".bmp";
    public const string _ImageFileExtensionGif = ".gif";
    public const string _ImageFileExtensionJ2k = ".j2k";
    public const string _ImageFileExtensionJpeg = ".jpeg";
    public const string _ImageFileExtensionJpg = ".jpg";
    public const string _ImageFileExtensionJxr = ".jxr";
    public const string _ImageFileExtensionPng = ".png";
    public const string _ImageFileExtensionTif = ".tif";
    public const string _ImageFileExtensionTiff = ".tiff";
    public const string _ImageFileExtensionWebp = ".webp";

    /// <summary>
    /// The cached object lives for the rest of the process and is not refreshed when the file
    /// changes; calling Load directly builds a separate object that does not replace it.
    /// </summary>
    private static Options _instance;

    #endregion

    #region Constructor

    public Options() { }

    #endregion

    #region Properties

    /// <summary>
    /// Read from the file on first use.
    /// </summary>
    public static Options Instance
    {
      get
      {
        // Load cannot return null because of its ?? fallback, so the file is read at most once
        // through Instance.
        if (_instance == null)
        {
          _instance = Load();
        }
        return _instance;
      }
    }

    public OptionsGeneral General { get; set; } = new OptionsGeneral();

    public OptionsProcessing Processing { get; set; } = new OptionsProcessing();

    public OptionsReport Report { get; set; } = new OptionsReport();

    public OptionsNotifications Notifications { get; set; } = new OptionsNotifications();

    public OptionsTransmissions Transmissions { get; set; } = new OptionsTransmissions();

    public OptionsPresets Presets { get; set; } = new OptionsPresets();

    public OptionsOther Other { get; set; } = new OptionsOther();

    public OptionsDynamicQueryLists DynamicQueryLists { get; set; } = new OptionsDynamicQueryLists();

    public OptionsEmailSenders EmailSenders { get; set; } = new OptionsEmailSenders();

    #endregion

    #region Methods

    public static string GetFilePath()
    {
      return AppData.GetAppDataPath(cFileName);
    }

    public static Options Load()
    {
      new Serializer(GetFilePath()).Load(out Options options);
      // A null from Serializer becomes a default Options, so callers always get an object.
      return options ?? new Options();
    }

    public bool Save(out string error)
    {
      // Writes to the path Load reads from, so the next Load reads what is saved here.
      return new Serializer(GetFilePath()).TrySave(this, out error);
    }

    #endregion
  }
}
