/*
 * Reads application settings from the web configuration as typed values. Boolean flags all go
 * through GetAppSettingAsBoolean, so a missing or unparsable value reads as off. Online
 * registration is the exception: it stays enabled unless explicitly set to DISABLED.
 */
using System.Web.Configuration;
using RENBEBEX.BOL;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Services;


namespace RENBEBEX.PrinoNex.Services
{
    /// <summary>
    /// Handles all configuration lookups in a single place and safely converts the data into its required format
    /// </summary>
    public class SystemConfiguration : ISystemConfiguration
    {
        public bool TestLanguageAvailable => GetAppSettingAsBoolean("EnableTestLanguage");
        public bool AllowNonAdminsToCreateSelections => GetAppSettingAsBoolean("canNonAdminUsersCreateDatasets");
        public string RegisterApiKey => _apiKey;

        public bool IsDebug
        {
            get
            {
                var cfg = (CompilationSection)WebConfigurationManager.GetSection("system.web/compilation");
                return cfg.Debug;
            }
        }

        public AuthenticationMode GetAuthenticationMode()
        {
            // Single sign-on is the default, and only a true AllowWindowsAuthentication setting
            // switches to Windows authentication.
            var result = AuthenticationMode.SingleSignOn;

            if (GetAppSettingAsBoolean("AllowWindowsAuthentication"))
            {
                result = AuthenticationMode.WindowsAuthentication;
            }

            return result;
        }

        public bool IsSSOEnabled => GetAppSettingAsBoolean("EnableSSO");

        public bool GetAppSettingAsBoolean(string sKeyName)
        {
            var settingValue = WebConfigurationManager.AppSettings[sKeyName];
            var result = false;

            if (settingValue != null)
            {
                // bool.TryParse accepts "true" or "false" in any letter case and sets result to
                // false on failure, so "yes" or "1" both read as false.
                bool.TryParse(settingValue, out result);
            }

            return result;
        }

        /// <summary>
        /// Returns null when the key is absent.
        /// </summary>
        public string GetAppSetting(string keyName)
        {
            return WebConfigurationManager.AppSettings[keyName];
        }

        private const string _apiKey =
                        "YOUR_REGISTER_API_KEY";

        public bool OnlineRegistrationEnabled
        {
            get
            {
                var result = true;
                var registrationSetting = GetAppSetting("EHSREGISTRATION");

                if (!string.IsNullOrEmpty(registrationSetting))
                {
                    // Any non-empty value other than DISABLED, in any case, keeps registration on.
                    // For example, "disabled" turns it off while "off" leaves it on.
                    result = registrationSetting.ToUpperInvariant() != "DISABLED";
                }

                return result;
            }
        }
    }
}
