#pragma warning disable 1591

internal sealed partial class LocalizedStrings {
    
    /// <summary>
    /// The integer 424405302 goes to ResourceKeys.dje_zY9WRDXVM_ejd, and the string that call
    /// returns is the lookup key. The accessor adds no checks or defaults of its own. It hands back
    /// whatever GetString returns, unchanged.
    /// </summary>
    internal static string LookupText01() {
        // C# evaluates the receiver before the arguments, so dje_zWM45CFDXGRLJECZ_ejd() runs
        // first, then the key call, then GetString. All three happen again on every call. A change
        // to resourceCulture made between two calls therefore shows up in the next result.
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405302), resourceCulture);
    }
    
    /// <summary>
    /// LookupText01 to LookupText07 use rising numbers, from 424405302 to 424405474. The numbers do
    /// not keep rising through the file, so a method's number cannot be worked out from its
    /// position or its neighbours.
    /// </summary>
    internal static string LookupText02() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405333), resourceCulture);
    }
    
    internal static string LookupText03() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405359), resourceCulture);
    }
    
    internal static string LookupText04() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405397), resourceCulture);
    }
    
    internal static string LookupText05() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405424), resourceCulture);
    }
    
    internal static string LookupText06() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405444), resourceCulture);
    }
    
    internal static string LookupText07() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405474), resourceCulture);
    }
    
    /// <summary>
    /// Here the number drops to 424404992, below LookupText01's, and LookupText08 to LookupText16
    /// rise again from it. All 68 numbers in this file differ from one another. Reusing one would
    /// give two accessors the same argument to the key call.
    /// </summary>
    internal static string LookupText08() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424404992), resourceCulture);
    }
    
    internal static string LookupText09() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405021), resourceCulture);
    }
    
    internal static string LookupText10() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405027), resourceCulture);
    }
    
    internal static string LookupText11() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405066), resourceCulture);
    }
    
    internal static string LookupText12() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405119), resourceCulture);
    }
    
    internal static string LookupText13() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405133), resourceCulture);
    }
    
    internal static string LookupText14() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405140), resourceCulture);
    }
    
    internal static string LookupText15() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405194), resourceCulture);
    }
    
    internal static string LookupText16() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405227), resourceCulture);
    }
    
    /// <summary>
    /// LookupText17 to LookupText24 take 424405779 to 424406003. The block after them starts lower
    /// again, at 424405527, so these numbers are not the next ones after LookupText16's 424405227.
    /// </summary>
    internal static string LookupText17() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405779), resourceCulture);
    }
    
    internal static string LookupText18() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405830), resourceCulture);
    }
    
    internal static string LookupText19() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405852), resourceCulture);
    }
    
    internal static string LookupText20() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405896), resourceCulture);
    }
    
    internal static string LookupText21() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405930), resourceCulture);
    }
    
    internal static string LookupText22() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405949), resourceCulture);
    }
    
    internal static string LookupText23() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405988), resourceCulture);
    }
    
    internal static string LookupText24() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406003), resourceCulture);
    }
    
    /// <summary>
    /// LookupText25 to LookupText31 take 424405527 to 424405744. These fall in the gap between
    /// LookupText16's 424405227 and LookupText17's 424405779.
    /// </summary>
    internal static string LookupText25() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405527), resourceCulture);
    }
    
    internal static string LookupText26() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405545), resourceCulture);
    }
    
    internal static string LookupText27() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405580), resourceCulture);
    }
    
    internal static string LookupText28() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405614), resourceCulture);
    }
    
    internal static string LookupText29() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405646), resourceCulture);
    }
    
    internal static string LookupText30() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405702), resourceCulture);
    }
    
    internal static string LookupText31() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424405744), resourceCulture);
    }
    
    /// <summary>
    /// LookupText32 to LookupText38 take 424406320 to 424406501. These sit above every number used
    /// earlier in the file.
    /// </summary>
    internal static string LookupText32() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406320), resourceCulture);
    }
    
    internal static string LookupText33() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406376), resourceCulture);
    }
    
    internal static string LookupText34() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406416), resourceCulture);
    }
    
    internal static string LookupText35() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406438), resourceCulture);
    }
    
    internal static string LookupText36() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406452), resourceCulture);
    }
    
    internal static string LookupText37() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406472), resourceCulture);
    }
    
    internal static string LookupText38() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406501), resourceCulture);
    }
    
    /// <summary>
    /// LookupText39 to LookupText46 take 424406023 to 424406258. These fall between LookupText24's
    /// 424406003 and LookupText32's 424406320.
    /// </summary>
    internal static string LookupText39() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406023), resourceCulture);
    }
    
    internal static string LookupText40() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406047), resourceCulture);
    }
    
    internal static string LookupText41() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406051), resourceCulture);
    }
    
    internal static string LookupText42() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406068), resourceCulture);
    }
    
    internal static string LookupText43() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406111), resourceCulture);
    }
    
    internal static string LookupText44() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406177), resourceCulture);
    }
    
    internal static string LookupText45() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406238), resourceCulture);
    }
    
    internal static string LookupText46() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406258), resourceCulture);
    }
    
    /// <summary>
    /// LookupText47 to LookupText54 take 424406794 to 424407015. LookupText54's 424407015 is the
    /// highest number in the file.
    /// </summary>
    internal static string LookupText47() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406794), resourceCulture);
    }
    
    internal static string LookupText48() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406814), resourceCulture);
    }
    
    internal static string LookupText49() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406825), resourceCulture);
    }
    
    internal static string LookupText50() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406852), resourceCulture);
    }
    
    internal static string LookupText51() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406874), resourceCulture);
    }
    
    internal static string LookupText52() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406929), resourceCulture);
    }
    
    internal static string LookupText53() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406967), resourceCulture);
    }
    
    internal static string LookupText54() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424407015), resourceCulture);
    }
    
    /// <summary>
    /// LookupText55 to LookupText62 take 424406540 to 424406760. These fall between LookupText38's
    /// 424406501 and LookupText47's 424406794.
    /// </summary>
    internal static string LookupText55() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406540), resourceCulture);
    }
    
    internal static string LookupText56() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406561), resourceCulture);
    }
    
    internal static string LookupText57() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406580), resourceCulture);
    }
    
    internal static string LookupText58() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406627), resourceCulture);
    }
    
    internal static string LookupText59() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406693), resourceCulture);
    }
    
    internal static string LookupText60() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406714), resourceCulture);
    }
    
    internal static string LookupText61() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406736), resourceCulture);
    }
    
    internal static string LookupText62() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424406760), resourceCulture);
    }
    
    /// <summary>
    /// LookupText63 to LookupText68 take 424403203 to 424403394. These are the lowest numbers in
    /// the file, below LookupText08's 424404992.
    /// </summary>
    internal static string LookupText63() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424403203), resourceCulture);
    }
    
    internal static string LookupText64() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424403239), resourceCulture);
    }
    
    internal static string LookupText65() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424403262), resourceCulture);
    }
    
    internal static string LookupText66() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424403303), resourceCulture);
    }
    
    internal static string LookupText67() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424403351), resourceCulture);
    }
    
    /// <summary>
    /// LookupText68 has no parameters and stores nothing, like every accessor here. Its result can
    /// differ from one call to the next only through what dje_zWM45CFDXGRLJECZ_ejd() returns, what
    /// the key call returns for 424403394, or the value of resourceCulture at the time of the call.
    /// </summary>
    internal static string LookupText68() {
        return dje_zWM45CFDXGRLJECZ_ejd().GetString(ResourceKeys.dje_zY9WRDXVM_ejd(424403394), resourceCulture);
    }
}

#pragma warning restore 1591
