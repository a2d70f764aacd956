#pragma warning disable 1591

internal sealed partial class LocalizedStrings {
    
    internal static string GetLocalizedText424353681() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353681), resourceCulture);
    }
    
    internal static string GetLocalizedText424353707() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353707), resourceCulture);
    }
    
    internal static string GetLocalizedText424353725() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353725), resourceCulture);
    }
    
    internal static string GetLocalizedText424353747() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353747), resourceCulture);
    }
    
    internal static string GetLocalizedText424353790() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353790), resourceCulture);
    }
    
    internal static string GetLocalizedText424353306() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353306), resourceCulture);
    }
    
    internal static string GetLocalizedText424353340() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353340), resourceCulture);
    }
    
    internal static string GetLocalizedText424353371() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353371), resourceCulture);
    }
    
    internal static string GetLocalizedText424353399() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353399), resourceCulture);
    }
    
    internal static string GetLocalizedText424353415() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353415), resourceCulture);
    }
    
    internal static string GetLocalizedText424353452() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353452), resourceCulture);
    }
    
    internal static string GetLocalizedText424353463() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353463), resourceCulture);
    }
    
    internal static string GetLocalizedText424353487() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353487), resourceCulture);
    }
    
    internal static string GetLocalizedText424353511() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353511), resourceCulture);
    }
    
    internal static string GetLocalizedText424353534() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424353534), resourceCulture);
    }
    
    internal static string GetLocalizedText424349963() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349963), resourceCulture);
    }
    
    internal static string GetLocalizedText424349978() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349978), resourceCulture);
    }
    
    internal static string GetLocalizedText424350010() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350010), resourceCulture);
    }
    
    internal static string GetLocalizedText424350040() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350040), resourceCulture);
    }
    
    internal static string GetLocalizedText424350056() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350056), resourceCulture);
    }
    
    internal static string GetLocalizedText424350108() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350108), resourceCulture);
    }
    
    internal static string GetLocalizedText424350118() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350118), resourceCulture);
    }
    
    internal static string GetLocalizedText424350150() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350150), resourceCulture);
    }
    
    internal static string GetLocalizedText424350169() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350169), resourceCulture);
    }
    
    internal static string GetLocalizedText424349700() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349700), resourceCulture);
    }
    
    internal static string GetLocalizedText424349723() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349723), resourceCulture);
    }
    
    internal static string GetLocalizedText424349766() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349766), resourceCulture);
    }
    
    internal static string GetLocalizedText424349805() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349805), resourceCulture);
    }
    
    internal static string GetLocalizedText424349817() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349817), resourceCulture);
    }
    
    internal static string GetLocalizedText424349833() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349833), resourceCulture);
    }
    
    internal static string GetLocalizedText424349857() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349857), resourceCulture);
    }
    
    internal static string GetLocalizedText424349866() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349866), resourceCulture);
    }
    
    internal static string GetLocalizedText424349887() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349887), resourceCulture);
    }
    
    internal static string GetLocalizedText424349910() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349910), resourceCulture);
    }
    
    internal static string GetLocalizedText424349928() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424349928), resourceCulture);
    }
    
    internal static string GetLocalizedText424350476() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350476), resourceCulture);
    }
    
    internal static string GetLocalizedText424350499() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350499), resourceCulture);
    }
    
    internal static string GetLocalizedText424350534() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350534), resourceCulture);
    }
    
    internal static string GetLocalizedText424350544() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350544), resourceCulture);
    }
    
    internal static string GetLocalizedText424350573() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350573), resourceCulture);
    }
    
    internal static string GetLocalizedText424350596() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350596), resourceCulture);
    }
    
    internal static string GetLocalizedText424350621() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350621), resourceCulture);
    }
    
    internal static string GetLocalizedText424350652() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350652), resourceCulture);
    }
    
    internal static string GetLocalizedText424350670() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350670), resourceCulture);
    }
    
    internal static string GetLocalizedText424350686() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350686), resourceCulture);
    }
    
    internal static string GetLocalizedText424350706() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350706), resourceCulture);
    }
    
    internal static string GetLocalizedText424350236() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350236), resourceCulture);
    }
    
    internal static string GetLocalizedText424350265() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350265), resourceCulture);
    }
    
    internal static string GetLocalizedText424350307() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350307), resourceCulture);
    }
    
    internal static string GetLocalizedText424350352() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350352), resourceCulture);
    }
    
    internal static string GetLocalizedText424350394() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350394), resourceCulture);
    }
    
    internal static string GetLocalizedText424350443() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350443), resourceCulture);
    }
    
    internal static string GetLocalizedText424350978() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350978), resourceCulture);
    }
    
    internal static string GetLocalizedText424351013() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351013), resourceCulture);
    }
    
    internal static string GetLocalizedText424351037() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351037), resourceCulture);
    }
    
    internal static string GetLocalizedText424351059() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351059), resourceCulture);
    }
    
    internal static string GetLocalizedText424351086() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351086), resourceCulture);
    }
    
    internal static string GetLocalizedText424351103() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351103), resourceCulture);
    }
    
    internal static string GetLocalizedText424351119() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351119), resourceCulture);
    }
    
    internal static string GetLocalizedText424351133() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351133), resourceCulture);
    }
    
    internal static string GetLocalizedText424351164() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351164), resourceCulture);
    }
    
    internal static string GetLocalizedText424351174() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351174), resourceCulture);
    }
    
    internal static string GetLocalizedText424351189() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351189), resourceCulture);
    }
    
    internal static string GetLocalizedText424351194() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351194), resourceCulture);
    }
    
    internal static string GetLocalizedText424351208() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424351208), resourceCulture);
    }
    
    internal static string GetLocalizedText424350721() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350721), resourceCulture);
    }
    
    internal static string GetLocalizedText424350752() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350752), resourceCulture);
    }
    
    internal static string GetLocalizedText424350776() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350776), resourceCulture);
    }
    
    internal static string GetLocalizedText424350801() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350801), resourceCulture);
    }
    
    internal static string GetLocalizedText424350830() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350830), resourceCulture);
    }
    
    internal static string GetLocalizedText424350847() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350847), resourceCulture);
    }
    
    internal static string GetLocalizedText424350871() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350871), resourceCulture);
    }
    
    internal static string GetLocalizedText424350888() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424350888), resourceCulture);
    }
}
