/*
 * Provides server report lists for three uses: selections, visit records and email alerts. Each
 * list fetches all server reports, keeps those whose LimitChar code matches that use, and fills in
 * DisplayName by translating ReportName.
 */
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Reporting;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Reporting
{
    public class ServerReportManager : IServerReportManager
    {
        private readonly IReportingRepository _reportingRepository;
        private readonly ITranslationService _translator;

        public ServerReportManager(IReportingRepository reportingRepository,
            ITranslationService translator)
        {
            _reportingRepository = reportingRepository;
            _translator = translator;
        }

        public async Task<IEnumerable<ServerReport>> GetSelectionServerReportsAsync()
        {
            var reports = await _reportingRepository.GetServerReportsAsync().ConfigureAwait(false);
            // Selections accept three codes, 'o', 's' and 'f'. The visit record and email alert
            // lists below each accept one.
            reports = reports.Where(x => x.LimitChar == 'o'.ToString() || x.LimitChar == 's'.ToString() || x.LimitChar == 'f'.ToString());
            TranslateNames(reports);
            return reports;
        }

        public async Task<IEnumerable<ServerReport>> GetVisitRecordServerReportsAsync()
        {
            var reports = await _reportingRepository.GetServerReportsAsync().ConfigureAwait(false);
            reports = reports.Where(x => x.LimitChar == 'v'.ToString());
            TranslateNames(reports);
            return reports;
        }

        public async Task<IEnumerable<ServerReport>> GetEmailAlertServerReportsAsync()
        {
            var reports = await _reportingRepository.GetServerReportsAsync().ConfigureAwait(false);
            reports = reports.Where(x => x.LimitChar == 'e'.ToString());
            TranslateNames(reports);
            return reports;
        }

        /// <summary>
        /// Sets DisplayName on each report in the filtered sequence by enumerating it. The same
        /// deferred sequence is returned, so the caller enumerates it a second time.
        /// </summary>
        private void TranslateNames(IEnumerable<ServerReport> reports)
        {
            foreach (var report in reports)
            {
                report.DisplayName = _translator.CleanAndTranslate(report.ReportName);
            }
        }
    }
}
