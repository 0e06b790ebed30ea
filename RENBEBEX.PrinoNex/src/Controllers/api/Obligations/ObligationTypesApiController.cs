/*
 * Serves obligation types under a route that carries a database id: active, deleted and summary
 * lists as id and name pairs, plus add, update, delete, restore, a name lookup and a link check.
 * Reads go to the repository or the type manager and are flattened to id and name pairs by
 * AutoMapper. Writes take the caller's principalities from the factory and pass them as the
 * manager's first argument. The class requires ComplianceAdvisor and either the Conditions or the
 * Obligations feature, and write actions also require RenbebexTeam.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.ViewModels.Obligations;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    /// <summary>
    /// BooleanCondition.Or lets a caller with either feature through. Both features are not needed.
    /// </summary>
    [Route("api/{databaseId:int}/obligationtypes")]
    [ApiController]
    [RoleAuthorize(Role.ComplianceAdvisor)]
    [FeatureAuthorize(FeatureCode.Conditions, FeatureCode.Obligations, Condition = BooleanCondition.Or)]
    public class ObligationTypesApiController : ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly IObligationRepository _obligationRepository;
        private readonly IObligationTypeManager _obligationTypeManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
                
        public ObligationTypesApiController(IObligationTypeManager obligationTypeManager, IObligationRepository obligationRepository, IUserPrincipalityFactory userPrincipalityFactory, IMapper mapper)
        {
            _obligationTypeManager = obligationTypeManager;
            _obligationRepository = obligationRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _mapper = mapper;
        }

        [HttpGet("summary")]
        public async Task<IActionResult> GetTypeIdNameResultAsync()
        {
            // Reads from the obligation repository rather than the type manager, but returns the
            // same id and name shape as GetAsync.
            var types = await _obligationRepository.GetObligationTypesAsync().ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(types));
            
        }

        [HttpGet("")]
        public async Task<IActionResult> GetAsync()
        {
            var result = await _obligationTypeManager.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result));
        }

        [HttpGet("deleted")]
        public async Task<IActionResult> GetDeletedAsync()
        {
            // Lists only the types the manager reports as deleted, in the same id and name form as
            // GetAsync.
            var result = await _obligationTypeManager.GetDeletedAsync().ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result));
        }

        [HttpPost("")]
        [RoleAuthorize(Role.RenbebexTeam)]
        public async Task<IActionResult> AddAsync(ObligationTypeRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The request is mapped to a domain ObligationType and passed after the
            // principalities, the same argument order used by update, delete and restore.
            var obligationType = _mapper.Map<ObligationType>(request);
        
            var result = await _obligationTypeManager.AddAsync(principalities, obligationType).ConfigureAwait(false);
            return Ok(result);
        }

        [HttpPut("{conditionTypeId:int}")]
        [RoleAuthorize(Role.RenbebexTeam)]
        public async Task<IActionResult> UpdateAsync([FromBody]ObligationItem obligationItem)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The body item is mapped to an ObligationType, so the type's identity comes from what
            // that mapping produces.
            var obligationType = _mapper.Map<ObligationType>(obligationItem);

            var result = await _obligationTypeManager.UpdateAsync(principalities, obligationType).ConfigureAwait(false);

            return Ok(result);
        }

        [HttpPost("validatename")]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // The response starts empty and is filled only on a match.
            var objectExists = new ObjectExistsResponse();
            var type = await _obligationTypeManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);

            if (type != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = type.Id;
                // Deleted status is derived from Status; for example, a type with Id 4 and Status
                // Deleted gives Exists true, ExistingObjectId 4 and IsDeleted true.
                objectExists.IsDeleted = type.Status == StatusState.Deleted;
            }
            else
            {
                // Set explicitly, so ExistingObjectId and IsDeleted keep their defaults when
                // nothing matches.
                objectExists.Exists = false;
            }
  
            return Ok(objectExists);
        }

        [HttpGet("{obligationTypeId:int}/islinked")]
        public async Task<IActionResult> IsLinkedAsync(int obligationTypeId)
        {
            // Whatever IsLinkedAsync returns is sent back unmapped.
            return Ok(await _obligationTypeManager.IsLinkedAsync(obligationTypeId).ConfigureAwait(false));
        }

        [HttpDelete("{authorityId:int}")]
        [RoleAuthorize(Role.RenbebexTeam)]
        public async Task<IActionResult> DeleteAsync(int authorityId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // The route value authorityId is passed to the manager as the id of the type to
            // delete.
            await _obligationTypeManager.DeleteAsync(principalities, authorityId).ConfigureAwait(false);

            return Ok();
        }

        [HttpPut("{authorityId:int}/restore")]
        [RoleAuthorize(Role.RenbebexTeam)]
        public async Task<IActionResult> RestoreAsync(int authorityId)
        {

            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // Takes the same arguments as DeleteAsync, so restore reverses a delete for the type
            // whose id is in the route.
            await _obligationTypeManager.RestoreAsync(principalities, authorityId).ConfigureAwait(false);

            return Ok();
        }
    }
}
