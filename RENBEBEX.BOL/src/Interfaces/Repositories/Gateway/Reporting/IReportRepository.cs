using RENBEBEX.BOL.Domain.Reporting;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Reporting
{
    /// <summary>
    /// Defines the capabilities of a repository for working with reports
    /// </summary>
    public interface IReportRepository
    {
        /// <summary>
        /// Returns null when no report configuration exists.
        /// </summary>
        Task<ReportConfiguration?> ReportFilePathAsync();
        Task SaveAsync(ReportConfiguration reportConfiguration);
    }
}
