/*
 * Declares one asynchronous read that takes no arguments and returns report access log entries.
 */
using RENBEBEX.BOL.Domain.Reporting;

namespace RENBEBEX.BOL.Interfaces.Managers.Reporting
{
    public interface IReportingAccessLogManager
    {
        Task<IEnumerable<ReportAccessLog>> GetAsync();
    }
}
