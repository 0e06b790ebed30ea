namespace RENBEBEX.PrinoNex.Domain.Infrastructure.SystemConfiguration
{
    /// <summary>
    /// Carries only the activation endpoint address, settable after construction, for consumers of
    /// IServiceConfiguration.
    /// </summary>
    public class ServiceConfiguration : RENBEBEX.BOL.Interfaces.Domain.Infrastructure.IServiceConfiguration
    {
        public ServiceConfiguration()
        {
        }
        public string ActivationEndPoint { get; set; }
    }
}
namespace RENBEBEX.PrinoNex.Domain.Infrastructure.SystemConfiguration
{
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
/// <summary>
/// Site-wide settings held in memory so callers read them as properties instead of querying
/// parameters per request.
/// </summary>
public class AppSettings : IAppSettings
{
        // Notes: These settings are to be used for multi company versions (i.e. the hosted service)
        // Seperating these out from the parameters seperates the hosted business logic from the stand alone service & saves a lot of annoying database calls.

        #region Hosted/Public Service public properties

        public bool TestTranslations { get; set; }


        /// <summary>
        /// Default to false. Allow regular users (non Admin) to create Datasets (aka Selections) regardless of checking the permissions to create one. 
        /// </summary>
        /// <remarks>Default: <c>false</c></remarks>
        public bool AllowNonAdminsToCreateSelections { get; set; }

        /// <summary>
        /// Read-only and backed by a constant, so configuration binding can never change it.
        /// </summary>
        public string RegisterApiKey
        {
            get {
                return _apiKey;
            }
        }
        private const string _apiKey = "YOUR_REGISTER_API_KEY";


        /// <summary>
        /// [appSettings] key="AllowWindowsAuthentication" value="True".
        /// 
        /// Disablling this setting bucks the orthodoxy. In some circumstances, user's have no choice
        /// but to maintain this windows authentication in an ever increasing complex environment. 
        /// 
        /// E.g. Blend app auth needs ord auth provider.
        /// Digitigal Sign auth needs ord auth provider.
        /// Blend through digital sign needs auth provider.
        /// </summary>
        /// <value><c>true</c> if allow windows authentication; otherwise, <c>false</c>.</value>
        public bool AllowWindowsAuthentication { get; set; }

        /// <inheritdoc />
        public AuthenticationMode AuthenticationMode
        {
            // Precedence is fixed: SSO wins over Windows, and Windows wins over membership; with
            // both flags false the site uses membership sign-in.
            get
            {
                // Turning on SSO overrides AllowWindowsAuthentication even when that is also true.
                if (EnableSSO)
                {
                    return AuthenticationMode.Saml2Authentication;
                }
                if (AllowWindowsAuthentication)
                {
                    return AuthenticationMode.WindowsAuthentication;
                }
                return AuthenticationMode.SqlAuthentication;
            }

        }

        public bool EnableSSO { get; set; }

        /// <summary>
        /// Configures whether a user is allowed to access the registration page.
        /// When null or empty, registration is enabled.
        /// "disabled" (in any casing) will always disable the registration page.
        /// </summary>
        public string EHSREGISTRATION { get; set; }

        /// <summary>
        /// 
        /// If RENBEBEXRegistration option is absent from settings, default value is true
        /// if registration is empty string, default value is true
        /// if registration option exists and is "disabled", default value is false
        /// 
        /// </summary>
        public bool OnlineRegistrationEnabled
        {
            // Any value other than "disabled" leaves registration on, so a misspelt value such as
            // "disable" keeps the page open.
            get
            {
                var value = true;

                // Null and empty both skip the check and leave registration enabled.
                if (!string.IsNullOrEmpty(EHSREGISTRATION))
                {
                    // Upper-casing with the invariant culture makes "Disabled", "DISABLED" and
                    // "disabled" all match without depending on the server culture.
                    value = !EHSREGISTRATION.ToUpperInvariant().Equals("DISABLED");
                }
                return value;
            }
        }


        /// <summary>
        /// The confirmed minimum length of a password required by the RENBEBEX password policy is 8 characters including one capital and one number, the Microsoft Members API code defaults to 7
        /// </summary>
        public int PasswordPolicyMinimumLength { get; set; }
        /// <summary>
        /// The Microsoft Members API defaults this to '1'. 1 indicates that the password must contain at least one numeral character.
        /// </summary>
        public bool PasswordPolicyRequireNumeric { get; set; }
        /// <summary>
        /// The Microsoft Members API defaults this to '1'. 1 indicates that the password must contain at least one upper character.
        /// </summary>
        public bool PasswordPolicyRequireCapital { get; set; }
        /// <summary>
        /// The Microsoft Members API defaults this to '0'. 0 indicates that the password must contain at least a special character.
        /// </summary>
        public bool PasswordPolicyRequireSpecial { get; set; }
        /// <summary>
        /// The Microsoft Members API defaults this to '0'. 0 indicates that the password must contain at least a lower case..
        /// </summary>
        public bool PasswordPolicyRequireLowercase { get; set; }

        #endregion

        #region Hosted public service - Server public properties

        /// <summary>
        /// Controls if client-server communications are via https. 
        /// </summary>
        /// <remarks>Default: <c>true</c></remarks>
        public bool EnableSSL { get; set; } = true;
        /// <summary>
        /// When checking timeout for extending session with each request this controls the frequency of the update.
        /// </summary>
        /// <remarks>Default: <c>20 minutes</c></remarks>
        public int SessionTimeoutInMinutes { get; set; } = 20;

        /// <summary>
        /// FOR NOW THIS IS NOT USED!
        /// When impersonating this controls how frequently impersonation is checked to ensure it is still valid - i.e. the user has not logged in.
        /// This is to prevent 2 individuals from using the same login from 2 locations.
        /// </summary>
        /// <remarks>Default: <c>10 minutes</c></remarks>
        public int ImpersonationCheckFrequencyInMinutes { get; set; } = 10;
        /// <summary>
        /// <para>Determines whether a user can access the Elmah Logs without login if true</para>
        /// <para>If this setting exists on the 'web.config' file, its value overrides this default value.</para>
        /// </summary>
        public bool SecureElmahLogs { get; set; } = true;

        /// <summary>
        /// Master switch to turn off cachine
        /// </summary>
        public bool EnableCaching { get; set; } = true;
        #endregion

        #region internal properties
        /// <summary>
        /// <para>URL address of the ASP.NET CORE Report Portal.</para>
        /// <para>Note that is is required to always end in a forward slash (i.e. http://prinonex.example/reports/.</para>
        /// </summary>
        public string ReportUrl { get; set; } = string.Empty;


        #endregion
}
}
