internal sealed partial class LocalizedStrings {

    /// <summary>
    /// Each accessor here follows one pattern. It turns a fixed integer into a resource name
    /// through ResourceKeys.GetKey, then asks the manager from GetResourceManager for the string
    /// under that name in resourceCulture. Nothing is cached in this class, so every call repeats
    /// both steps.
    /// </summary>
    internal static string LocalizedString01() {
        // resourceCulture is read on every call, not captured once. Changing it between calls
        // changes which localized text the next call returns, so the same method can give
        // different strings before and after the change.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424398975), resourceCulture);
    }

    internal static string LocalizedString02() {
        // The arguments don't move in a steady step with the method numbers. This one passes
        // 424399004 and the previous one passes 424398975, a gap of 29, so a method's position
        // says nothing about its integer.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399004), resourceCulture);
    }

    internal static string LocalizedString03() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399045), resourceCulture);
    }

    internal static string LocalizedString04() {
        // If no resource matches the name that GetKey returns, ResourceManager.GetString gives
        // null instead of throwing. Callers that format or display the result have to handle null.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399076), resourceCulture);
    }

    internal static string LocalizedString05() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399098), resourceCulture);
    }

    internal static string LocalizedString06() {
        // The integer jumps here from 424399098 to 424399641. A new accessor needs the integer
        // that GetKey expects for its resource, not simply the next value in the list.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399641), resourceCulture);
    }

    internal static string LocalizedString07() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399666), resourceCulture);
    }

    internal static string LocalizedString08() {
        // When resourceCulture has no entry for the name, the resource manager falls back through
        // parent cultures to the neutral resources before it reports the string as absent.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399680), resourceCulture);
    }

    internal static string LocalizedString09() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399699), resourceCulture);
    }

    internal static string LocalizedString10() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399727), resourceCulture);
    }

    internal static string LocalizedString11() {
        // GetString throws MissingManifestResourceException when it finds no usable resource set
        // for the culture or its neutral fallback. It throws InvalidOperationException if the
        // value found is not a string. This method catches neither.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399741), resourceCulture);
    }

    internal static string LocalizedString12() {
        // Every accessor is static and holds no state of its own. Calls from several threads share
        // only resourceCulture and whatever GetResourceManager returns.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399763), resourceCulture);
    }

    internal static string LocalizedString13() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399798), resourceCulture);
    }

    internal static string LocalizedString14() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399815), resourceCulture);
    }

    internal static string LocalizedString15() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399827), resourceCulture);
    }

    internal static string LocalizedString16() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399861), resourceCulture);
    }

    internal static string LocalizedString17() {
        // The arguments drop back here: 424399367 follows 424399861. The integers are not sorted
        // by method number, so renaming or reordering methods must keep each method's own argument
        // with it.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399367), resourceCulture);
    }

    internal static string LocalizedString18() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399376), resourceCulture);
    }

    internal static string LocalizedString19() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399392), resourceCulture);
    }

    internal static string LocalizedString20() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399414), resourceCulture);
    }

    internal static string LocalizedString21() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399428), resourceCulture);
    }

    internal static string LocalizedString22() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399435), resourceCulture);
    }

    internal static string LocalizedString23() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399454), resourceCulture);
    }

    internal static string LocalizedString24() {
        // The result is whatever the resources hold for that name. It is not trimmed, formatted or
        // checked, so empty text in the resources comes back as an empty string.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399478), resourceCulture);
    }

    internal static string LocalizedString25() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399517), resourceCulture);
    }

    internal static string LocalizedString26() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399523), resourceCulture);
    }

    internal static string LocalizedString27() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399538), resourceCulture);
    }

    internal static string LocalizedString28() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399558), resourceCulture);
    }

    internal static string LocalizedString29() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399576), resourceCulture);
    }

    internal static string LocalizedString30() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399610), resourceCulture);
    }

    internal static string LocalizedString31() {
        // The arguments move into the 424400xxx range here, a step of 535 from the previous
        // 424399610.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400145), resourceCulture);
    }

    internal static string LocalizedString32() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400162), resourceCulture);
    }

    internal static string LocalizedString33() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400195), resourceCulture);
    }

    internal static string LocalizedString34() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400225), resourceCulture);
    }

    internal static string LocalizedString35() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400253), resourceCulture);
    }

    internal static string LocalizedString36() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400272), resourceCulture);
    }

    internal static string LocalizedString37() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400302), resourceCulture);
    }

    internal static string LocalizedString38() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400321), resourceCulture);
    }

    internal static string LocalizedString39() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400350), resourceCulture);
    }

    internal static string LocalizedString40() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400375), resourceCulture);
    }

    internal static string LocalizedString41() {
        // After the run of 424400xxx values, the arguments return to the 424399xxx range. Order
        // among the methods carries no meaning for the lookup.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399880), resourceCulture);
    }

    internal static string LocalizedString42() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399916), resourceCulture);
    }

    internal static string LocalizedString43() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399940), resourceCulture);
    }

    internal static string LocalizedString44() {
        // Gaps between neighbouring arguments vary. This one is 20 above the previous one, and the
        // next one is 44 higher still, so the spacing gives no rule for choosing new values.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424399960), resourceCulture);
    }

    internal static string LocalizedString45() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400004), resourceCulture);
    }

    internal static string LocalizedString46() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400026), resourceCulture);
    }

    internal static string LocalizedString47() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400054), resourceCulture);
    }

    internal static string LocalizedString48() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400066), resourceCulture);
    }

    internal static string LocalizedString49() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400094), resourceCulture);
    }

    internal static string LocalizedString50() {
        // No integer appears twice across the 74 accessors. Copying an existing method for a new
        // string without changing its argument would repeat the copied method's lookup and its
        // text.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400105), resourceCulture);
    }

    internal static string LocalizedString51() {
        // A second block starts here at 424400640. Its values then climb to 424400891 before the
        // next method goes back down to 424400412.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400640), resourceCulture);
    }

    internal static string LocalizedString52() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400658), resourceCulture);
    }

    internal static string LocalizedString53() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400683), resourceCulture);
    }

    internal static string LocalizedString54() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400706), resourceCulture);
    }

    internal static string LocalizedString55() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400748), resourceCulture);
    }

    internal static string LocalizedString56() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400773), resourceCulture);
    }

    internal static string LocalizedString57() {
        // The method name carries no hint of which text comes back. Finding the string means
        // following this integer through GetKey to a resource name and reading that entry in the
        // resources.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400799), resourceCulture);
    }

    internal static string LocalizedString58() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400811), resourceCulture);
    }

    internal static string LocalizedString59() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400836), resourceCulture);
    }

    internal static string LocalizedString60() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400849), resourceCulture);
    }

    internal static string LocalizedString61() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400875), resourceCulture);
    }

    internal static string LocalizedString62() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400891), resourceCulture);
    }

    internal static string LocalizedString63() {
        // This value is lower than the one just before it (424400412 after 424400891). Searching
        // for an argument by assuming sorted order would miss it.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400412), resourceCulture);
    }

    internal static string LocalizedString64() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400436), resourceCulture);
    }

    internal static string LocalizedString65() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400460), resourceCulture);
    }

    internal static string LocalizedString66() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400480), resourceCulture);
    }

    internal static string LocalizedString67() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400506), resourceCulture);
    }

    internal static string LocalizedString68() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400528), resourceCulture);
    }

    internal static string LocalizedString69() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400553), resourceCulture);
    }

    internal static string LocalizedString70() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400583), resourceCulture);
    }

    internal static string LocalizedString71() {
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400604), resourceCulture);
    }

    internal static string LocalizedString72() {
        // Like every accessor here, this one takes no parameters. Any placeholders inside the
        // stored text stay as they are until a caller fills them in.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424400618), resourceCulture);
    }

    internal static string LocalizedString73() {
        // The last two accessors use integers well above all the others, 424405249 here, about
        // 4,600 past the highest earlier value. They still pass through the same GetKey and
        // GetString path.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424405249), resourceCulture);
    }

    internal static string LocalizedString74() {
        // The final accessor passes 424405278, 29 above the one before it. It behaves like all the
        // others and returns null when its resource is absent.
        return GetResourceManager().GetString(ResourceKeys.GetKey(424405278), resourceCulture);
    }
}
