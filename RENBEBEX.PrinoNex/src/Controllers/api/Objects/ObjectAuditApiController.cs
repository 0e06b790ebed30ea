/*
 * Exposes the object change log of one database to client administrators who also have the
 * object-import feature. The POST action reads a page of log entries filtered by date range,
 * object type, entry type, user and row window. Those entries then go through an access check
 * against the current user's principalities for the route database before being mapped to a page
 * response. The GET action lists the object types that have log entries as id/name pairs. The
 * names are translated and sorted.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.ObjectLog;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Services.Objects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Objects
{
    [Route("api/{databaseId:int}/objectaudit")]
    [RoleAuthorize(Role.ClientAdmin)]
    [FeatureAuthorize(FeatureCode.ImportObjectsFromFile)]
    [ApiController]
    public class ObjectAuditApiController : ControllerBase
    {
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IMapper _mapper;
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly BOL.Interfaces.Managers.Security.IUserPrincipalityFactory _userPrincipalityFactor;
        private readonly ITranslationService _translationService;
        

        public ObjectAuditApiController(IObjectLogRepository objectLogRepository, IMapper mapper, IObjectAccessManager objectAccessManager, BOL.Interfaces.Managers.Security.IUserPrincipalityFactory userPrincipalityFactory, ITranslationService translationService)
        {
            _objectLogRepository = objectLogRepository;
            _mapper = mapper;
            _objectAccessManager = objectAccessManager;
            _userPrincipalityFactor = userPrincipalityFactory;
            _translationService = translationService;
        }

        [HttpPost]
        [Route("")]
        public async Task<IActionResult> GetAsync(int databaseId, [FromBody]ObjectAuditLogRequest request)
        {
            // Principalities are taken from the current user and limit which log entries survive
            // the access check below.
            var principalities = _userPrincipalityFactor.GetPrincipalities();
            // StartRow and EndRow are forwarded as given, so the repository decides the window
            // before any access filtering happens.
            var page = await _objectLogRepository.GetLogPagedAsync(request.StartDate, request.EndDate, request.ObjectType, request.LogEntryType, request.UserId, request.StartRow, request.EndRow).ConfigureAwait(false);
			// Only page.Data is replaced by the access manager's result. Every other property of
			// the page is kept exactly as the repository returned it.
			page.Data = await _objectAccessManager.CheckObjectAccessAsync(page.Data, principalities, databaseId).ConfigureAwait(false);
			return Ok(_mapper.Map<ObjectAuditLogPageResponse>(page));
        }

        [HttpGet("activeobjecttypes")]
        public async Task<IActionResult> ActiveObjectTypesAsync()
        {
            var objectTypes = await _objectLogRepository.GetActiveObjectTypesAsync().ConfigureAwait(false);
            // Select and OrderBy are deferred. Names are translated and sorted only when the
            // sequence is enumerated while the response is written.
            var result =  objectTypes.Select(objectType =>
            {
                // Enum.GetName returns null for keys not defined in ObjectType, which triggers the
                // fallback below.
                var name = Enum.GetName(typeof(ObjectType), objectType.Key);
                
                if (string.IsNullOrEmpty(name))
                {
                    // The repository's display text with its spaces removed becomes the
                    // translation key. For example, "Custom Type" becomes "CustomType".
                    name = objectType.Value.Replace(" ", string.Empty);
                }
                
                return new KeyValuePair<int, string>(objectType.Key, _translationService.GetTranslation(name));
            }).OrderBy(x => x.Value);

            return Ok(result);
        }
    }
}
