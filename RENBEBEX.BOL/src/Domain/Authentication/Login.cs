/*
 * Reports the outcome of a login: user name and id, a message, whether LoggedIn is set, and the
 * WinAuth flag.
 */
namespace RENBEBEX.BOL.Domain.Authentication;

public class Login
{
    public string? UserName { get; set; }

    public string? UserId { get; set; }

    public string? Message { get; set; }

    public bool LoggedIn { get; set; }

    public bool WinAuth { get; set; }
}
