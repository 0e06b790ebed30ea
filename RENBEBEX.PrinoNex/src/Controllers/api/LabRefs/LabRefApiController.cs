/*
 * Exposes lab references for one database, handing each request to ILabRefManager and shaping some
 * results with AutoMapper. Create and update first read the caller's principalities from
 * IUserPrincipalityFactory and pass them to the manager with the data. Name validation turns a
 * lookup by reference into an ObjectExistsResponse. The association listing maps the manager's
 * associations to AssociatedObjectResponse and then passes them through IObjectAccessManager with
 * the caller's principalities and the route's databaseId. Fetching one reference and creating need
 * LabDataEditor; search, update and name validation need DatabaseUser.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.LabRefs;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.LabReferences;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.LabReferences;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.LabReferences;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Controllers.api.LabRefs
{
    /// <summary>
    /// The int-constrained databaseId segment binds to any action parameter named databaseId, as in
    /// GetAssociationsAsync.
    /// </summary>
    [Route("api/{databaseId:int}/labrefs")]
    [ApiController]
    public class LabRefApiController : ControllerBase
    {
        private readonly ILabRefManager _labRefManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IMapper _mapper;

        public LabRefApiController(ILabRefManager labRefManager, IUserPrincipalityFactory userPrincipalityFactory,
                                   IObjectAccessManager objectAccessManager, IMapper mapper)
        {
            _labRefManager = labRefManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _objectAccessManager = objectAccessManager;
            _mapper = mapper;
        }

        [HttpGet]
        [Route("{labRefId:int}")]
        [RoleAuthorize(Role.LabDataEditor)]
        public async Task<IActionResult> GetAsync(int labRefId)
        {
            var labRef = await _labRefManager.GetAsync(labRefId)
                                             .ConfigureAwait(false);

            // The domain object is mapped to LabReferenceResponse here, whereas search hands back
            // the manager's results as they are.
            return Ok(_mapper.Map<LabReferenceResponse>(labRef));
        }

        [HttpGet]
        [Route("search")]
        [RoleAuthorize(Role.DatabaseUser)]
        public async Task<IActionResult> GetByPartialRefAsync(string term, int count)
        {
            // term and count have no route segment, so they bind from the query string; the
            // manager's results go to the client unmapped.
            var results = await _labRefManager.GetByPartialReferenceAsync(term, count)
                                              .ConfigureAwait(false);

            return Ok(results);
        }

        [HttpPost]
        [Route("")]
        [RoleAuthorize(Role.LabDataEditor)]
        public async Task<IActionResult> CheckAndCreateAsync(LabReferenceCheckRequest request)
        {
            // Principalities are read before the manager call because CheckAndCreateAsync takes
            // them along with the reference.
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // Only request.LabRef goes to the manager, and the id it returns is sent straight
            // back.
            var id = await _labRefManager.CheckAndCreateAsync(request.LabRef, principalities)
                                               .ConfigureAwait(false);

            return Ok(id);
        }

        [HttpPut]
        [Route("{sampleId:int}")]
        [RoleAuthorize(Role.DatabaseUser)]
        public async Task<IActionResult> UpdateAsync(LabReferenceRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // The request is mapped to the domain LabReference so the manager gets a domain
            // object, not the request model.
            var labReference = _mapper.Map<LabReference>(request);
            var id = await _labRefManager.UpdateAsync(labReference, principalities)
                                         .ConfigureAwait(false);

            return Ok(id);
        }

        [HttpPost]
        [Route("validatename")]
        [RoleAuthorize(Role.DatabaseUser)]
        public async Task<IActionResult> ValidateExistenceAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // Exists is set in both branches, so the response never relies on its default for that
            // flag.
            var objectExists = new ObjectExistsResponse();
            // The lookup uses the full name; a null result means no reference has that name.
            var labRef = await _labRefManager.GetByReferenceAsync(validateObject.Name).ConfigureAwait(false);
            if (labRef != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = labRef.Id;
                objectExists.IsDeleted = false; // can't be deleted
            }
            else
            {
                // ExistingObjectId and IsDeleted keep their defaults when nothing is found.
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }

        [HttpGet]
        [Route("{labRefId:int}/associations")]
        public async Task<IActionResult> GetAssociationsAsync(int labRefId, int databaseId)
        {
            // The principalities are needed only for the access check below.
            var UserPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var associations = await _labRefManager.GetAssociationsAsync(labRefId).ConfigureAwait(false);
            var associatedObjects = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);
            // The sequence CheckObjectAccessAsync returns replaces the mapped one, so the client
            // sees exactly what the access manager gives back for these principalities and this
            // databaseId.
            associatedObjects = await _objectAccessManager.CheckObjectAccessAsync(associatedObjects, UserPrincipalities, databaseId)
                                                          .ConfigureAwait(false);
            return Ok(associatedObjects);
        }
    }
}
