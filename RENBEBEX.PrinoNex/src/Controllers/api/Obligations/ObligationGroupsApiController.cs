/*
 * Serves obligation groups over HTTP under a route that carries a database id, covering listing,
 * detail, group membership, create, update, delete and name lookup. Read actions take the caller's
 * principalities from the factory on each request and pass them into the repository or manager
 * queries. Write actions map the request body into an ObligationGroup and hand it, together with
 * the request's obligation list, to the group manager. Id 0 stands for a pseudo group of
 * obligations that have no group. Actions share no state beyond the injected services, so they can
 * be called in any order.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Interfaces.Managers;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    /// <summary>
    /// The role attribute sits on the class, so every action carries it in addition to its own
    /// attributes; the int-constrained databaseId segment is matched by routing but no action takes
    /// it as a parameter.
    /// </summary>
    [ApiController]
    [Route("api/{databaseId:int}/obligationgroups")]
    [RoleAuthorize(Role.SafetyManager)]
    public class ObligationGroupsApiController : ControllerBase
    {
        /// <summary>
        /// All dependencies are set once in the constructor and only read afterwards.
        /// </summary>
        private readonly IObligationGroupRepository _obligationGroupRepository;
        private readonly ICheckNameManager _checkNameManager;
        private readonly IMapper _mapper;
        private readonly IObligationRepository _obligationsRepository;
        private readonly ITranslationService _translationService;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObjectAccessRepository _objectAccessRepository;
        private readonly IObligationGroupManager _obligationGroupManager;

        public ObligationGroupsApiController(IObligationGroupRepository obligationGroupRepository, ICheckNameManager checkNameManager, IMapper mapper, IObligationRepository obligationsRepository, ITranslationService translationService, IUserPrincipalityFactory userPrincipalityFactory, IObjectAccessRepository objectAccessRepository, IObligationGroupManager obligationGroupManager)
        {
            _obligationGroupRepository = obligationGroupRepository;
            _checkNameManager = checkNameManager;
            _mapper = mapper;
            _obligationsRepository = obligationsRepository;
            _translationService = translationService;
            _userPrincipalityFactory = userPrincipalityFactory;
            _objectAccessRepository = objectAccessRepository;
            _obligationGroupManager = obligationGroupManager;
        }

        /// <summary>
        /// Builds an id/name list: for example, groups 3 "A" and 7 "B" plus ungrouped obligations
        /// with permission give [(3,"A"), (7,"B"), (0, translated "Ungrouped")].
        /// </summary>
        [HttpGet]
        [Route("")]
        public async Task<IActionResult> GetAsync()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var obligationGroups = await _obligationGroupRepository.GetObligationGroupsAsync(userPrincipalities).ConfigureAwait(false);
            var groupsToReturn = new List<KeyValuePair<int, string>>();

            foreach (var group in obligationGroups)
            {
                groupsToReturn.Add(new KeyValuePair<int, string>(group.Id, group.Name));
            }
            
            var hasUngrouped = await _obligationGroupRepository.CheckForUngroupedAsync().ConfigureAwait(false);

            // Because && short-circuits, the permission check on object id 0 runs only when
            // ungrouped obligations exist; both conditions must hold for the extra entry.
            if (hasUngrouped && await _objectAccessRepository.CheckPermissionAsync(userPrincipalities, ObjectType.ObligationGroup, 0).ConfigureAwait(false))
            {
                // The pseudo group is added last, after the real groups, and its name comes from
                // the translation service rather than the repository.
                groupsToReturn.Add(new KeyValuePair<int, string>(0, _translationService.GetTranslation("Ungrouped")));
            }

            return Ok(groupsToReturn);
        }

        /// <summary>
        /// Unlike GetAsync, this delegates to the manager and maps its result to
        /// ObligationGroupResponse instead of building key/value pairs.
        /// </summary>
        [HttpGet]
        [Route("detailed")]
        [FeatureAuthorize(FeatureCode.ObligationManager)]
        public async Task<IActionResult> GetDetailedAsync()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var obligationGroups = await _obligationGroupManager.GetDetailedAsync(userPrincipalities).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<ObligationGroupResponse>>(obligationGroups));
        }

        /// <summary>
        /// Returns only the repository flag; unlike GetAsync, no permission check on id 0 is made
        /// here.
        /// </summary>
        [HttpGet]
        [Route("ungrouped")]
        [FeatureAuthorize(FeatureCode.ObligationManager)]
        public async Task<IActionResult> CheckUngroupedAsync()
        {
            var hasUngrouped = await _obligationGroupRepository.CheckForUngroupedAsync().ConfigureAwait(false);
            return Ok(hasUngrouped);
        }

        /// <summary>
        /// The repository result is returned as-is, without mapping to a response type.
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        [FeatureAuthorize(FeatureCode.ObligationManager)]
        [ObjectAuthorize(ObjectType.ObligationGroup, "id")]
        public async Task<IActionResult> GetByIdAsync(int id)
        {
            var obligationGroup = await _obligationGroupRepository.GetObligationGroupByIdAsync(id).ConfigureAwait(false);
            return Ok(obligationGroup);
        }

        /// <summary>
        /// Splits obligations into two lists for a selection UI: for example, visible obligations
        /// {1,2,3} and group members {2,5} give unselected {1,3} and selected {2,5}.
        /// </summary>
        [HttpGet]
        [Route("{id}/obligations")]
        [FeatureAuthorize(FeatureCode.ObligationManager)]
        [ObjectAuthorize(ObjectType.ObligationGroup, "id")]
        public async Task<IActionResult> GetGroupObligationsAsync(int id)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var response = new ObligationDetailSelectionListResponse();
            var allObligations = await _obligationsRepository.GetObligationsAsync(userPrincipalities).ConfigureAwait(false);
            // Group members are fetched by group id alone, without the principalities used for the
            // full list, so the selected list can hold ids absent from the unselected side.
            var obligations = await _obligationGroupRepository.GetObligationsForAsync(id).ConfigureAwait(false);
            var selectedIds = obligations.Select(x => x.Id).ToList();
            // RemoveAll mutates the fetched list in place, so it must be a List; this runs before
            // mapping so members never appear as unselected.
            allObligations.RemoveAll(x => selectedIds.Contains(x.Id));
            response.UnselectedObligations = _mapper.Map<List<ObligationSelectionListResponse>>(allObligations);
            response.SelectedObligations = _mapper.Map<List<ObligationSelectionListResponse>>(obligations);

            return Ok(response);
        }

        [HttpPost]
        [Route("")]
        [RoleAuthorize(Role.ObligationManager)]
        [FeatureAuthorize(FeatureCode.ObligationManager)]
        public async Task<IActionResult> AddAsync([FromBody] ObligationGroupRequest obligationGroupRequest)
        {
            // The obligation list is passed separately from the mapped entity; the manager's
            // returned id is sent back to the client.
            var obligationGroup = _mapper.Map<ObligationGroup>(obligationGroupRequest);
            var groupId = await _obligationGroupManager.AddAsync(obligationGroup, obligationGroupRequest.Obligations).ConfigureAwait(false);
            return Ok(groupId);
        }

        [HttpPut]
        [Route("{id:int}")]
        [RoleAuthorize(Role.ObligationManager)]
        [FeatureAuthorize(FeatureCode.ObligationManager)]
        [ObjectAuthorize(ObjectType.ObligationGroup, "id")]
        public async Task<IActionResult> UpdateAsync(int id, [FromBody] ObligationGroupRequest obligationGroupRequest)
        {
            var obligationGroup = _mapper.Map<ObligationGroup>(obligationGroupRequest);
            // The route id overrides any id mapped from the body, so the body cannot redirect the
            // update to another group.
            obligationGroup.Id = id;
            var groupId = await _obligationGroupManager.UpdateAsync(obligationGroup, obligationGroupRequest.Obligations).ConfigureAwait(false);
            return Ok(groupId);
        }

        [HttpDelete]
        [Route("{id}")]
        [RoleAuthorize(Role.ObligationManager)]
        [FeatureAuthorize(FeatureCode.ObligationManager)]
        [ObjectAuthorize(ObjectType.ObligationGroup, "id")]
        public async Task<IActionResult> DeleteAsync(int id)
        {
            // Any exception from the manager propagates; true is returned only after deletion
            // completes.
            await _obligationGroupManager.DeleteAsync(id).ConfigureAwait(false);
            return Ok(true);
        }


        /// <summary>
        /// Looks a group up by trimmed name and reports whether it exists and its id.
        /// </summary>
        [HttpPost]
        [Route("validatename")]
        [FeatureAuthorize(FeatureCode.ObligationManager)]
        [RoleAuthorize(Role.ObligationManager)]
        public async Task<IActionResult> ValidateNameAsync(ObligationGroupValidateNameRequest request)
        {
            var response = new ObjectExistsResponse();

            // Name must not be null, since Trim is called on it directly; "  Fire  " is looked up
            // as "Fire".
            var existingGroup = await _obligationGroupRepository.GetByNameAsync(request.Name.Trim()).ConfigureAwait(false);

            if (existingGroup != null)
            {
                // A found group is always reported as not deleted.
                response.ExistingObjectId = existingGroup.Id;
                response.Exists = true;
                response.IsDeleted = false;

                return Ok(response);
            }
            
            // When nothing is found only Exists is set; ExistingObjectId and IsDeleted keep
            // whatever the response type's defaults are.
            response.Exists = false;

            return Ok(response);
        }
    }
}
