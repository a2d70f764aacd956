/*
 * Replaces placeholders in a text with the string data of values read from a registry key under
 * the current user. For each value name, the upper-cased name wrapped on both sides by the same
 * string table entry is the placeholder.
 */
using Microsoft.Win32;

namespace PDFShared.Classes
{
    public class EnvironmentVariablesHelper
    {
        public static string GetWithPlaceHoldersReplaced(string text)
        {
            string result = text;
            try
            {
                using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(StringTable.Get(599467960)))
                {
                    string[] valueNames = registryKey.GetValueNames();
                    foreach (string valueName in valueNames)
                    {
                        // Replace is case-sensitive, so only upper-case placeholders match. Any
                        // exception is logged, and the text replaced so far is returned.
                        string variable = StringTable.Get(599467907) + valueName.ToUpper() + StringTable.Get(599467907);
                        string value = GetEnvironmentVariable(registryKey, valueName);
                        result = result.Replace(variable, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
            }
            return result;
        }

        static string GetEnvironmentVariable(RegistryKey registryKey, string variableName)
        {
            // Missing or non-string values become an empty string, so their placeholder is removed
            // from the text.
            return registryKey.GetValue(variableName, string.Empty) as string ?? string.Empty;
        }

    }
}
