internal sealed partial class LocalizedStrings {
    
    internal static string GetText01() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424347261), resourceCulture);
    }
    
    internal static string GetText02() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424347273), resourceCulture);
    }
    
    internal static string GetText03() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424347305), resourceCulture);
    }
    
    internal static string GetText04() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424347323), resourceCulture);
    }
    
    internal static string GetText05() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424347352), resourceCulture);
    }
    
    internal static string GetText06() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424347386), resourceCulture);
    }
    
    internal static string GetText07() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352008), resourceCulture);
    }
    
    internal static string GetText08() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352033), resourceCulture);
    }
    
    internal static string GetText09() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352060), resourceCulture);
    }
    
    internal static string GetText10() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352064), resourceCulture);
    }
    
    internal static string GetText11() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352075), resourceCulture);
    }
    
    internal static string GetText12() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352101), resourceCulture);
    }
    
    internal static string GetText13() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352115), resourceCulture);
    }
    
    internal static string GetText14() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352181), resourceCulture);
    }
    
    internal static string GetText15() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352250), resourceCulture);
    }
    
    internal static string GetText16() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424351795), resourceCulture);
    }
    
    internal static string GetText17() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424351808), resourceCulture);
    }
    
    internal static string GetText18() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424351848), resourceCulture);
    }
    
    internal static string GetText19() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424351872), resourceCulture);
    }
    
    internal static string GetText20() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424351911), resourceCulture);
    }
    
    internal static string GetText21() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424351922), resourceCulture);
    }
    
    internal static string GetText22() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424351958), resourceCulture);
    }
    
    internal static string GetText23() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424351987), resourceCulture);
    }
    
    internal static string GetText24() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352531), resourceCulture);
    }
    
    internal static string GetText25() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352556), resourceCulture);
    }
    
    internal static string GetText26() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352577), resourceCulture);
    }
    
    internal static string GetText27() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352615), resourceCulture);
    }
    
    internal static string GetText28() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352646), resourceCulture);
    }
    
    internal static string GetText29() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352664), resourceCulture);
    }
    
    internal static string GetText30() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352693), resourceCulture);
    }
    
    internal static string GetText31() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352704), resourceCulture);
    }
    
    internal static string GetText32() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352726), resourceCulture);
    }
    
    internal static string GetText33() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352743), resourceCulture);
    }
    
    internal static string GetText34() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352752), resourceCulture);
    }
    
    internal static string GetText35() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352267), resourceCulture);
    }
    
    internal static string GetText36() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352274), resourceCulture);
    }
    
    internal static string GetText37() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352300), resourceCulture);
    }
    
    internal static string GetText38() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352317), resourceCulture);
    }
    
    internal static string GetText39() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352347), resourceCulture);
    }
    
    internal static string GetText40() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352374), resourceCulture);
    }
    
    internal static string GetText41() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352389), resourceCulture);
    }
    
    internal static string GetText42() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352407), resourceCulture);
    }
    
    internal static string GetText43() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352427), resourceCulture);
    }
    
    internal static string GetText44() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352458), resourceCulture);
    }
    
    internal static string GetText45() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352473), resourceCulture);
    }
    
    internal static string GetText46() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352495), resourceCulture);
    }
    
    internal static string GetText47() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352505), resourceCulture);
    }
    
    internal static string GetText48() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353027), resourceCulture);
    }
    
    internal static string GetText49() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353044), resourceCulture);
    }
    
    internal static string GetText50() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353068), resourceCulture);
    }
    
    internal static string GetText51() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353090), resourceCulture);
    }
    
    internal static string GetText52() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353137), resourceCulture);
    }
    
    internal static string GetText53() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353171), resourceCulture);
    }
    
    internal static string GetText54() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353211), resourceCulture);
    }
    
    internal static string GetText55() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353244), resourceCulture);
    }
    
    internal static string GetText56() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353271), resourceCulture);
    }
    
    internal static string GetText57() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353272), resourceCulture);
    }
    
    internal static string GetText58() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352791), resourceCulture);
    }
    
    internal static string GetText59() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352809), resourceCulture);
    }
    
    internal static string GetText60() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352825), resourceCulture);
    }
    
    internal static string GetText61() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352854), resourceCulture);
    }
    
    internal static string GetText62() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352867), resourceCulture);
    }
    
    internal static string GetText63() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352891), resourceCulture);
    }
    
    internal static string GetText64() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352917), resourceCulture);
    }
    
    internal static string GetText65() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352939), resourceCulture);
    }
    
    internal static string GetText66() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352960), resourceCulture);
    }
    
    internal static string GetText67() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424352988), resourceCulture);
    }
    
    internal static string GetText68() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353002), resourceCulture);
    }
    
    internal static string GetText69() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353546), resourceCulture);
    }
    
    internal static string GetText70() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353585), resourceCulture);
    }
    
    internal static string GetText71() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353605), resourceCulture);
    }
    
    internal static string GetText72() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353609), resourceCulture);
    }
    
    internal static string GetText73() {
        return GetResourceManager().GetString(ResourceKeys.Lookup(424353662), resourceCulture);
    }
}
