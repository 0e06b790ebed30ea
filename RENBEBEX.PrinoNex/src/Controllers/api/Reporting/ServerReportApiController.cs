/*
 * Exposes one GET that lists server reports for selections, mapped to ServerReportResponse. The
 * databaseId route segment is not bound to any parameter, and the manager call takes no arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Reporting;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Reporting
{
    [Route("api/{databaseId:int}/serverreports")]
    [ApiController]
    public class ServerReportApiController : ControllerBase
    {
        private readonly IServerReportManager _serverReportManager;
        private readonly IMapper _mapper;

        public ServerReportApiController(IServerReportManager serverReportManager, IMapper mapper)
        {
            _serverReportManager = serverReportManager;
            _mapper = mapper;
        }

        [HttpGet("")]
        [RoleAuthorize(Role.Publish)]
        [FeatureAuthorize(FeatureCode.Catalog)]
        [UnchangedCase]
        public async Task<IActionResult> GetServerReportsAsync()
        {
            // The call gets no database id or user details, so the list does not depend on the
            // route value.
            var serverReports = await _serverReportManager.GetSelectionServerReportsAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<ServerReportResponse>>(serverReports));
        }
    }
}
