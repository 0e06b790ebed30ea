/*
 * Declares report tokens: deleting the active token by user name, reading the active token, and
 * saving a hash with a user name.
 */
using RENBEBEX.BOL.Domain.Reporting;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Reporting
{
    public interface IReportTokenRepository
    {
        Task DeleteActiveAsync(string userName);
        Task<ReportToken?> GetActiveAsync();
        Task SaveAsync(string tokenHash, string userName);
    }
}
