/*
 * Async contract for a report token: test if one is active or if a given string is valid, save or
 * revoke it, and read its generated date and status.
 */
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IReportTokenManager
{
    Task<bool> IsTokenActiveAsync();

    Task<bool> IsTokenValidAsync(string token);

    /// <summary>
    /// Saving takes principalities, as RevokeAsync does, while the reads do not.
    /// </summary>
    Task SaveTokenAsync(string token, UserPrincipalities userPrincipalities);

    /// <summary>
    /// The result is nullable, so a missing date must be handled.
    /// </summary>
    Task<DateTime?> GetGeneratedDateAsync();

    Task RevokeAsync(UserPrincipalities userPrincipalities);

    Task<ReportTokenStatus> GetTokenStatusAsync();
}
