/*
 * Serves report data for dashboard widgets and keeps track of which selections feed a report.
 * GetReportsForWidget walks the widget's items and checks selection permission for each one. It
 * fills in dataset names, loads report file listings once per database/dataset pair through a
 * shared dictionary, and flags items whose latest file is absent. Associate and Unassociate read a
 * report's current selection keys, change that list, and write the whole list back through
 * IncludeAsync.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.ClientData.Reports;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Services.Reporting;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System.Globalization;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// The class has no route prefix, so each action declares its full route.
    /// </summary>
    [ApiController]
    public class ReportApiController : ControllerBase
    {
        private readonly IReportRepository _reportRepository;
        private readonly IReportManager _reportManager;
        private readonly IReportFileService _reportFileService;
        private readonly ISelectionOutputFilterRepository _selectionOutputFilterRepository;
        private readonly IObjectAccessRepository _objectAccessRepository;
        private readonly ISelectionRepository _selectionRepository;
        private readonly BOL.Interfaces.Managers.Security.IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IMapper _mapper;

        public ReportApiController(IReportRepository reportRepository, IReportManager reportManager, IReportFileService reportFileService,
                                   ISelectionOutputFilterRepository selectionOutputFilterRepository, IObjectAccessRepository objectAccessRepository,
                                   ISelectionRepository selectionRepository, BOL.Interfaces.Managers.Security.IUserPrincipalityFactory userPrincipalityFactory,
                                   IMapper mapper)
        {
            _reportRepository = reportRepository;
            _reportManager = reportManager;
            _reportFileService = reportFileService;
            _selectionOutputFilterRepository = selectionOutputFilterRepository;
            _objectAccessRepository = objectAccessRepository;
            _selectionRepository = selectionRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _mapper = mapper;
        }

        [HttpGet]
        [Route("api/reports/widgets/{widgetId}")]
        [FeatureAuthorize(new FeatureCode[] { FeatureCode.Configuration })]
        [UnchangedCase]
        public async Task<IActionResult> GetReportsForWidget(int widgetId)
        {
            // Principalities are fetched once and reused for every item's permission check in the
            // loop below.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var widgetItems = _reportRepository.GetReportWidgetItems(widgetId);
            var reportListing = new Dictionary<string, List<BOL.Domain.Reporting.ReportFile>>();
            foreach (ReportWidgetItem report in widgetItems)
            {
                // Permission is checked against the Selection object type, using the item's
                // DatasetId as the object id.
                var allowedAccess = await _objectAccessRepository.CheckPermissionAsync(userPrincipalities,
                    BOL.ObjectType.Selection,
                    report.DatasetId).ConfigureAwait(false);
                if (allowedAccess)
                {
                    // The selection is loaded only when access is allowed. A denied item keeps
                    // whatever DatasetName it already had.
                    var selection = await _selectionRepository.GetAsync(report.DatasetId).ConfigureAwait(false);
                    report.DatasetName = selection.Name;
                }
                else
                {
                    // A denied item stays in the result and is only flagged, so its report
                    // availability below is still worked out.
                    report.AllowedAccess = false;
                }

                // The key joins database and dataset ids, for example database 3 and dataset 17
                // give "3_17". The invariant culture keeps the digits stable under any server
                // locale.
                var dictionaryKey = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", report.DatabaseId, report.DatasetId);
                // After this await, reportListing is guaranteed to hold dictionaryKey, which the
                // indexer below depends on.
                await CheckAndLoadReports(reportListing, report, dictionaryKey).ConfigureAwait(false);
                var parsedFilename = _reportFileService.ParseReportFileName(report.LatestFile);
                // When the latest file name does not parse, ReportUnavailable is left as the
                // repository returned it.
                if (parsedFilename != null)
                {
                    // The item is unavailable when no listed file has the parsed name. For
                    // example, a listing of "A" and "B" with a latest file parsed as "C" gives
                    // true.
                    report.ReportUnavailable = !reportListing[dictionaryKey].Any(x => x.Name == parsedFilename.Name);
                }
            }

            // The items were changed in place inside the loop, so the same list goes back with its
            // flags and names set.
            return Ok(widgetItems);
        }

        [HttpGet]
        [Route("api/{databaseId:int}/reports/selections")]
        public async Task<IActionResult> GetAllForSelectionsAsync(int databaseId)
        {
            // The configuration is fetched first because the selection-report query takes it as an
            // argument.
            var config = await _reportManager.GetConfigurationAsync(databaseId).ConfigureAwait(false);
            var selectionReports = await _reportManager.GetSelectionReportsAsync(databaseId, config).ConfigureAwait(false);
            // The reports are projected to key/value string pairs for the response.
            var mappedSelectionReports = _mapper.Map<IEnumerable<KeyValuePair<string, string>>>(selectionReports);
            return Ok(mappedSelectionReports);
        }

        [HttpGet]
        [Route("api/{databaseId:int}/reports/{reportName}/selections")]
        [UnchangedCase]
        public async Task<IActionResult> GetSelections(string reportName)
        {
            var selections = await _selectionRepository.GetForReportAsync(reportName).ConfigureAwait(false);
            return Ok(selections);
        }

        [HttpGet]
        [Route("api/{databaseId:int}/reports")]
        [UnchangedCase]
        public async Task<IActionResult> GetReports(int databaseId)
        {
            var reports = await _reportManager.GetAllReportsAsync(databaseId).ConfigureAwait(false);
            return Ok(reports);
        }

        [HttpGet]
        [Route("api/{databaseId:int}/reports/{reportName}/selections/unassigned")]
        [UnchangedCase]
        public async Task<IActionResult> GetUnassignedSelections(string reportName)
        {
            var selections = await _selectionRepository.GetUnassignedForReportAsync(reportName).ConfigureAwait(false);
            return Ok(selections);
        }

        [HttpPut]
        [Route("api/{databaseId:int}/reports/{reportName}/selections")]
        [RoleAuthorize(Role.Admin)]
        [UnchangedCase]
        public async Task<IActionResult> Associate(string reportName, [FromBody] int selectionId)
        {
            // The current selection keys are read so the complete set can be rewritten with the
            // new id added.
            var selections = (await _selectionRepository.GetForReportAsync(reportName).ConfigureAwait(false))
                .Select(x => x.Key)
                .ToList();
            selections.Add(selectionId);
            // IncludeAsync receives the full list, not just the added id.
            await _selectionOutputFilterRepository.IncludeAsync(reportName, selections).ConfigureAwait(false);
            return Ok(true);
        }

        [HttpDelete]
        [Route("api/{databaseId:int}/reports/{reportName}/selections/{selectionId:int}")]
        [RoleAuthorize(Role.Admin)]
        [UnchangedCase]
        public async Task<IActionResult> Unassociate(string reportName, int selectionId)
        {
            var selections = (await _selectionRepository.GetForReportAsync(reportName).ConfigureAwait(false))
                .Select(x => x.Key)
                .ToList();
            // List.Remove drops only the first matching entry. If the id is not present, the
            // unchanged list is written back.
            selections.Remove(selectionId);
            await _selectionOutputFilterRepository.IncludeAsync(reportName, selections).ConfigureAwait(false);
            return Ok(true);
        }

        /// <summary>
        /// Memoizes report listings per database/dataset key for one widget request. The first call
        /// for a key queries the configuration and the reports; later calls with that key do
        /// nothing.
        /// </summary>
        private async Task CheckAndLoadReports(Dictionary<string, List<BOL.Domain.Reporting.ReportFile>> reportListing, ReportWidgetItem report, string dictionaryKey)
        {
            if (!reportListing.ContainsKey(dictionaryKey))
            {
                var config = await _reportManager.GetConfigurationAsync(report.DatabaseId).ConfigureAwait(false);
                var reports = await _reportManager.GetReportsForSelectionAsync(report.DatabaseId, config, report.DatasetId).ConfigureAwait(false);

                // ToList materializes the reports so later lookups reuse them instead of
                // enumerating the query again.
                reportListing.Add(dictionaryKey, reports.ToList());
            }
        }
    }
}
