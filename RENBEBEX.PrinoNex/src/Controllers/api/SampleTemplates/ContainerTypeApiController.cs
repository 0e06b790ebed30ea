/*
 * Exposes container types over HTTP under a database-scoped route. Reads take domain objects from
 * the container type manager and map them to ContainerTypeResponse with AutoMapper. Writes go the
 * other way: a ContainerTypeRequest is mapped to the domain ContainerType and handed to the
 * manager together with the caller's principalities. A name check reports whether a matching
 * container type already exists. The class-level role and feature attributes apply to every
 * action, and the add and update actions carry a BasicAccess role attribute as well.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SampleTemplates;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;
using ContainerTypeRequest = RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates.ContainerTypeRequest;

namespace RENBEBEX.PrinoNex.Controllers.api.SampleTemplates
{
    [RoleAuthorize(Role.ScheduledTasks)]
    [FeatureAuthorize(FeatureCode.SampleLogins)]
    [Route("api/{databaseId:int}/containertypes")]
    [ApiController]
    public class ContainerTypeApiController : ControllerBase
    {
        private readonly IContainerTypeManager _containerTypeManager;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public ContainerTypeApiController(IContainerTypeManager containerTypeManager,
            IMapper mapper, IUserPrincipalityFactory userPrincipalityFactory)
        {
            this._containerTypeManager = containerTypeManager;
            this._mapper = mapper;
            this._userPrincipalityFactory = userPrincipalityFactory;
        }

        /// <summary>
        /// Only the list read carries ObjectCache for ContainerType; the single-item read below has
        /// no such attribute.
        /// </summary>
        [HttpGet("")]
        [ObjectCache(ObjectType = ObjectType.ContainerType)]
        public async Task<IActionResult> GetAllAsync()
        {
            var containerTypes = await this._containerTypeManager.GetAllAsync().ConfigureAwait(false);
            return Ok(this._mapper.Map<IEnumerable<ContainerTypeResponse>>(containerTypes));
        }

        [HttpGet("{containerTypeId:int}")]
        public async Task<IActionResult> GetAsync(int containerTypeId)
        {
            var containerType = await this._containerTypeManager.GetAsync(containerTypeId).ConfigureAwait(false);
            return Ok(this._mapper.Map<ContainerTypeResponse>(containerType));
        }

        [HttpPost("")]
        [RoleAuthorize(Role.BasicAccess)]
        public async Task<IActionResult> AddAsync(ContainerTypeRequest request)
        {
            var containerType = _mapper.Map<ContainerType>(request);
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The manager returns the id of the created container type, and that id is the whole
            // response body.
            var newId = await _containerTypeManager.AddAsync(containerType, userPrincipalities).ConfigureAwait(false);
            return Ok(newId);
        }

        [HttpPut("{containerTypeId:int}")]
        [RoleAuthorize(Role.BasicAccess)]
        public async Task<IActionResult> UpdateAsync(ContainerTypeRequest request)
        {
            var containerType = _mapper.Map<ContainerType>(request);
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var id = await _containerTypeManager.UpdateAsync(containerType, userPrincipalities).ConfigureAwait(false);
            return Ok(id);
        }

        [HttpPost("validatename")]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateContainerTypeRequest validateObject)
        {
            // Defaults of false and -1 are what the caller receives when no container type matches
            // the name.
            var objectExists = new ObjectExistsResponse { Exists = false, ExistingObjectId = -1 };
            var containerType = this._mapper.Map<ContainerType>(validateObject);

            // The lookup takes the whole mapped ContainerType rather than a bare name string, so
            // any mapped field the manager reads can affect the match.
            var result = await _containerTypeManager.GetByNameAsync(containerType).ConfigureAwait(false);
            // A null result means no match, and the defaults set above are returned unchanged.
            if (result != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = result.Id;
            }

            return Ok(objectExists);
        }
    }
}
