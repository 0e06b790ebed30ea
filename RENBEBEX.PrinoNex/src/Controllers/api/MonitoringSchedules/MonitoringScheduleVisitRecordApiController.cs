/*
 * Returns the visit records of one monitoring schedule, filtered by a date option and a from/to
 * range and converted to response models. The class-level attributes require the folders feature,
 * the area user role and object access to the schedule named by the route's monitoringScheduleId.
 * Every action here inherits those three checks.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.MonitoringSchedules
{
    [Route("api/{databaseId:int}/monitoringschedules/{monitoringScheduleId:int}/visitrecords")]
    [FeatureAuthorize(FeatureCode.MonitoringScheduleFolders)]
    [RoleAuthorize(Role.AreaUser)]
    [ObjectAuthorize(ObjectType.MonitoringSchedule, "monitoringScheduleId")]
    [ApiController]
    public class MonitoringScheduleVisitRecordApiController : ControllerBase
    {
        private readonly IVisitRecordRepository _visitRecordRepository;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public MonitoringScheduleVisitRecordApiController(IVisitRecordRepository visitRecordRepository, IMapper mapper,
            IUserPrincipalityFactory userPrincipalityFactory)
        {
            _visitRecordRepository = visitRecordRepository;
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
        }


        [HttpGet]
        [Route("")]
        public async Task<IActionResult> GetVisitsAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime fromDate, DateTime toDate)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The caller's principalities go to the repository together with the filters, so the
            // repository can limit the records to what this caller may see.
            var data = await _visitRecordRepository.GetAllAsync(monitoringScheduleId, dateFilterOption, fromDate, toDate, principalities).ConfigureAwait(false);
            // Records come straight from the repository and are converted to
            // FilteredVisitRecordResponse before being returned.
            var result = _mapper.Map<IEnumerable<FilteredVisitRecordResponse>>(data);

            return Ok(result);
        }
    }
}
