/*
 * Stores one name/value parameter against an existing report setting id by running the context's
 * ReportSettingParameterAdd through AsyncHelper.Async; the task carries no result.
 */
using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Reporting;

namespace RENBEBEX.DAL.Gateway.Repositories.Reporting
{
    public class ReportSettingParameterRepository : BaseRepository, IReportSettingParameterRepository
    {
        public ReportSettingParameterRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public Task AddAsync(int reportSettingId, string name, string value)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() => Context.ReportSettingParameterAdd(reportSettingId, name, value));
        }
    }
}
