/*
 * Holds the user's OCR options as plain get/set properties backed by fields with defaults, plus
 * static helpers that turn the option enums into localized labels and list the selectable output
 * resolutions. Defaults come from field initializers: both OCR languages follow the system
 * language, multithreading and upscaling are on, the DPI option follows the images, and files that
 * already contain text start as Ignore. No property validates its value or checks it against other
 * properties.
 */
using System;
using System.Collections.Generic;
using IronOcr;
using PDFShared.Classes._Options;

namespace PDFShared.Classes
{
    public class OCRSettings
    {
        #region public enums
        /// <summary>
        /// Ignore is the first member, so it is the value a new instance starts with, because
        /// _handlingOfFilesWithText has no initializer.
        /// </summary>
        public enum HandlingsOfFilesWithText
        {
            Ignore,
            Process,
            CopyOnly
        }

        public enum CharacterRestrictions
        {
            UseWhitelist,
            UseBlacklist
        }

        public enum OutputDPIOptions
        {
            Optimized,
            BasedOnImages,
            Custom
        }
        #endregion
        #region private Var
        private bool _deskew;
        private bool _sharpen;
        private bool _contrast;
        private bool _convertPDFContentToImage;
        private bool _multithreaded = true;
        /// <summary>
        /// Each language field calls GetDefaultLanguage separately during construction, so both
        /// start as German when the system language matches the German resource and as English
        /// otherwise.
        /// </summary>
        private OcrLanguage _primaryLanguage = GetDefaultLanguage();
        private OcrLanguage _secondaryLanguage = GetDefaultLanguage();
        private bool _useSecondaryLanguage;
        private bool _upscaleLowResolutionScans = true;
        // Deprecated
        private bool _limitOutputDPI;
        // Deprecated
        private int _maxOutputDPI = 225;

        private OutputDPIOptions _outputdpioption = OutputDPIOptions.BasedOnImages;
        /// <summary>
        /// Starts at 225, which is one of the nine values GetAvailableOutputDPIs returns.
        /// </summary>
        private int _customdpioption = 225;
        private HandlingsOfFilesWithText _handlingOfFilesWithText;
        private bool _restrictCharacters;
        private CharacterRestrictions _characterRestriction;
        /// <summary>
        /// Starts as a short placeholder set while _restrictCharacters starts false; the setter
        /// accepts any string, including null or empty.
        /// </summary>
        private string _restrictedCharacters = "abc";
        #endregion
        #region Constructors
        public OCRSettings()
        {
        }
        #endregion
        #region Standard characters
        /// <summary>
        /// Upper and lower case Latin letters with the German umlauts and ß, digits, a few
        /// punctuation marks and a space; this public constant is not assigned to any field here.
        /// </summary>
        public const string cStandardCharacters =
                   "ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÜßabcdefghijklmnopqrstuvwxyzäöü0123456789.,-?! ";
        #endregion
        #region Properties

        public bool Deskew
        {
            get { return _deskew; }
            set { _deskew = value; }
        }

        public bool Sharpen
        {
            get { return _sharpen; }
            set { _sharpen = value; }
        }

        public bool Contrast
        {
            get { return _contrast; }
            set { _contrast = value; }
        }

        public bool ConvertPDFContentToImagesBeforehand
        {
            get { return _convertPDFContentToImage; }
            set { _convertPDFContentToImage = value; }
        }


        public OcrLanguage PrimaryLanguage
        {
            get { return _primaryLanguage; }
            set { _primaryLanguage = value; }
        }

        public bool UseSecondaryLanguage
        {
            get { return _useSecondaryLanguage; }
            set { _useSecondaryLanguage = value; }
        }

        public OcrLanguage SecondaryLanguage
        {
            get { return _secondaryLanguage; }
            set { _secondaryLanguage = value; }
        }

        public bool UpscaleLowResolutionScans
        {
            get { return _upscaleLowResolutionScans; }
            set { _upscaleLowResolutionScans = value; }
        }

        /// <summary>
        /// Marked obsolete without a message or error flag, so callers still compile, with a
        /// warning; the value is stored but nothing in this class reads it.
        /// </summary>
        [Obsolete]
        public bool LimitOutputDPI
        {
            get { return _limitOutputDPI; }
            set { _limitOutputDPI = value; }
        }

        [Obsolete]
        public int MaxOutputDPI
        {
            get { return _maxOutputDPI; }
            set { _maxOutputDPI = value; }
        }

        public OutputDPIOptions OutputDPIOption
        {
            get { return _outputdpioption; }
            set { _outputdpioption = value; }
        }

        public int CustomOutputDPI
        {
            get { return _customdpioption; }
            set { _customdpioption = value; }
        }

        public HandlingsOfFilesWithText HandlingOfFilesWithText
        {
            get { return _handlingOfFilesWithText; }
            set { _handlingOfFilesWithText = value; }
        }

        public bool RestrictCharacters
        {
            get { return _restrictCharacters; }
            set { _restrictCharacters = value; }
        }

        public CharacterRestrictions CharacterRestriction
        {
            get { return _characterRestriction; }
            set { _characterRestriction = value; }
        }

        public string RestrictedCharacters
        {
            get { return _restrictedCharacters; }
            set { _restrictedCharacters = value; }
        }

        public bool Multithreaded
        {
            get { return _multithreaded; }
            set { _multithreaded = value; }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Maps the restriction choice to its localized label from Strings; a value outside the
        /// enum, such as one cast from an out-of-range int, yields an empty string rather than an
        /// exception.
        /// </summary>
        public static string GetCharacterRestrictionsDescription(CharacterRestrictions characterRestriction)
        {
            switch (characterRestriction)
            {
                case CharacterRestrictions.UseWhitelist:
                    return Strings.OCR_CharacterRestrictionWhitelist;
                case CharacterRestrictions.UseBlacklist:
                    return Strings.OCR_CharacterRestrictionBlacklist;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Follows the same pattern: Ignore maps to a general label in Strings, the other two
        /// members map to OCR-specific labels, and undefined values map to an empty string.
        /// </summary>
        public static string GetHandlingOfFilesWithTextName(HandlingsOfFilesWithText handling)
        {
            switch (handling)
            {
                case HandlingsOfFilesWithText.Ignore:
                    return Strings.GenIgnoreText;
                case HandlingsOfFilesWithText.Process:
                    return Strings.OCR_ProcessNormally;
                case HandlingsOfFilesWithText.CopyOnly:
                    return Strings.OCR_CopyTextOnly;
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region Static
        /// <summary>
        /// Builds a new ascending list of nine resolutions, from 96 to 1200, on every call, so a
        /// caller may edit its copy without affecting later calls.
        /// </summary>
        public static List<int> GetAvailableOutputDPIs()
        {
            return new List<int> { 96, 125, 150, 175, 200, 225, 300, 600, 1200 };
        }
        /// <summary>
        /// Compares the system language from OptionsGeneral with the German language file name in
        /// Strings; any other result falls back to English.
        /// </summary>
        private static OcrLanguage GetDefaultLanguage()
        {
            if (OptionsGeneral.GetSystemLanguage() == Strings.LanguageGermanFile) return OcrLanguage.German;
            return OcrLanguage.English;
        }
        #endregion
    }
}
