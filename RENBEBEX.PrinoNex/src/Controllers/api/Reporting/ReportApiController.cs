/*
 * Serves the report endpoints for dashboard widgets and databases, including listing reports,
 * listing the selections linked to a report, and assigning selections to a report. The widget
 * endpoint walks each widget item in turn. It checks the caller's principalities against the
 * item's dataset, then either fills in the dataset name or clears AllowedAccess. Next it loads the
 * report files for the item's database and dataset pair into a dictionary that lasts only for the
 * request, so each distinct pair is fetched once. Finally it sets ReportUnavailable when the
 * item's latest file name is missing from that listing. The other actions pass their arguments
 * straight to the report manager or the selection repository.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Reporting;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Reporting
{
    [ApiController]
    public class ReportApiController : ControllerBase
    {
        /// <summary>
        /// Widget item source; the items it returns are changed in place by the widget endpoint
        /// before they are sent back.
        /// </summary>
        private readonly IReportWidgetItemRepository _reportRepository;
        private readonly IReportManager _reportManager;
        private readonly IReportFileService _reportFileService;
        private readonly IObjectAccessRepository _objectAccessRepository;
        private readonly ISelectionRepository _selectionRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IMapper _mapper;

        public ReportApiController(
            IReportWidgetItemRepository reportRepository,
            IReportManager reportManager,
            IReportFileService reportFileService,
            IObjectAccessRepository objectAccessRepository,
            ISelectionRepository selectionRepository,
            IUserPrincipalityFactory userPrincipalityFactory,
            IMapper mapper
        )
        {
            _reportRepository = reportRepository;
            _reportManager = reportManager;
            _reportFileService = reportFileService;
            _objectAccessRepository = objectAccessRepository;
            _selectionRepository = selectionRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _mapper = mapper;
        }

        [HttpGet("api/reports/widgets/{widgetId}")]
        [FeatureAuthorize(FeatureCode.Dashboards)]
        [UnchangedCase]
        public async Task<IActionResult> GetReportsForWidgetAsync(int widgetId)
        {
            // Fetched once and reused for every permission check in the loop below.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var widgetItems = await _reportRepository
                                    .GetForAsync(widgetId)
                                    .ConfigureAwait(false);

            // Keyed by "databaseId_datasetId" and built up while the loop runs, so widget items
            // that share a pair reuse one file listing instead of querying again.
            var reportListing = new Dictionary<string, List<ReportFile>>();

            foreach (var report in widgetItems)
            {
                // The dataset id is checked as an object of type Selection, so dataset ids and
                // selection ids are treated as the same key here.
                var hasPermission = await _objectAccessRepository
                                          .CheckPermissionAsync(
                                              userPrincipalities,
                                              ObjectType.Selection,
                                              report.DatasetId
                                          )
                                          .ConfigureAwait(false);

                if (hasPermission)
                {
                    // The selection is only loaded when access is granted, so a denied item never
                    // gets its DatasetName filled in here.
                    var selection = await _selectionRepository.GetAsync(report.DatasetId).ConfigureAwait(false);
                    report.DatasetName = selection.Name;
                }
                else
                {
                    // Denied items stay in the response and are only flagged, not removed.
                    report.AllowedAccess = false;
                }

                // For example, database 3 with dataset 17 gives the key "3_17"; the invariant
                // culture keeps the text the same whatever the server culture.
                var dictionaryKey = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", report.DatabaseId, report.DatasetId);
                // Runs whether or not access was granted, and must come before the indexer below,
                // which throws KeyNotFoundException if the key was never added.
                await CheckAndLoadReportsAsync(reportListing, report, dictionaryKey).ConfigureAwait(false);

                // Get reports for database and process for unavailable state
                var reportFile = _reportFileService.ParseReportFileName(report.LatestFile);

                // When parsing gives null, ReportUnavailable keeps whatever value the repository
                // gave it.
                if (reportFile != null)
                {
                    // Exact, case-sensitive name match: if the latest file parses to "Sales" and
                    // the listing holds "Sales", the flag is false; otherwise it is true.
                    report.ReportUnavailable = !reportListing[dictionaryKey].Any(x => x.Name == reportFile.Name);
                }
            }

            // Returns the same items that were changed in the loop.
            return Ok(widgetItems);
        }

        [HttpGet("api/{databaseId:int}/reports/selections")]
        public async Task<IActionResult> GetAllForSelectionsAsync(int databaseId)
        {
            // The configuration must be loaded first because the selection report lookup takes it
            // as an argument.
            var reportConfiguration = await _reportManager.GetConfigurationAsync(databaseId)
                                                          .ConfigureAwait(false);

            var reportFiles = await _reportManager.GetSelectionReportsAsync(databaseId, reportConfiguration)
                                                  .ConfigureAwait(false);

            // Turns the report files into key/value pairs for the response.
            var response = _mapper.Map<IEnumerable<KeyValuePair<string, string>>>(reportFiles);
            return Ok(response);
        }

        /// <summary>
        /// The databaseId route segment is only constrained to int and is not bound, so the lookup
        /// depends on reportName alone.
        /// </summary>
        [HttpGet("api/{databaseId:int}/reports/{reportName}/selections")]
        public async Task<IActionResult> GetSelectionsAsync(string reportName)
        {
            var response = await _selectionRepository.GetForReportAsync(reportName).ConfigureAwait(false);
            return Ok(response);
        }

        [HttpGet("api/{databaseId:int}/reports")]
        [UnchangedCase]
        public async Task<IActionResult> GetReportsAsync(int databaseId)
        {
            var response = await _reportManager.GetAllReportsAsync(databaseId).ConfigureAwait(false);
            return Ok(response);
        }

        [HttpGet("api/{databaseId:int}/reports/{reportName}/selections/unassigned")]
        [UnchangedCase]
        public async Task<IActionResult> GetUnassignedSelectionsAsync(string reportName)
        {
            // As with the assigned lookup, only reportName reaches the repository.
            var response = await _selectionRepository.GetUnassignedForReportAsync(reportName).ConfigureAwait(false);
            return Ok(response);
        }

        [HttpPut("api/{databaseId:int}/reports/{reportName}/selections")]
        [RoleAuthorize(Role.Admin)]
        public async Task<IActionResult> UpdateSelectionsForReportAsync(
            int databaseId,
            string reportName,
            [FromBody] IEnumerable<int> selectionIds
        )
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Both the route's databaseId and the caller's principalities go to the manager with
            // the new selection ids; the body responds with true once the task completes.
            await _reportManager.UpdateSelectionsForAsync(databaseId, reportName, selectionIds, userPrincipalities)
                                .ConfigureAwait(false);
            return Ok(true);
        }

        /// <summary>
        /// Loads and caches the file listing for a key only on first sight. Because the loop awaits
        /// each call in turn, the check and the add cannot interleave within one request. The
        /// configuration is fetched again for every new key, even when two datasets share a
        /// database.
        /// </summary>
        private async Task CheckAndLoadReportsAsync(
            Dictionary<string, List<ReportFile>> reportListing,
            ReportWidgetItem report,
            string dictionaryKey
        )
        {
            if (!reportListing.ContainsKey(dictionaryKey))
            {
                var configuration = await _reportManager.GetConfigurationAsync(report.DatabaseId).ConfigureAwait(false);
                var databaseReportFiles =
                    await _reportManager.GetReportsForSelectionAsync(report.DatabaseId, configuration,
                                            report.DatasetId)
                                        .ConfigureAwait(false);
                // ToList stores a concrete list, so the later Any calls read stored results
                // instead of enumerating the source again.
                reportListing.Add(dictionaryKey, databaseReportFiles.ToList());
            }
        }
    }
}
