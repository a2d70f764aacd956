/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
internal sealed partial class LocalizedStrings {
    
    internal static string Text0401 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403434), resourceCulture);
        }
    }
    
    internal static string Text0402 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424402969), resourceCulture);
        }
    }
    
    internal static string Text0403 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403009), resourceCulture);
        }
    }
    
    internal static string Text0404 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403060), resourceCulture);
        }
    }
    
    internal static string Text0405 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403083), resourceCulture);
        }
    }
    
    internal static string Text0406 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403104), resourceCulture);
        }
    }
    
    internal static string Text0407 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403126), resourceCulture);
        }
    }
    
    internal static string Text0408 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403138), resourceCulture);
        }
    }
    
    internal static string Text0409 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403164), resourceCulture);
        }
    }
    
    internal static string Text0410 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403177), resourceCulture);
        }
    }
    
    internal static string Text0411 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403719), resourceCulture);
        }
    }
    
    internal static string Text0412 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403740), resourceCulture);
        }
    }
    
    internal static string Text0413 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403747), resourceCulture);
        }
    }
    
    internal static string Text0414 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403776), resourceCulture);
        }
    }
    
    internal static string Text0415 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403809), resourceCulture);
        }
    }
    
    internal static string Text0416 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403840), resourceCulture);
        }
    }
    
    internal static string Text0417 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403857), resourceCulture);
        }
    }
    
    internal static string Text0418 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403899), resourceCulture);
        }
    }
    
    internal static string Text0419 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403929), resourceCulture);
        }
    }
    
    internal static string Text0420 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403956), resourceCulture);
        }
    }
    
    internal static string Text0421 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403469), resourceCulture);
        }
    }
    
    internal static string Text0422 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403493), resourceCulture);
        }
    }
    
    internal static string Text0423 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403518), resourceCulture);
        }
    }
    
    internal static string Text0424 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403542), resourceCulture);
        }
    }
    
    internal static string Text0425 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403580), resourceCulture);
        }
    }
    
    internal static string Text0426 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403609), resourceCulture);
        }
    }
    
    internal static string Text0427 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403635), resourceCulture);
        }
    }
    
    internal static string Text0428 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403678), resourceCulture);
        }
    }
    
    internal static string Text0429 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403698), resourceCulture);
        }
    }
    
    internal static string Text0430 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404232), resourceCulture);
        }
    }
    
    internal static string Text0431 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404261), resourceCulture);
        }
    }
    
    internal static string Text0432 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404275), resourceCulture);
        }
    }
    
    internal static string Text0433 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404299), resourceCulture);
        }
    }
    
    internal static string Text0434 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404321), resourceCulture);
        }
    }
    
    internal static string Text0435 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404339), resourceCulture);
        }
    }
    
    internal static string Text0436 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404354), resourceCulture);
        }
    }
    
    internal static string Text0437 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404382), resourceCulture);
        }
    }
    
    internal static string Text0438 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404410), resourceCulture);
        }
    }
    
    internal static string Text0439 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404461), resourceCulture);
        }
    }
    
    internal static string Text0440 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404466), resourceCulture);
        }
    }
    
    internal static string Text0441 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424403984), resourceCulture);
        }
    }
    
    internal static string Text0442 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404011), resourceCulture);
        }
    }
    
    internal static string Text0443 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404032), resourceCulture);
        }
    }
    
    internal static string Text0444 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404066), resourceCulture);
        }
    }
    
    internal static string Text0445 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404094), resourceCulture);
        }
    }
    
    internal static string Text0446 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404109), resourceCulture);
        }
    }
    
    internal static string Text0447 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404125), resourceCulture);
        }
    }
    
    internal static string Text0448 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404158), resourceCulture);
        }
    }
    
    internal static string Text0449 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404185), resourceCulture);
        }
    }
    
    internal static string Text0450 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404746), resourceCulture);
        }
    }
    
    internal static string Text0451 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404787), resourceCulture);
        }
    }
    
    internal static string Text0452 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404828), resourceCulture);
        }
    }
    
    internal static string Text0453 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404867), resourceCulture);
        }
    }
    
    internal static string Text0454 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404901), resourceCulture);
        }
    }
    
    internal static string Text0455 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404931), resourceCulture);
        }
    }
    
    internal static string Text0456 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404955), resourceCulture);
        }
    }
    
    internal static string Text0457 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404481), resourceCulture);
        }
    }
    
    internal static string Text0458 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404514), resourceCulture);
        }
    }
    
    internal static string Text0459 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404564), resourceCulture);
        }
    }
    
    internal static string Text0460 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404607), resourceCulture);
        }
    }
    
    internal static string Text0461 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404640), resourceCulture);
        }
    }
    
    internal static string Text0462 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424404695), resourceCulture);
        }
    }
    
    internal static string Text0463 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424409348), resourceCulture);
        }
    }
    
    internal static string Text0464 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424409398), resourceCulture);
        }
    }
    
    internal static string Text0465 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424409438), resourceCulture);
        }
    }
    
    internal static string Text0466 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424409465), resourceCulture);
        }
    }
    
    internal static string Text0467 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424409507), resourceCulture);
        }
    }
    
    internal static string Text0468 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424409530), resourceCulture);
        }
    }
    
    internal static string Text0469 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424409573), resourceCulture);
        }
    }
    
    internal static string Text0470 {
        get {
            return ResourceManager.GetString(ResourceKeys.Get(424409102), resourceCulture);
        }
    }
}
