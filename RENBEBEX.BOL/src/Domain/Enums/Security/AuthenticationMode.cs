namespace RENBEBEX.BOL.Domain.Enums.Security;

/// <summary>
/// SqlAuthentication is zero and so the default mode.
/// </summary>
public enum AuthenticationMode
{
    SqlAuthentication = 0,
    WindowsAuthentication = 1,
    Saml2Authentication = 2,
    // The name the web app (005) reads Windows sign-in under.
    Windows = WindowsAuthentication,
    // The single-login modes the web middleware checks; numbered after the ones above.
    MacPenMode = 3,
    SsoMode = 4
}
