/*
 * Lists the reports available for a selection and creates export links for them. Both actions work
 * through the report manager, and listing needs the database's report configuration loaded first.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Reports;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections;

[ObjectAuthorize(ObjectType.Selection)]
[Route("api/{databaseId:int}/selections/{selectionId:int}/reports")]
[ApiController]
[UnchangedCase]
public class SelectionReportApiController : ControllerBase
{
    private readonly IReportManager _reportManager;

    public SelectionReportApiController(IReportManager reportManager)
    {
        _reportManager = reportManager;
    }

    [HttpGet]
    [Route("")]

    public async Task<IActionResult> GetReportsAsync(int selectionId, int databaseId)
    {
        // The configuration is fetched per database and passed into the selection listing, so
        // these two calls must run in this order.
        var configuration = await _reportManager.GetConfigurationAsync(databaseId).ConfigureAwait(false);
        var files = await _reportManager.GetReportsForSelectionAsync(databaseId, configuration, selectionId).ConfigureAwait(false);

        // Each report becomes a pair of its latest file name and its display name.
        return Ok(files.Select(x => new KeyValuePair<string, string>(x.GetLatestFileName(), x.DisplayName)));
    }

    [HttpPost]
    [Route("exporturl")]

    public async Task<IActionResult> GenerateExportUrlAsync(int databaseId, int selectionId, ExportReportRequest request)
    {
        var url = await _reportManager.GenerateSelectionExportUrlAsync(databaseId, request.ReportName, request.ExportType, selectionId).ConfigureAwait(false);

        return Ok(url);
    }
}
