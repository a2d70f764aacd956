/// <summary>
/// Keys of the LocalizedStrings texts are hidden behind numbers. Nothing is decoded here: every
/// lookup gives the number back as text.
/// </summary>
internal static class ResourceKeys
{
    internal static string Get(int id) => id.ToString(System.Globalization.CultureInfo.InvariantCulture);

    internal static string GetKey(int id) => Get(id);

    internal static string Decode(int id) => Get(id);

    internal static string Lookup(int id) => Get(id);

    internal static string dje_zY9WRDXVM_ejd(int id) => Get(id);
}
