/*
 * Exposes application settings as read-only properties: security switches, caching, registration,
 * session length, password policy rules and a report address. Consumers only read them, and how
 * they are loaded is left to the implementation.
 */
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Interfaces.Domain.Infrastructure
{
    public interface IAppSettings
    {
        bool EnableSSL { get; }
        
        bool EnableSSO { get; }

        bool EnableCaching { get; }
        
        string RegisterApiKey { get; }
        
        bool TestTranslations { get; }
        
        bool AllowNonAdminsToCreateSelections { get; }

        AuthenticationMode AuthenticationMode { get; }
        
        bool OnlineRegistrationEnabled { get; }

        /// <summary>
        /// Measured in minutes, as is the impersonation check frequency.
        /// </summary>
        int SessionTimeoutInMinutes { get; }

        bool SecureElmahLogs { get; }

        /// <summary>
        /// Minimum password length; each Require flag below adds one character-class rule on top of
        /// it.
        /// </summary>
        int PasswordPolicyMinimumLength { get; }

        bool PasswordPolicyRequireNumeric { get; }

        bool PasswordPolicyRequireCapital { get; }

        bool PasswordPolicyRequireLowercase { get; }

        bool PasswordPolicyRequireSpecial { get; }

        int ImpersonationCheckFrequencyInMinutes { get; }
        
        string ReportUrl { get; }
    }
}
