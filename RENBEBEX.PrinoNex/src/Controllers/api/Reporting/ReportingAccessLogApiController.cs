/*
 * Exposes one GET at api/reportingaccesslog that returns the reporting access log entries from the
 * manager, mapped to ReportAccessLogResponse. Every attribute on the class applies to that action.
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
    [Route("api/reportingaccesslog")]
    [ApiController]
    [IgnoreDatabaseValidation]
    [RoleAuthorize(Role.ContentManagement)]
    public class ReportingAccessLogApiController : ControllerBase
    {
        private readonly IReportingAccessLogManager _reportingAccessLogManager;
        private readonly IMapper _mapper;

        public ReportingAccessLogApiController(IReportingAccessLogManager reportingAccessLogManager, IMapper mapper)
        {
            _reportingAccessLogManager = reportingAccessLogManager;
            _mapper = mapper;
        }

        [HttpGet]
        public async Task<IActionResult> GetAsync()
        {
            // The manager call takes no filter, so the whole set it returns is mapped and sent
            // back.
            var reportAccessLogs = await _reportingAccessLogManager.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<ReportAccessLogResponse>>(reportAccessLogs));
        }
    }
}
