/*
 * Read-only application settings that the business layer consumes. They cover the SSL, single
 * sign-on and feature cache switches, registration and selection creation rules, and the
 * authentication mode. They also cover session and impersonation timing in minutes, the password
 * policy length and character rules, log protection and the report address. Every member is
 * get-only, so consumers cannot change a setting through this interface.
 */
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration
{
    public interface IAppSettings
    {
        bool EnableSSL { get; }

        bool EnableSSO { get; }

        bool EnableFeatureCache { get; }

        string RegisterApiKey { get; }

        bool TestLanguageAvailable { get; }

        bool AllowNonAdminsToCreateSelections { get; }

        AuthenticationMode AuthenticationMode { get; }

        bool OnlineRegistrationEnabled { get; }

        int SessionTimeoutInMinutes { get; }

        bool SecureElmahLogs { get; }

        int PasswordPolicyMinimumLength { get; }

        bool PasswordPolicyRequireNumeric { get; }

        bool PasswordPolicyRequireCapital { get; }

        bool PasswordPolicyRequireLowercase { get; }

        bool PasswordPolicyRequireSpecial { get; }

        int ImpersonationCheckFrequencyInMinutes { get; }

        string ReportUrl { get; }
    }
}
