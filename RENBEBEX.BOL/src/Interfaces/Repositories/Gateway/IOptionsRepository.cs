/*
 * Reads and saves a stored report token hash, and reads when it was generated, which may be null.
 */
using System;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    public interface IOptionsRepository
    {
        Task<string> ReportTokenHashAsync();

        Task SaveReportTokenHashAsync(string token);

        Task<DateTime?> ReportTokenGeneratedOnAsync();
    }
}
