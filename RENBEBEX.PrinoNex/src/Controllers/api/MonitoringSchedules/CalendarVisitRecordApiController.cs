/*
 * Serves calendar visit records over HTTP for one database: each endpoint loads or creates a visit
 * through the visit manager, maps it to a calendar response and sets whether the caller may view
 * the visit's monitoring schedule. The caller's principalities are read once per request and feed
 * both creation and the permission check. That check runs on an access repository chosen by the
 * route's database id. The whole controller requires the monitoring-schedule feature.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.MonitoringSchedules
{
    /// <summary>
    /// The int constraint means a non-numeric database id matches no action here.
    /// </summary>
    [Route("api/{databaseId:int}/calendar/visits")]
    [FeatureAuthorize(FeatureCode.MonitoringSchedule)]
    [ApiController]
    public class CalendarVisitRecordApiController : ControllerBase
    {
        #region Properties

        private readonly IVisitRecordManager _visitManager;
        private readonly IMapper _mapper;
        private readonly ITranslationService _translationService;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        /// <summary>
        /// Yields the access repository for a given database id; a new call is made on each request
        /// with the id from the route.
        /// </summary>
        private readonly Func<int, IObjectAccessRepository> _funcObjectAccessRepository;
        #endregion

        #region Constructors
        public CalendarVisitRecordApiController(IVisitRecordManager visitManager, IMapper mapper, ITranslationService translationService, IUserPrincipalityFactory userPrincipalityFactory, Func<int, IObjectAccessRepository> funcObjectAccessRepository)
        {
            _visitManager = visitManager;
            _mapper = mapper;
            _translationService = translationService;
            _userPrincipalityFactory = userPrincipalityFactory;
            _funcObjectAccessRepository = funcObjectAccessRepository;
        }
        #endregion

        [HttpGet]
        [Route("{visitId:int}/details")]
        [UnchangedCase]
        public async Task<IActionResult> VisitDetailsAsync(int databaseId, int visitId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var visit = await _visitManager.GetVisitByIdAsync(visitId).ConfigureAwait(false);
            var response = _mapper.Map<CalendarVisitResponse>(visit);
            // A visit with no schedule id is checked against schedule 0, because GetValueOrDefault
            // turns null into 0.
            response.UserHasViewPermission = await _funcObjectAccessRepository(databaseId).CheckPermissionAsync(userPrincipalities, BOL.Domain.Enums.Objects.ObjectType.MonitoringSchedule, visit.MonitoringScheduleId.GetValueOrDefault()).ConfigureAwait(false);

            return Ok(response);
        }


        /// <summary>
        /// Returns the same payload as VisitDetailsAsync, but without the UnchangedCase attribute.
        /// </summary>
        [HttpGet]
        [Route("{visitId:int}/details/new")]
        public async Task<IActionResult> VisitDetailsNewAsync(int databaseId, int visitId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var visit = await _visitManager.GetVisitByIdAsync(visitId).ConfigureAwait(false);
            var response = _mapper.Map<CalendarVisitResponse>(visit);
            response.UserHasViewPermission = await _funcObjectAccessRepository(databaseId).CheckPermissionAsync(userPrincipalities, BOL.Domain.Enums.Objects.ObjectType.MonitoringSchedule, visit.MonitoringScheduleId.GetValueOrDefault()).ConfigureAwait(false);

            return Ok(response);
        }

        [HttpPost]
        [Route("")]
        [UnchangedCase]
        public async Task<IActionResult> CreateAsync(int databaseId, [FromBody] CreateFutureVisitRecordRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The caller's principalities go to the manager along with the schedule id and visit
            // date, and the created visit it returns is what gets mapped.
            var visit = await _visitManager.CreateAndLoadAsync(userPrincipalities, request.MonitoringScheduleId, request.VisitDate).ConfigureAwait(false);
            var response = _mapper.Map<CalendarVisitResponse>(visit);
            // The check runs only after creation, so it uses the schedule id on the visit the
            // manager returned, not the one in the request.
            response.UserHasViewPermission = await _funcObjectAccessRepository(databaseId).CheckPermissionAsync(userPrincipalities, BOL.Domain.Enums.Objects.ObjectType.MonitoringSchedule, visit.MonitoringScheduleId.GetValueOrDefault()).ConfigureAwait(false);

            return Ok(response);
        }
    }
}
