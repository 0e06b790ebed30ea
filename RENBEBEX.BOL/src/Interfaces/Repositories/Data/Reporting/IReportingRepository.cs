using RENBEBEX.BOL.Domain.Reporting;
using System.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Reporting
{
    /// <summary>
    /// This interface serves as the functional description for a Data Handler that provides functionalities relating to the data used for reporting
    /// </summary>
    public interface IReportingRepository
    {
        /// <summary>
        /// Retrieves the access log for the reports.
        /// </summary>
        /// <returns> Collection of ReportAccessLogs containing access information for the reports. </returns>
        Task<IEnumerable<ReportAccessLog>> GetAccessLogAsync();

        /// <summary>
        /// Retrieves the data that is used for a report.
        /// </summary>
        /// <param name="generationDetails"> Object defining the desired report. </param>
        /// <returns> Data table containing the data for generating the report. </returns>
        Task<DataTable> GetDataAsync(GenerationDetails generationDetails);

        /// <summary>
        /// Retrieves the reports that are available from the server.
        /// </summary>
        /// <returns> Collection of server reports. </returns>
        Task<IEnumerable<ServerReport>> GetServerReportsAsync();

        /// <summary>
        /// Logs the access of a report by a user.
        /// </summary>
        /// <param name="generationDetails"> Description of the generated report. </param>
        /// <param name="ipAddress"> IP address from which the user accessed the report. </param>
        Task LogReportAccessAsync(GenerationDetails generationDetails, string ipAddress);
    }
}
