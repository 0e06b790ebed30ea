/*
 * Serves HTTP endpoints that list, read, add, update, delete, restore and name-check aggregates,
 * plus their frequencies and audit history. Reads go to the aggregate repository or manager and
 * are mapped into response models. Writes map the request into an Aggregate domain object and pass
 * it, with the caller's principalities from the factory, to the manager. A role attribute on the
 * class covers every action, and each write action adds a second role attribute of its own beside
 * its feature codes.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Calculations
{
    /// <summary>
    /// Routes sit under a numeric database segment that no action here binds.
    /// </summary>
    [Route("api/{databaseId:int}/aggregates")]
    [ApiController]
    [RoleAuthorize(Role.GlobalAdministrator)]
    public class AggregateApiController(
        IAggregateRepository aggregateRepository,
        IAggregateManager aggregateManager,
        IUserPrincipalityFactory userPrincipalityFactory,
        IAggregateAuditHistoryManager aggregateAuditHistoryManager,
        IMapper mapper) : ControllerBase
    {
        private readonly IAggregateRepository _aggregateRepository = aggregateRepository;
        private readonly IAggregateManager _aggregateManager = aggregateManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory = userPrincipalityFactory;
        private readonly IAggregateAuditHistoryManager _aggregateAuditHistoryManager = aggregateAuditHistoryManager;
        private readonly IMapper _mapper = mapper;

        [HttpGet(""), FeatureAuthorize(FeatureCode.AggregatesEdit, FeatureCode.CanSeeViewSettings, FeatureCode.AggregatesView, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> AllAsync(bool excludeInactive = false)
        {
            // excludeInactive comes from the query string and defaults to false, so a plain GET
            // includes inactive aggregates. Each item becomes an int-string pair as the mapping
            // profile defines it.
            var list = await _aggregateRepository.GetAllAsync(excludeInactive).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(list));
        }

        [HttpGet("detailed"), FeatureAuthorize(FeatureCode.CanSeeViewSettings)]
        public async Task<IActionResult> AllDetailedAsync()
        {
            // Unlike AllAsync, this always passes false, so the detailed list never drops inactive
            // aggregates and offers no filter.
            var list = await _aggregateRepository.GetAllAsync(false).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<CalculationListItemResponse>>(list));
        }

        [HttpGet("deleted"), FeatureAuthorize(FeatureCode.AggregatesEdit, FeatureCode.CanSeeViewSettings, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> GetDeletedAsync()
        {
            // The deleted list is returned straight from the repository, without AutoMapper.
            return Ok(await _aggregateRepository.GetDeletedAsync().ConfigureAwait(false));
        }

        [HttpGet("{aggregateId:int}"), FeatureAuthorize(FeatureCode.AggregatesEdit, FeatureCode.CanSeeViewSettings, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> GetAsync(int aggregateId)
        {
            var aggregate = await _aggregateManager.GetAsync(aggregateId).ConfigureAwait(false);

            return Ok(_mapper.Map<AggregateResponse>(aggregate));
        }

        [HttpPut("{aggregateId:int}"), RoleAuthorize(Role.SuperAdministrator), FeatureAuthorize(FeatureCode.AggregatesEdit, FeatureCode.CanSeeViewSettings, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> UpdateAsync(AggregateRequest aggregateRequest)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The aggregate to change is taken from the mapped request body. The aggregateId route
            // segment is not read by this action.
            Aggregate aggregate = _mapper.Map<Aggregate>(aggregateRequest);

            await _aggregateManager.UpdateAsync(aggregate, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost(""), RoleAuthorize(Role.SuperAdministrator), FeatureAuthorize(FeatureCode.AggregatesEdit, FeatureCode.CanSeeViewSettings, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> AddAsync(AggregateRequest aggregateRequest)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            Aggregate aggregate = _mapper.Map<Aggregate>(aggregateRequest);

            // The int the manager returns becomes the response body.
            int response = await _aggregateManager.AddAsync(aggregate, userPrincipalities).ConfigureAwait(false);

            return Ok(response);
        }

        [HttpDelete("{aggregateId:int}"), RoleAuthorize(Role.SuperAdministrator), FeatureAuthorize(FeatureCode.AggregatesEdit, FeatureCode.CanSeeViewSettings, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> DeleteAsync(int aggregateId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Only the id and the caller's principalities reach the manager, and the response
            // carries no body.
            await _aggregateManager.DeleteAsync(aggregateId, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPut("{aggregateId:int}/restore"), RoleAuthorize(Role.SuperAdministrator), FeatureAuthorize(FeatureCode.AggregatesEdit, FeatureCode.CanSeeViewSettings, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> RestoreAsync(int aggregateId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Restore mirrors delete: the id and the principalities go to the manager, and an
            // empty OK follows.
            await _aggregateManager.RestoreAsync(aggregateId, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost("validatename"), RoleAuthorize(Role.SuperAdministrator), FeatureAuthorize(FeatureCode.AggregatesEdit, FeatureCode.CanSeeViewSettings, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            var aggregate = await _aggregateRepository.GetDuplicateByNameAsync(validateObject.Name).ConfigureAwait(false);
            // A match yields Exists true with the match's ID and its bDeleted flag, so a caller
            // can tell a deleted duplicate from a live one. With no match, only Exists is set, to
            // false, and ExistingObjectId and IsDeleted keep their defaults.
            var response = aggregate is not null
                ? new ObjectExistsResponse { ExistingObjectId = aggregate.ID, Exists = true, IsDeleted = aggregate.bDeleted }
                : new ObjectExistsResponse { Exists = false };
            return Ok(response);
        }

        [HttpGet("frequencies"), FeatureAuthorize(FeatureCode.AggregatesEdit, FeatureCode.CanSeeViewSettings, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> GetFrequenciesAsync()
        {
            // Frequencies come from the manager rather than the repository and are mapped into
            // AggregateFrequencyResponse items.
            var list = await _aggregateManager.GetFrequenciesAsync().ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<AggregateFrequencyResponse>>(list));
        }

        /// <summary>
        /// This action carries two FeatureAuthorize attributes: one naming CanSeeViewSettings
        /// alone, and one naming AggregatesEdit or CanSeeViewSettings with the OR condition.
        /// </summary>
        [HttpGet("{aggregateId:int}/history"), FeatureAuthorize(FeatureCode.CanSeeViewSettings), FeatureAuthorize(FeatureCode.AggregatesEdit, FeatureCode.CanSeeViewSettings, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> GetAuditHistoryAsync(int aggregateId)
        {
            var auditHistory = await _aggregateAuditHistoryManager.GetHistoryAsync(aggregateId).ConfigureAwait(false);
            // History entries are mapped into the same AuditHistoryResponse type that the batch
            // history endpoint uses.
            var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistory);
            return Ok(response);
        }

    }
}
