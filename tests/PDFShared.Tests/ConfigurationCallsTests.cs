/*
 * Drives library code against a real application-data folder: loading and upgrading profiles,
 * numbered copies, a centrally managed profile file with its local fallback, grouping example
 * files by an extracted value, display texts of settings enums, copying OCR assets into the OCR
 * data folder, and saving and loading catch-up settings. Each test gets its own temp folder
 * through the folder field, while the static constructor points the application-data location at a
 * temp path once for the whole class. The tests share that location and Options.Instance, which is
 * why the class sits in the AppData collection; xUnit does not run classes of one collection in
 * parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDFShared.Classes;
using PDFShared.Classes._Data;
using PDFShared.Classes._Options;
using PDFShared.Classes._Profile;
using PDFShared.Classes._Service;
using Xunit;

namespace PDFShared.Tests
{
    /// <summary>
    /// The calls the configuration program makes on the library, made as it makes them. Paths that
    /// wait on a message box (failed saves, the confirmation before an empty shared list) are left out.
    /// </summary>
    [Collection("AppData")]
    public class ConfigurationCallsTests
    {
        /// <summary>
        /// This runs once, before any test body runs. A value of XDG_CONFIG_HOME already set in the
        /// environment is kept as it is.
        /// </summary>
        static ConfigurationCallsTests()
        {
            // Mono's ApplicationData is $XDG_CONFIG_HOME: kept away from the user's own settings.
            if (Environment.GetEnvironmentVariable("XDG_CONFIG_HOME") == null)
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "ConfigurationCallsTests_config"));
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own uniquely named
        /// folder.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ConfigurationCallsTests_" + Guid.NewGuid().ToString("N"))).FullName;

        [Fact]
        public void Profiles_UpgradeAVersion1FileOnLoad_AndAddCopySavesTheNextNumberedCopy()
        {
            Directory.CreateDirectory(AppData.GetAppDataDirectory());
            // The JSON has no Version field and uses the old task name ChangePassword1, so Load
            // has to recognise it as an old file and upgrade it before the asserts below can pass.
            File.WriteAllText(AppData.GetAppDataPath(Profiles.cFileName), "{ \"List\": [ { \"General\": { \"Id\": 4, \"Name\": \"Invoices (copy 1)\" }, " +
                "\"Tasks\": { \"SendEmail1\": { \"OtherFilesFromSourceFolder\": [ \"*.txt\" ] }, \"ChangePassword1\": { \"Active\": true } } } ] }");

            Profiles profiles = Profiles.Load();
            Profile upgraded = profiles.List.Single();
            Assert.Equal(Profile.cCurrentVersion, upgraded.Version);
            // The upgrade is expected to end each pattern with a semicolon: "*.txt" becomes
            // "*.txt;".
            Assert.Equal(new[] { "*.txt;" }, upgraded.Tasks.SendEmail1.OtherFilesFromSourceFolder);
            // ChangePassword1 being active must come out as ChangeFileProtection1 being active,
            // with RemovePassword set.
            Assert.True(upgraded.Tasks.ChangeFileProtection1.Active && upgraded.Tasks.ChangeFileProtection1.FileProtectionManager.RemovePassword);

            // The source is already named "(copy 1)". The copy is therefore expected to take the
            // next number, "(copy 2)", rather than add a second suffix. With only Id 4 in the
            // list, the copy gets Id 5.
            Profile copy = profiles.AddCopy(upgraded);

            Assert.Equal(("Invoices (copy 2)", 5), (copy.General.Name, copy.General.Id));
            Assert.Same(copy, profiles.List.Last());
            // Load reads the file again, so this passes only if AddCopy also saved the list.
            Assert.Equal(new[] { "Invoices (copy 1)", "Invoices (copy 2)" }, Profiles.Load().List.Select(p => p.General.Name));
        }

        [Fact]
        public void Profiles_FromACentrallyManagedFile_KeepTheLocalActiveFlags_AndFallBackToTheLocalCopy()
        {
            // Options.Instance is shared by all tests, so the two settings changed here are reset
            // in finally.
            OptionsGeneral general = Options.Instance.General;
            general.CentrallyManagedProfileFile = Path.Combine(folder, "central.json");
            try
            {
                // While editing is allowed, this first Save is what writes the profile into
                // central.json.
                general.AllowEditingOfCentrallyManagedProfileFile = true;
                var profiles = new Profiles();
                profiles.Add(new Profile() { General = new General() { Name = "Shared", Active = true } });
                profiles.Save();
                // With editing now forbidden, the rename and the cleared Active flag are saved
                // again.
                general.AllowEditingOfCentrallyManagedProfileFile = false;
                profiles.List.Single().General.Name = "Local";
                profiles.List.Single().General.Active = false;
                profiles.Save();

                // The name must still be Shared, taken from the central file, while Active is
                // false, kept locally.
                Assert.Equal(("Shared", false), Profiles.Load().List.Select(p => (p.General.Name, p.General.Active)).Single());
                File.Delete(general.CentrallyManagedProfileFile);
                // After the central file is deleted, Load must fall back to a local copy. That
                // copy has to hold the central profiles with the local Active flags, not the name
                // Local.
                Assert.Equal(("Shared", false), Profiles.Load().List.Select(p => (p.General.Name, p.General.Active)).Single());
            }
            finally
            {
                general.CentrallyManagedProfileFile = string.Empty;
                general.AllowEditingOfCentrallyManagedProfileFile = false;
            }
        }

        [Fact]
        public void PreviewFileGroupManager_GroupsTheExampleFilesWithTheSameCheckedValue()
        {
            // MakePdf writes a PDF containing the given text and returns its path. Files a and c
            // share the value 4711 and b has 9999.
            string primary = ProcessorTests.MakePdf(Path.Combine(folder, "a.pdf"), "Invoice No: 4711");
            var profile = new Profile() { ExampleFiles = { ProcessorTests.MakePdf(Path.Combine(folder, "b.pdf"), "Invoice No: 9999"), ProcessorTests.MakePdf(Path.Combine(folder, "c.pdf"), "Invoice No: 4711") } };
            var rule = new DataExtractionRule();
            rule.General.Id = 1;
            rule.General.Name = "InvoiceNo";
            // The Keyword rule extracts the value that follows "Invoice No:" in each file.
            rule.DataDetermination.DeterminationType = DataDetermination.DeterminationTypes.Keyword;
            rule.DataDetermination.Keyword = "Invoice No:";
            profile.ExtractionRules.Items.Add(rule);
            // The group compares files on rule 1. Allowing several primary files is what lets c
            // join a, instead of a alone being primary.
            profile.FileGroup.PrimarySubgroupCanContainMultipleFiles = true;
            profile.FileGroup.CheckedRuleInfos.Add(new RuleInfo() { ID = 1, Name = "InvoiceNo" });

            var preview = new PreviewFileGroupManager(profile, new PDFInfo(primary, -1, out string _, true));

            // The error text is the failure message, so a failing preview shows its reason.
            Assert.True(preview.TryGetGroupPreview(out List<string> primaryFiles, out _, out bool complete, out string error), error);
            Assert.True(complete);
            // The names are sorted because the order is not part of the check. b is left out
            // because 9999 differs from 4711.
            Assert.Equal(new[] { "a.pdf", "c.pdf" }, primaryFiles.Select(Path.GetFileName).OrderBy(name => name));
        }

        [Fact]
        public void SettingsClasses_GiveATextForDisplay()
        {
            var texts = new[]
            {
                DateFilter.GetOperatorName(DateFilter.ComparisonOperators.Between), DateFilter.GetPeriodName(DateFilter.Periods.Weeks),
                FileSizeFilter.GetOperatorName(FileSizeFilter.ComparisonOperators.LowerThan),
                BarcodeFilter.GetOperatorName(BarcodeFilter.ComparisonOperators.MustContainBarcode),
                Barcode.GetFormatDescription(Barcode.Formats.QRCode), Barcode.GetPreprocessingDescription(Barcode.Preprocessings.Balanced),
                DynamicAttachment.GetComparisonOperatorDescription(DynamicAttachment.ComparisonOperators.Contains),
                DynamicAttachment.GetExistenceTypeDescription(DynamicAttachment.ExistenceTypes.MustExist),
                DynamicAttachment.GetMultiMatchHandlingDescription(DynamicAttachment.MultiMatchHandlings.ProcessNewestFile),
                DynamicAttachment.GetResultDescription(DynamicAttachment.Results.MissingFile),
                RetrySettings.GetDescription(RetrySettings.DateUnits.Minute),
                OCRSettings.GetCharacterRestrictionsDescription(OCRSettings.CharacterRestrictions.UseBlacklist),
                OCRSettings.GetHandlingOfFilesWithTextName(OCRSettings.HandlingsOfFilesWithText.CopyOnly),
            };

            // Assert.All checks each entry and reports the one that is null, empty or whitespace.
            Assert.All(texts, text => Assert.False(string.IsNullOrWhiteSpace(text)));
        }

        [Fact]
        public void OCRLanguageHelper_FillsTheOCRDataFolderFromTheInstalledAssets()
        {
            // The assets sit under Assets/OCR beside the assembly that holds Profile.
            string assets = Path.Combine(Path.GetDirectoryName(typeof(Profile).Assembly.Location), "Assets", "OCR");
            Directory.CreateDirectory(Path.Combine(assets, "x64", "tessdata"));
            Directory.CreateDirectory(Path.Combine(assets, "x86", "tessdata"));
            // Only the tessdata of the current process's bitness gets a language file. Both files
            // contain the unique temp folder path, so the reads below prove they were copied in
            // this run.
            File.WriteAllText(Path.Combine(assets, Environment.Is64BitProcess ? "x64" : "x86", "tessdata", "deu.traineddata"), folder);
            File.WriteAllText(Path.Combine(assets, "ArialUnicodeMS.traineddata"), folder);

            // The setup is the class's static constructor: run in a domain of its own, so it runs here.
            AppDomain domain = AppDomain.CreateDomain("OCR setup", null, AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(() => OCRLanguageHelper.GetAvailableOcrLanguages());
            AppDomain.Unload(domain);
            // This deletes the Assets folder beside the assembly, recursively, including the OCR
            // files created above.
            Directory.Delete(Path.GetDirectoryName(assets), true);

            string data = Path.Combine(AppData.GetAppDataDirectory(), "OCRData");
            // The language file from x64/tessdata or x86/tessdata is expected directly in OCRData,
            // without the bitness folder.
            Assert.Equal(folder, File.ReadAllText(Path.Combine(data, "deu.traineddata")));
            Assert.Equal(folder, File.ReadAllText(Path.Combine(data, "ArialUnicodeMS.traineddata")));
            // A configs folder is also expected, although this test never created one in the
            // assets.
            Assert.True(Directory.Exists(Path.Combine(data, "configs")));
        }

        [Fact]
        public void CatchUpSettings_AreSavedAndLoadedBack()
        {
            var settings = new CatchUpSettings() { ProfileIDs = new List<int>() { 3, 8 }, LimitPeriod = true, DateType = CatchUpSettings.DateTypes.FileCreated, DateFrom = new DateTime(2024, 1, 1) };
            settings.FileGroups.ProcedureWhenOptionalFilesAreMissing = CatchUpSettings.FileGroupSettings.ProceduresWhenOptionalFilesAreMissing.PerformProcessing;
            // Save writes to the application-data folder that was redirected in the static
            // constructor, and Load reads the settings back from there.
            settings.Save();

            CatchUpSettings loaded = CatchUpSettings.Load();
            Assert.Equal(new[] { 3, 8 }, loaded.ProfileIDs);
            // DateFrom has to come back as exactly the same DateTime, with LimitPeriod and
            // DateType unchanged.
            Assert.Equal((true, CatchUpSettings.DateTypes.FileCreated, new DateTime(2024, 1, 1)), (loaded.LimitPeriod, loaded.DateType, loaded.DateFrom));
            Assert.Equal(settings.FileGroups.ProcedureWhenOptionalFilesAreMissing, loaded.FileGroups.ProcedureWhenOptionalFilesAreMissing);
        }
    }
}
