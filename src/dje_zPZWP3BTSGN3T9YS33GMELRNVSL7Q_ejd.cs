/*
 * Returns localized strings from this assembly's embedded resources, with one static method for
 * each entry. Every accessor first gets the single ResourceManager from dje_zU3VTSHCBRBA69DQ_ejd,
 * which builds it on first use and keeps it in resourceMan. It then calls GetString with a key and
 * the culture held in dje_zEYBERKKG53BU3NA_ejd. The first three accessors pass their own method
 * name as the key. The rest get the key by passing a fixed integer to dje_zWCQKU7UL_ejd on
 * dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd. No call order is needed, because the manager is
 * created on demand by whichever accessor runs first.
 */
namespace PDFShared {
    /// <summary>
    ///   Strongly-typed string resources.
    /// </summary>
    internal sealed partial class dje_zPZWP3BTSGN3T9YS33GMELRNVSL7Q_ejd {
        /// <summary>
        /// Cached manager shared by every accessor. It stays null until the first call to
        /// dje_zU3VTSHCBRBA69DQ_ejd and is then reused; nothing in this class sets it back to null.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetString call. While it is null, as a static reference field is
        /// until assigned, ResourceManager resolves strings against the current thread's
        /// CurrentUICulture. It then falls back through parent cultures to the neutral resources.
        /// </summary>
        private static global::System.Globalization.CultureInfo dje_zEYBERKKG53BU3NA_ejd;
        
        /// <summary>
        /// Gets the shared manager, creating it only when resourceMan is still null, so the cost of
        /// building it is paid once. Later calls return the same instance, and every string
        /// accessor goes through this method.
        /// </summary>
        internal static global::System.Resources.ResourceManager dje_zU3VTSHCBRBA69DQ_ejd() {
            // ReferenceEquals tests for null directly, without going through any equality operator
            // a type might define.
            if (object.ReferenceEquals(resourceMan, null)) {
                // The literal base name must match an embedded resource in the assembly that holds
                // this class. If it does not, GetString throws MissingManifestResourceException
                // once no culture in the fallback chain can supply a resource set.
                resourceMan = new global::System.Resources.ResourceManager("PDFShared.dje_zPZWP3BTSGN3T9YS33GMELRNVSL7Q_ejd", typeof(dje_zPZWP3BTSGN3T9YS33GMELRNVSL7Q_ejd).Assembly);
            }
            return resourceMan;
        }
        
        /// <summary>
        /// Looks up the entry whose key is exactly this method's name. If the resources hold no
        /// such key, GetString returns null rather than throwing, so callers can receive null.
        /// </summary>
        internal static string dje_z2395V6E8MEXXXQ52MPSG7W4RRMVUSFHUDA_ejd() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z2395V6E8MEXXXQ52MPSG7W4RRMVUSFHUDA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        /// <summary>
        /// Uses the same literal-key pattern as the accessor above. The method name and the quoted
        /// key are written out separately, so renaming one without the other makes the lookup miss
        /// and return null.
        /// </summary>
        internal static string dje_zHW8LNW4SL2WAWS8JS9KGF_ejd() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zHW8LNW4SL2WAWS8JS9KGF_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string dje_zWBDHY8P43D4GTCLHHA7KE_ejd() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zWBDHY8P43D4GTCLHHA7KE_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        

        /// <summary>
        /// From here on the key is not written as text. dje_zWCQKU7UL_ejd is called with a fixed
        /// integer, and the string it returns becomes the resource name. Each call recomputes the
        /// key and repeats the lookup, since this class caches nothing but the manager.
        /// </summary>
        internal static string PasswordIncorrect() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500396), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string CreateCaption() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500415), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// Returns the stored text unchanged and does not parse it into a Guid. A caller that needs
        /// a Guid value must convert the result itself.
        /// </summary>
        internal static string GuidValue1() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500357), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string SaveFileFailed() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500460), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// The only input here is the integer argument. Changing that number makes the method read
        /// a different entry, with no compile-time check that the entry exists.
        /// </summary>
        internal static string ReIndexLimit() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500449), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string ChallengeNotCompleted() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500416), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string ShutDownDuringUpdates() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500519), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string UpdateSqlService() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500480), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string CheckPageTypesCompatible() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500503), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// Takes no arguments and formats nothing. Callers receive the stored text as is and do any
        /// substitution themselves.
        /// </summary>
        internal static string SyncFormat() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500553), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string NoSchemaAccess() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500655), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string DeployDatabaseUpdatesError() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500660), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string Status() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500611), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string QRCodesPlus() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500715), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string UnspecifiedCustomFieldLauncher() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500686), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string UnspecifiedCustomFieldSource() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500694), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string UnspecifiedCustomFieldIndexType() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500748), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// The integers are not in method order; for example this one is 599499823, while the
        /// method before it uses 599500748. Each accessor's number alone binds it to its entry, so
        /// an accessor copied without changing its number returns the same text as the original.
        /// </summary>
        internal static string IdLabel() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599499823), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string DestinationPath() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599499825), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// Distinct from UpdateDatabaseError below only through its integer (599499886 here,
        /// 599499890 there). The two names therefore reach separate entries.
        /// </summary>
        internal static string UpdateDatabaseErrorFormat() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599499886), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string UpdateDatabaseError() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599499890), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string SourcePathLabel() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599499864), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string PathFormat() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599499947), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string PasswordLabel() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599499953), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string Password() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599499929), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string ChooseUser() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500007), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// Like the others, this result depends on the culture in effect at call time. The same
        /// method can return different text when the thread's UI culture changes between calls.
        /// </summary>
        internal static string SplitSourcePagesEngine() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500017), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string User() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599499970), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string DateRangeExists() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500078), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string FileNotRecognized() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500042), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string TrueValue() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500131), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// Kept apart from CreateCaption because it passes a different integer, 599500146 instead
        /// of 599500415. The two methods look up different keys.
        /// </summary>
        internal static string CreateCaption2() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500146), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string GuidValue2() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500112), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string Export() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500217), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string KeyWordsUnspecifiedNotLoaded() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500160), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string UploadToFtpServer() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500258), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string SplitByTotalPages() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500238), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string Ok() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500227), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string ImagesOnly() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500243), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string PrintersList() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501326), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string CopyrightNotice() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501423), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string ExecutionFailed() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501402), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string MergeComponentNotRegistered() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501489), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string ScreenResolution() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501548), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string RenameFileFailed() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501505), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// Another entry read as plain text. Like GuidValue1, it hands back the string without any
        /// conversion or validation.
        /// </summary>
        internal static string GuidValue3() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501611), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string ContentLogo() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501569), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// Looks up a different key from ScreenResolution because the numbers differ, 599501673
        /// against 599501548, even though the method names are alike.
        /// </summary>
        internal static string ScreenResolution2() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501673), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string DocumentNotAvailable() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501639), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string MultipleCopies() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501730), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string InvalidCustomFieldType() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501716), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string PrinterSettingsNote() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501773), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// A missing entry for the resolved culture and all its fallbacks yields null here, as with
        /// every accessor in this class. Code that shows or formats the result should allow for
        /// that.
        /// </summary>
        internal static string CustomFieldValueTooLong() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500842), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string DeleteFileFailed() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500829), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string PaperLayout() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500914), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string WebsiteLink() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500961), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string StampLegend() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599500947), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string FtpLauncherNotLoaded() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501003), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// The key and the culture are both resolved on each call, so there is no stored copy of
        /// the text to go stale when cultures switch at runtime.
        /// </summary>
        internal static string RequiredCustomFieldsPrompt() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501092), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string CreateDocumentFromImageFailed() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501086), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string CreateDocumentError() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501159), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string FileNameSaveIssue() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501120), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string GuidValue4() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501243), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// Sits beside GuidValue4 but uses its own integer, 599501201, so the two read separate
        /// entries.
        /// </summary>
        internal static string GuidValue5() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501201), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string UncPathConverted() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599501258), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string CharacterControl() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599502396), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string ReaderName() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599502367), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string RefuseNewInstances() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599502409), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// This and PackageValue2 differ only in the integer they pass, which selects which stored
        /// entry comes back.
        /// </summary>
        internal static string PackageValue1() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599502506), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string PackageValue2() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599502470), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string NoFileProvided() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599502567), dje_zEYBERKKG53BU3NA_ejd);
        }

        internal static string DirectoryInfoText() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599502534), dje_zEYBERKKG53BU3NA_ejd);
        }

        /// <summary>
        /// Follows the same path as every numbered accessor: get the shared manager, compute the
        /// key from the integer, then look it up with the class culture field. It returns null if
        /// no resource under that key is found.
        /// </summary>
        internal static string ChangeScanner() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString(dje_zPT5GNZWPXK5NV94FF84A4A878N9NSGT4EX_ejd.dje_zWCQKU7UL_ejd(599502630), dje_zEYBERKKG53BU3NA_ejd);
        }
    }
}
