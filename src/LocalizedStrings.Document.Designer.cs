internal sealed partial class LocalizedStrings {

    internal static string Title() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409140), resourceCulture);
    }

    internal static string ConfirmCloseDocument() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409183), resourceCulture);
    }

    internal static string AllFilesFilter() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409217), resourceCulture);
    }

    internal static string ImageFilesFilter() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409250), resourceCulture);
    }

    internal static string ConfirmCloseModifiedDocument() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409308), resourceCulture);
    }

    internal static string ConfirmCloseSaveChanges() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409343), resourceCulture);
    }

    internal static string Save() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409883), resourceCulture);
    }

    internal static string SaveAndExit() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409914), resourceCulture);
    }

    internal static string ExitDirectly() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409947), resourceCulture);
    }

    internal static string CloseSaveChangesPrompt() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409979), resourceCulture);
    }

    internal static string DocumentChangedSavePrompt() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410022), resourceCulture);
    }

    internal static string Hint() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410059), resourceCulture);
    }

    internal static string DiscardAndExit() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410090), resourceCulture);
    }

    internal static string ProxySettingsHint() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409608), resourceCulture);
    }

    internal static string PrintSettingsHelp() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409657), resourceCulture);
    }

    internal static string DefaultPrintModeHint() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409736), resourceCulture);
    }

    internal static string Settings() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409782), resourceCulture);
    }

    internal static string Presentation() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409810), resourceCulture);
    }

    internal static string Print424409852() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424409852), resourceCulture);
    }

    internal static string Open() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410396), resourceCulture);
    }

    internal static string PreviousPage() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410439), resourceCulture);
    }

    internal static string Add() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410471), resourceCulture);
    }

    internal static string Delete() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410497), resourceCulture);
    }

    internal static string Replace() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410521), resourceCulture);
    }

    internal static string ZoomOut() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410553), resourceCulture);
    }

    internal static string FitHeight() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410603), resourceCulture);
    }

    internal static string HideMenu() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410131), resourceCulture);
    }

    internal static string FirstPage() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410181), resourceCulture);
    }

    internal static string DocumentProperties() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410207), resourceCulture);
    }

    internal static string ZoomIn() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410235), resourceCulture);
    }

    internal static string LastPage() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410280), resourceCulture);
    }

    internal static string NextPage() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410314), resourceCulture);
    }

    internal static string ActualSize() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410364), resourceCulture);
    }

    internal static string FitPage() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410910), resourceCulture);
    }

    internal static string RotateClockwise() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410956), resourceCulture);
    }

    internal static string RotateCounterClockwise() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424411002), resourceCulture);
    }

    internal static string InfoFileName() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424411042), resourceCulture);
    }

    internal static string Metadata() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424411081), resourceCulture);
    }

    internal static string AutoSize() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424411125), resourceCulture);
    }

    internal static string FitWidth() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410641), resourceCulture);
    }

    internal static string SinglePage() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410694), resourceCulture);
    }

    internal static string DoublePage() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410734), resourceCulture);
    }

    internal static string BookView() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410755), resourceCulture);
    }

    internal static string CoverPage() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410791), resourceCulture);
    }

    internal static string SearchCurrentPage() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410819), resourceCulture);
    }

    internal static string NotFoundError() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424410863), resourceCulture);
    }

    internal static string ClearBookmarksPrompt() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407319), resourceCulture);
    }

    internal static string ClearHighlightsPrompt() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407357), resourceCulture);
    }

    internal static string ErrorNotes() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407379), resourceCulture);
    }

    internal static string ConversionError() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407423), resourceCulture);
    }

    internal static string UnsupportedFileType() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407435), resourceCulture);
    }

    internal static string NoPdfCreated() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407470), resourceCulture);
    }

    internal static string OutputDocument() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407511), resourceCulture);
    }

    internal static string PdfFileMenu() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407526), resourceCulture);
    }

    internal static string OperationSuccess() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407541), resourceCulture);
    }

    internal static string SaveHint() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407063), resourceCulture);
    }

    internal static string UrlRequestError() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407091), resourceCulture);
    }

    internal static string ErrorTitle() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407130), resourceCulture);
    }

    internal static string RequestTimeout() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407163), resourceCulture);
    }

    internal static string EmptyRequest() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407203), resourceCulture);
    }

    internal static string BookmarkAdded() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407251), resourceCulture);
    }

    internal static string AddBookmark() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407293), resourceCulture);
    }

    internal static string OutlookFileType() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407817), resourceCulture);
    }

    internal static string ImageFileTypes() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407852), resourceCulture);
    }

    internal static string HtmlFileTypes() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407874), resourceCulture);
    }

    internal static string OfficeFileTypes() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407907), resourceCulture);
    }

    internal static string TextAdded() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424407914), resourceCulture);
    }
}
