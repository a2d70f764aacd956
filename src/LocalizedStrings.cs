[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed partial class LocalizedStrings {
    
    private static global::System.Resources.ResourceManager resourceManager;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal LocalizedStrings() {
    }
    
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if ((resourceManager == null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(ResourceKeys.Get(424401805), typeof(LocalizedStrings).Assembly);
            resourceManager = temp;
        }
        return resourceManager;
    }
    
    internal static global::System.Resources.ResourceManager ResourceManager => GetResourceManager();
    
    internal static global::System.Resources.ResourceManager dje_zWM45CFDXGRLJECZ_ejd() => GetResourceManager();
    
    /// <summary>
    ///   Returns the culture that overrides the current thread's CurrentUICulture
    ///   for all resource lookups using this strongly typed resource class.
    /// </summary>
    internal static global::System.Globalization.CultureInfo GetCulture() {
        return resourceCulture;
    }
    
    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    internal static void SetCulture(global::System.Globalization.CultureInfo culture) {
        resourceCulture = culture;
    }
    
    internal static string NoAcrobatDetected() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401833), resourceCulture);
    }
    
    internal static string Acrobat32BitDetected() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401849), resourceCulture);
    }
    
    internal static string AcrobatBothVersionsDetected() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401871), resourceCulture);
    }
    
    internal static string AcrobatNotInStandardDirectories() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401900), resourceCulture);
    }
    
    internal static string NoPdfSelectedToPrint() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401411), resourceCulture);
    }
    
    internal static string InstallAcrobatBeforePrinting() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401463), resourceCulture);
    }
    
    internal static string PrinterNotFound() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401485), resourceCulture);
    }
    
    internal static string PrintCopyFailedContinueWithoutViewing() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401525), resourceCulture);
    }
    
    internal static string PrintCopyFailedContinueOpening() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401575), resourceCulture);
    }
    
    internal static string PdfAlreadyOpen() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401610), resourceCulture);
    }
    
    internal static string PdfSameAsOpenVersion() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401652), resourceCulture);
    }
    
    internal static string SaveCancelled() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402207), resourceCulture);
    }
    
    internal static string ToolsAppliedOnSave() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402244), resourceCulture);
    }
    
    internal static string Error() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402264), resourceCulture);
    }
    
    internal static string Warning() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402284), resourceCulture);
    }
    
    internal static string Ok() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402296), resourceCulture);
    }
    
    internal static string RedactionContainsAnother() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402325), resourceCulture);
    }
    
    internal static string RedactionContainedInAnother() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402339), resourceCulture);
    }
    
    internal static string RestoreReadOnly() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402375), resourceCulture);
    }
    
    internal static string ViewLocked() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402392), resourceCulture);
    }
    
    internal static string SaveBeforeRestoring() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402431), resourceCulture);
    }
    
    internal static string Print() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401951), resourceCulture);
    }
    
    internal static string PrintToFile() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401966), resourceCulture);
    }
    
    internal static string Preview() {
        return GetResourceManager().GetString(ResourceKeys.Get(424401989), resourceCulture);
    }
    
    internal static string SaveLossy() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402009), resourceCulture);
    }
    
    internal static string EncryptedPdfRequiresReboot() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402033), resourceCulture);
    }
    
    internal static string NoTraceOfSave() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402060), resourceCulture);
    }
    
    internal static string NoSupportedRedactions() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402067), resourceCulture);
    }
    
    internal static string SaveFailed() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402097), resourceCulture);
    }
    
    internal static string ResetZoomPrompt() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402124), resourceCulture);
    }
    
    internal static string Annotation() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402148), resourceCulture);
    }
    
    internal static string Removed() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402155), resourceCulture);
    }
    
    internal static string ActionFailed() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402169), resourceCulture);
    }
    
    internal static string NotPdfFormat() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402708), resourceCulture);
    }
    
    internal static string ReadOnlyMode() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402722), resourceCulture);
    }
    
    internal static string Copy() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402757), resourceCulture);
    }
    
    internal static string RestartRequired() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402769), resourceCulture);
    }
    
    internal static string Cut() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402805), resourceCulture);
    }
    
    internal static string NotApplicable() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402823), resourceCulture);
    }
    
    internal static string UpgradeRequiredProblem() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402845), resourceCulture);
    }
    
    internal static string Paste() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402857), resourceCulture);
    }
    
    internal static string Tools() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402884), resourceCulture);
    }
    
    internal static string ChangeLogLegend() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402908), resourceCulture);
    }
    
    internal static string ChangeMightAddResource() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402936), resourceCulture);
    }
    
    internal static string SelectPdfsToOpen() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402462), resourceCulture);
    }
    
    internal static string ServerName() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402479), resourceCulture);
    }
    
    internal static string Pages() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402489), resourceCulture);
    }
    
    internal static string Unknown() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402519), resourceCulture);
    }
    
    internal static string RegularExpression() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402535), resourceCulture);
    }
    
    internal static string SelectPdfBeforeRestoring() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402556), resourceCulture);
    }
    
    internal static string ToolsLocked() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402570), resourceCulture);
    }
    
    internal static string NoText() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402599), resourceCulture);
    }
    
    internal static string SaveAndReplace() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402615), resourceCulture);
    }
    
    internal static string SaveAndReplaceDescription() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402629), resourceCulture);
    }
    
    internal static string RenderingComponentFailed() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402654), resourceCulture);
    }
    
    internal static string RedactionWarning() {
        return GetResourceManager().GetString(ResourceKeys.Get(424402686), resourceCulture);
    }
    
    internal static string Loading() {
        return GetResourceManager().GetString(ResourceKeys.Get(424399141), resourceCulture);
    }
    
    internal static string PrinterReady() {
        return GetResourceManager().GetString(ResourceKeys.Get(424399168), resourceCulture);
    }
    
    internal static string PrinterInstalledRebootRequired() {
        return GetResourceManager().GetString(ResourceKeys.Get(424399218), resourceCulture);
    }
    
    internal static string Busy() {
        return GetResourceManager().GetString(ResourceKeys.Get(424399269), resourceCulture);
    }
    
    internal static string Waiting() {
        return GetResourceManager().GetString(ResourceKeys.Get(424399273), resourceCulture);
    }
    
    internal static string Idle() {
        return GetResourceManager().GetString(ResourceKeys.Get(424399293), resourceCulture);
    }
    
    internal static string Directory() {
        return GetResourceManager().GetString(ResourceKeys.Get(424399299), resourceCulture);
    }
    
    internal static string NoOutstandingErrors() {
        return GetResourceManager().GetString(ResourceKeys.Get(424399326), resourceCulture);
    }
    
    internal static string InvalidIdFormat() {
        return GetResourceManager().GetString(ResourceKeys.Get(424399357), resourceCulture);
    }
    
    internal static string OpenInformationFolderPrompt() {
        return GetResourceManager().GetString(ResourceKeys.Get(424398859), resourceCulture);
    }
    
    internal static string PluginTitle() {
        return GetResourceManager().GetString(ResourceKeys.Get(424398892), resourceCulture);
    }
    
    internal static string UpgradeRequiredFormat() {
        return GetResourceManager().GetString(ResourceKeys.Get(424398910), resourceCulture);
    }
    
    internal static string No() {
        return GetResourceManager().GetString(ResourceKeys.Get(424398920), resourceCulture);
    }
    
    internal static string MoveClientAppPrompt() {
        return GetResourceManager().GetString(ResourceKeys.Get(424398948), resourceCulture);
    }
}
