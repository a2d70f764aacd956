/*
 * Caches one EWS ExchangeService for each send purpose (Notification and Transmission) and
 * rebuilds it only when the settings change. Change is detected by comparing an indented JSON
 * serialization of the settings with the copy stored after the last successful build. A build
 * creates the service, sets its timeout and credentials, and runs Autodiscover with a redirect
 * check that accepts only https URLs. If a build fails, the error is logged and the cached entry
 * becomes null, and GetExchangeService returns that null to the caller.
 */
using System;
using System.Collections.Generic;
using Microsoft.Exchange.WebServices.Data;
using Newtonsoft.Json;

namespace PDFShared.Classes
{
    public static class ExchangeProvider
    {
        private static Dictionary<_Options.SendSettings.Purposes, ExchangeService> _ExchangeServices = null;
        private static Dictionary<_Options.SendSettings.Purposes, string> _SerializedSettingsCopies = null;

        /// <summary>
        /// Seeds both purposes with null so the indexer lookups in GetExchangeService find a key
        /// for these purposes instead of throwing KeyNotFoundException.
        /// </summary>
        static ExchangeProvider()
        {
            _ExchangeServices = new Dictionary<_Options.SendSettings.Purposes, ExchangeService>();
            _SerializedSettingsCopies = new Dictionary<_Options.SendSettings.Purposes, string>();

            _ExchangeServices.Add(_Options.SendSettings.Purposes.Notification, null);
            _ExchangeServices.Add(_Options.SendSettings.Purposes.Transmission, null);

            _SerializedSettingsCopies.Add(_Options.SendSettings.Purposes.Notification, null);
            _SerializedSettingsCopies.Add(_Options.SendSettings.Purposes.Transmission, null);
        }

        public static ExchangeService GetExchangeService(_Options.SendSettings.Purposes purpose, _Options.SendSettings.ExchangeSettings settings)
        {
            try
            {
                var serializedSettingsNew = JsonConvert.SerializeObject(settings, Formatting.Indented);
                var serializedSettingsOld = _SerializedSettingsCopies[purpose];

                // On the first call the stored copy is still null, so the settings always differ
                // and a build runs.
                if (serializedSettingsNew != serializedSettingsOld)
                {
                    updateExchangeService(purpose, settings);
                }
                else
                {
                    // If an earlier build failed, the cached entry is null and reading Credentials
                    // throws, so the catch below retries the build even though the settings have
                    // not changed.
                    var credentials = _ExchangeServices[purpose].Credentials;
                }
            }
            catch
            {
                updateExchangeService(purpose, settings);
            }

            return _ExchangeServices[purpose];
        }

        private static void updateExchangeService(_Options.SendSettings.Purposes purpose, _Options.SendSettings.ExchangeSettings settings)
        {
            try
            {
                _ExchangeServices[purpose] = new ExchangeService();
                // The setting is in seconds and the service expects milliseconds, so 30 becomes
                // 30000.
                _ExchangeServices[purpose].Timeout = settings.TimeoutInSeconds * 1000;

                setCredentials(purpose, settings);

                _ExchangeServices[purpose].AutodiscoverUrl(settings.EmailAddress, new AutodiscoverRedirectionUrlValidationCallback(validateRedirectionUrl));
                
                // The copy is stored only after Autodiscover succeeds. A failed build therefore
                // keeps the old copy or a null entry, and the next call tries the build again.
                _SerializedSettingsCopies[purpose] = JsonConvert.SerializeObject(settings, Formatting.Indented);
            }
            catch (Exception exc)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(exc, String.Empty));
                _ExchangeServices[purpose] = null;
            }
        }

        private static void setCredentials(_Options.SendSettings.Purposes purpose, _Options.SendSettings.ExchangeSettings settings)
        {
            // Default credentials take precedence, so any configured user name and password are
            // ignored when UseDefaultCredentials is set.
            if (settings.UseDefaultCredentials)
            {
                _ExchangeServices[purpose].UseDefaultCredentials = true;
            }
            else if (!string.IsNullOrWhiteSpace(settings.Domain))
            {
                _ExchangeServices[purpose].Credentials = new WebCredentials(settings.UserName, settings.GetPasswordDecrypted(), settings.Domain);
            }
            else
            {
                _ExchangeServices[purpose].Credentials = new WebCredentials(settings.UserName, settings.GetPasswordDecrypted());
            }
        }

        private static bool validateRedirectionUrl(string redirectionUrl)
        {
            // Lowercasing makes the scheme check case-insensitive, and a null URL becomes empty
            // and is rejected.
            return (redirectionUrl ?? string.Empty).ToLower().StartsWith("https://");
        }
    }
}
