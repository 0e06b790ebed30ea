using RENBEBEX.BOL.Domain.Reporting;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Reporting
{
    /// <summary>
    /// Defines the capabilities of a repository for working with report settings
    /// </summary>
    public interface IReportSettingRepository
    {
        /// <summary>
        /// Returns the id of the new setting, for use with the parameter repository.
        /// </summary>
        Task<int> AddAsync(ReportSetting reportSetting);
    }
}
