/*
 * Holds cookie names as shared string constants, plus one key for a request nonce item, so readers
 * and writers use one spelling.
 */
using System.ServiceModel;

namespace RENBEBEX.PrinoNex.Domain.Infrastructure.SystemConfiguration;

public static class CookieNames
{
    public const string
        Application = "APPLICATION-TOKEN",
        Culture = "CULTURE-TOKEN",
        Session = "SESSION-TOKEN",
        Authentication = "AUTH-TOKEN",
        SamlAuthentication = "AUTH-TOKEN2",
        Settings = "SETTINGS",
        UniqueLogin = "LOGIN-TOKEN",
        AntiForgery = "AF-TOKEN",
        XSRF = "XSRF-TOKEN",
        ExportComplete = "export-complete-token";
}

internal static class HttpContextItems
{
    /// <summary>
    /// Internal, so only code in this assembly can reach this key.
    /// </summary>
    public const string RequestNonce = "REQUEST-NONCE";
}
