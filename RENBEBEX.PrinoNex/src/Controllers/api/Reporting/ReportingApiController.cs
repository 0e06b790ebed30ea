/*
 * Exposes a bearer-authorized GET that generates a report from a stored procedure name and a
 * selection id taken from the route, passing the caller's IP address along. It turns the manager's
 * ReportGenerationResult into an HTTP response. Only success returns report data; every other
 * result becomes a 400 with a fixed message.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Reporting
{
    [BearerAuthorization]
    [Route("api/{databaseId:int}/reporting")]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class ReportingApiController : ControllerBase
    {
        private readonly IExternalReportManager _externalReportManager;
        private readonly IClientIpAddressService _clientIpAddressService;

        public ReportingApiController(IExternalReportManager externalReportManager,
                                      IClientIpAddressService clientIpAddressService)
        {
            _externalReportManager = externalReportManager;
            _clientIpAddressService = clientIpAddressService;
        }

        [HttpGet("{storedProcedure}/{selectionId:int}")]
        public async Task<IActionResult> GenerateReportAsync(string storedProcedure, int selectionId)
        {
            // Only the stored procedure name and selection id are set; the databaseId route
            // segment is not bound and is not passed on.
            var generationDetails =
                new GenerationDetails { SelectionId = selectionId, StoredProcedure = storedProcedure };
            // Read from the current Request before generation so the manager receives it with the
            // details.
            var ipAddress = _clientIpAddressService.GetIpAddressFromRequest(Request);
            var report = await _externalReportManager.GenerateReportAsync(generationDetails, ipAddress)
                                                     .ConfigureAwait(false);

            // InvalidStoredProcedure gets its own message, and any other non-success value,
            // including enum members added later, falls through to the generic "Unknown Error"
            // response.
            switch (report.Result)
            {
                case ReportGenerationResult.Success:
                    return Ok(report.Data);
                case ReportGenerationResult.InvalidStoredProcedure:
                    return BadRequest("Invalid Stored Procedure Name");
                default:
                    return BadRequest("Unknown Error");
            }
        }
    }
}
