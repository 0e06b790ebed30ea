/*
 * Serves HTTP endpoints for issuing authorities: listing active, new and deleted ones, adding,
 * updating, deleting, restoring, checking links and checking whether a name is already taken. Read
 * endpoints query the repository directly and shape the result with AutoMapper. Write endpoints
 * map the ObligationItem body to an ObligationIssuingAuthority and hand it to the manager,
 * together with the caller's principalities from the factory. The controller keeps no state of its
 * own between requests beyond its injected services.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using RENBEBEX.PrinoNex.Models.ViewModels.Obligations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    /// <summary>
    /// Every action requires the Client role and at least one of the three listed feature codes,
    /// since the condition is Any.
    /// </summary>
    [Route("api/{databaseId:int}/issuingauthorities")]
    [ApiController]
    [RoleAuthorize(Role.Client)]
    [FeatureAuthorize([FeatureCode.OFPManagementWriteAccess, FeatureCode.OFMManagementWriteAccess, FeatureCode.OFPViewUpdateStatusAccess], Condition = BooleanCondition.Any)]
    public class IssuingAuthorityApiController : ControllerBase
    {
        /// <summary>
        /// Reads go through the repository, while every write, the link check and the name lookup
        /// go through the manager.
        /// </summary>
        private readonly IIssuingAuthorityRepository _issuingAuthorityRepository;
        private readonly IMapper _mapper;
        private readonly IIssuingAuthorityManager _issuingAuthorityManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public IssuingAuthorityApiController(IMapper mapper,
            IIssuingAuthorityRepository issuingAuthorityRepository,
            IIssuingAuthorityManager issuingAuthorityManager,
            IUserPrincipalityFactory userPrincipalityFactory)
        {
            _issuingAuthorityRepository = issuingAuthorityRepository;
            _mapper = mapper;
            _issuingAuthorityManager = issuingAuthorityManager;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        /// <summary>
        /// Returns selection responses built from the repository's obligation issuing authorities,
        /// unlike the two id and name pair lists below.
        /// </summary>
        [HttpGet("")]
        [UnchangedCase]
        public async Task<IActionResult> GetAsync()
        {
            var issuingAuthorities = await _issuingAuthorityRepository
                .GetObligationIssuingAuthoritiesAsync()
                .ConfigureAwait(false);

            var response = _mapper.Map<List<IssuingAuthoritySelectionResponse>>(issuingAuthorities);
            return Ok(response);
        }

        /// <summary>
        /// Returns id and name pairs from the repository's plain GetAsync. How each item becomes a
        /// KeyValuePair is decided by the AutoMapper configuration.
        /// </summary>
        [HttpGet("new")]
        public async Task<IActionResult> GetNewAsync()
        {
            var issuingAuthorities = await _issuingAuthorityRepository
                .GetAsync()
                .ConfigureAwait(false);

            var response = _mapper.Map<IEnumerable<KeyValuePair<int,string>>>(issuingAuthorities);
            return Ok(response);
        }

        /// <summary>
        /// Has the same pair shape as the "new" list, but is filled from the repository's deleted
        /// set.
        /// </summary>
        [HttpGet("deleted")]
        public async Task<IActionResult> GetDeletedAsync()
        {
            var issuingAuthorities = await _issuingAuthorityRepository
                .GetDeletedAsync()
                .ConfigureAwait(false);

            var response = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(issuingAuthorities);
            return Ok(response);
        }

        /// <summary>
        /// Returns, in a 200 body, the id that the manager hands back after adding.
        /// </summary>
        [HttpPost("")]
        public async Task<IActionResult> AddAsync([FromBody] ObligationItem obligationItem)
        {
            // Principalities are read fresh on each request and passed to the manager, which
            // receives them with the entity to work on.
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var issuingAuthority = _mapper.Map<ObligationIssuingAuthority>(obligationItem);
            var obligationIssuingAuthorityId = await _issuingAuthorityManager
                .AddAsync(principalities, issuingAuthority)
                .ConfigureAwait(false);

            return Ok(obligationIssuingAuthorityId);
        }

        /// <summary>
        /// Adds an OrganisationAdministrator role requirement on top of the class-level attributes.
        /// </summary>
        [HttpPut("{authorityId:int}")]
        [RoleAuthorize(Role.OrganisationAdministrator)]
        public async Task<IActionResult> UpdateAsync([FromBody] ObligationItem obligationItem)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var issuingAuthority = _mapper.Map<ObligationIssuingAuthority>(obligationItem);
            var issuingAuthorityId = await _issuingAuthorityManager
                .UpdateAsync(principalities, issuingAuthority)
                .ConfigureAwait(false);

            return Ok(issuingAuthorityId);
        }

        /// <summary>
        /// Passes no principalities, unlike the write calls, and returns whatever the manager
        /// reports in a 200 body.
        /// </summary>
        [HttpGet("{authorityId:int}/islinked")]
        public async Task<IActionResult> IsLinkedAsync(int authorityId)
        {
            var isLinked = await _issuingAuthorityManager
                .IsLinkedAsync(authorityId)
                .ConfigureAwait(false);

            return Ok(isLinked);
        }

        /// <summary>
        /// Answers with an empty 200 once the manager call completes, and has the same extra
        /// administrator requirement as update.
        /// </summary>
        [HttpDelete("{authorityId:int}")]
        [RoleAuthorize(Role.OrganisationAdministrator)]
        public async Task<IActionResult> DeleteAsync(int authorityId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            await _issuingAuthorityManager
                .DeleteAsync(principalities, authorityId)
                .ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Works with the deleted list, since ids shown there are the ones a caller would pass
        /// here.
        /// </summary>
        [HttpPut("{authorityId:int}/restore")]
        [RoleAuthorize(Role.OrganisationAdministrator)]
        public async Task<IActionResult> RestoreAsync(int authorityId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            await _issuingAuthorityManager
                .RestoreAsync(principalities, authorityId)
                .ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Looks up an authority by name alone, so the result shows whether a name is taken before
        /// an add.
        /// </summary>
        [HttpPost("validatename")]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest request)
        {
            var issuingAuthority = await _issuingAuthorityManager
                .GetByNameAsync(request.Name)
                .ConfigureAwait(false);

            ObjectExistsResponse response;
            // When no authority has the name, only Exists is set, and the other response fields
            // keep their defaults.
            if (issuingAuthority == null)
            {
                response = new()
                {
                    Exists = false
                };
            }
            else
            {
                // A match counts as existing even if it is deleted. For example, the name of a
                // deleted authority yields Exists true, IsDeleted true and its id, which the
                // restore endpoint accepts.
                response = new()
                {
                    ExistingObjectId = issuingAuthority.Id,
                    Exists = true,
                    IsDeleted = issuingAuthority.Status == StatusState.Deleted
                };
            }

            return Ok(response);
        }
    }
}
