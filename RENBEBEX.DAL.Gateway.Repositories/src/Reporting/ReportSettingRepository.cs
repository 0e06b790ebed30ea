/*
 * Adds a report setting through the context and returns the integer produced by ReportSettingAdd.
 */
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Reporting;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Reporting
{
    public class ReportSettingRepository : BaseRepository, IReportSettingRepository
    {
        public ReportSettingRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<int> AddAsync(ReportSetting reportSetting)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                return Context.ReportSettingAdd(
                    reportSetting.Token,
                    reportSetting.DatabaseId,
                    reportSetting.ReportFile,
                    (int)reportSetting.ExportType,
                    CultureInfo.CurrentCulture.LCID);
            });
        }
    }
}
