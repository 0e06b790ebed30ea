/*
 * Returns the latest file name and display name of the lithology standard report for the route's
 * database. The database's report configuration is read first because the report call takes it as
 * an argument.
 */
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;

using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.SamplePoints;

[Route("api/{databaseId:int}/samplepointlithology")]
[ApiController]
public class SamplePointLithologyApiController : ControllerBase
{
    private readonly IReportManager _reportManager;

    public SamplePointLithologyApiController(IReportManager reportManager)
    {
        _reportManager = reportManager;
    }

    [HttpGet("report")]
    public async Task<IActionResult> GetReportAsync(int databaseId)
    {
        var configuration = await _reportManager.GetConfigurationAsync(databaseId).ConfigureAwait(false);
        ReportFile file = await _reportManager.GetReportAsync(databaseId, configuration, StandardReport.LithologyReport).ConfigureAwait(false);

        // The pair's key is the latest file name and its value is the display name.
        return Ok(new KeyValuePair<string, string>(file.GetLatestFileName(), file.DisplayName));
    }
}
