/*
 * Serves HTTP endpoints for data sources within one database's route: listing, fetching one,
 * adding, updating, archiving, restoring and deleting, plus name checks, associations, audit
 * history and aliases. Plain list reads go straight to the repository. Writes and caller-scoped
 * queries go through the data source manager, mostly with the caller's principalities taken from
 * the factory at the start of the action. AutoMapper turns request models into domain objects and
 * domain results into response models. Role, feature and cache attributes sit on the actions and
 * act outside the method bodies.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.DataSources;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.DataSources;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.DataSources;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.DataSources
{
    /// <summary>
    /// Every action URL starts with api/{databaseId}/datasources, and databaseId must be an
    /// integer; only GetAssociationsAsync binds it as a parameter. With ApiController, the complex
    /// DataSourceRequest parameters of AddAsync and UpdateAsync bind from the body without
    /// FromBody.
    /// </summary>
    [Route("api/{databaseId:int}/datasources")]
    [ApiController]
    public class DataSourceApiController: ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        /// <summary>
        /// The repository serves the unfiltered lists (all, archived, deleted) and the
        /// caller-scoped list; everything else goes through the managers.
        /// </summary>
        private readonly RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources.IDataSourceRepository _dataSourceRepository;
        private readonly RENBEBEX.BOL.Interfaces.Managers.DataSources.IDataSourceManager _dataSourceManager;
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IDataSourceAuditHistoryManager _dataSourceAuditHistoryManager;
        private readonly RENBEBEX.BOL.Interfaces.Managers.Aliases.IAliasManager _aliasManager;

        public DataSourceApiController(IMapper mapper, IUserPrincipalityFactory userPrincipalityFactory, 
            RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources.IDataSourceRepository dataSourceRepository, 
            IDataSourceManager dataSourceManager, IDataSourceAuditHistoryManager dataSourceAuditHistoryManager,
            IObjectAccessManager objectAccessManager, RENBEBEX.BOL.Interfaces.Managers.Aliases.IAliasManager aliasManager)
        {
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
            _dataSourceRepository = dataSourceRepository;
            _dataSourceManager = dataSourceManager;
            _objectAccessManager = objectAccessManager;
            _dataSourceAuditHistoryManager = dataSourceAuditHistoryManager;
            _aliasManager = aliasManager;
        }

        /// <summary>
        /// Returns the repository result as is, with no mapping and no principalities, so it is not
        /// narrowed to the caller here.
        /// </summary>
        [HttpGet("")]
        [ObjectCache(ObjectType = ObjectType.DataSource)]
        public async Task<IActionResult> GetAllAsync()
        {
            var dataSources = await _dataSourceRepository.GetAllAsync().ConfigureAwait(false);

            return Ok(dataSources);
        }

        /// <summary>
        /// POST is used so the StatusFilter can travel in the body; the caller's principalities go
        /// to the manager with it, and the manager's result is returned unmapped.
        /// </summary>
        [HttpPost("withstatus")]
        public async Task<IActionResult> ForUserWithStatusAsync([FromBody] StatusFilter statusFilter)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            var dataSources = await _dataSourceManager.GetForUserWithStatusFilterAsync(statusFilter, principalities).ConfigureAwait(false);

            return Ok(dataSources);
        }

        [HttpGet("archived")]
        [ObjectCache(ObjectType = ObjectType.DataSource)]
        public async Task<IActionResult> GetArchivedAsync()
        {
            var dataSources = await _dataSourceRepository.GetArchivedAsync().ConfigureAwait(false);

            return Ok(dataSources);
        }

        [HttpGet("deleted")]
        [ObjectCache(ObjectType = ObjectType.DataSource)]
        public async Task<IActionResult> GetDeletedAsync()
        {
            var dataSources = await _dataSourceRepository.GetDeletedAsync().ConfigureAwait(false);

            return Ok(dataSources);
        }

        [HttpGet("currentuser")]
        [ObjectCache(ObjectType = ObjectType.DataSource)]
        [UnchangedCase]
        public async Task<IActionResult> GetCurrentDetailedAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // The declared type shows that GetForUserAsync yields id-to-text pairs rather than
            // full data source objects, and those pairs are what the client receives.
            IEnumerable<KeyValuePair<int, string>> dataSources;

            dataSources = await _dataSourceRepository.GetForUserAsync(principalities).ConfigureAwait(false);

            return Ok(dataSources);
        }

        [HttpPut("{dataSourceId:int}")]
        [RoleAuthorize(Role.Write)]
        [FeatureAuthorize(FeatureCode.DataSources, FeatureCode.DataSourceName, FeatureCode.DataSourceGhostDataLength, Condition = BooleanCondition.And)]
        public async Task<IActionResult> UpdateAsync(DataSourceRequest dataSourceRequest)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            var dataSource = _mapper.Map<DataSource>(dataSourceRequest);

            // Audit fields are set after mapping, so they replace whatever the mapper put there;
            // DateTime.Now stamps server local time, not UTC.
            dataSource.UpdateUserId = principalities.GetDesktopUserId();
            dataSource.UpdateDate = DateTime.Now;

            // UpdateSelections goes to the manager beside the mapped entity, since the entity
            // alone does not carry it.
            await _dataSourceManager.UpdateAsync(dataSource, dataSourceRequest.UpdateSelections, principalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost("")]
        [RoleAuthorize(Role.Write)]
        [FeatureAuthorize(FeatureCode.DataSources, FeatureCode.DataSourceName, FeatureCode.DataSourceGhostDataLength, Condition = BooleanCondition.And)]
        public async Task<IActionResult> AddAsync(DataSourceRequest dataSourceRequest)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            var dataSource = _mapper.Map<DataSource>(dataSourceRequest);

            // Stamped the same way as in UpdateAsync before the manager adds the record; the
            // manager's return value is sent back to the client unchanged.
            dataSource.UpdateUserId = principalities.GetDesktopUserId();
            dataSource.UpdateDate = DateTime.Now;

            var result = await _dataSourceManager.AddAsync(dataSource, dataSourceRequest.UpdateSelections, principalities).ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// Retrieve all objects with specified association
        /// </summary>
        [HttpGet("{dataSourceId:int}/associations")]
        [RoleAuthorize(Role.Read)]
        [FeatureAuthorize(FeatureCode.DataSources, FeatureCode.DataSourceName, FeatureCode.DataSourceGhostDataLength, FeatureCode.DataSourceAssociations, Condition = BooleanCondition.And)]
        public async Task<IActionResult> GetAssociationsAsync(int dataSourceId, int databaseId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // The manager is asked by data source id only; the caller's principalities are applied
            // afterwards, on the mapped responses.
            var associations = await _dataSourceManager.GetAssociationsAsync(dataSourceId).ConfigureAwait(false);

            var associationsResponse = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);

            // The mapped list is replaced by the result of the access check for this caller and
            // database, so the client gets what that check returns rather than the raw mapping.
            associationsResponse = await _objectAccessManager.CheckObjectAccessAsync(associationsResponse, principalities, databaseId).ConfigureAwait(false);

            return Ok(associationsResponse);
        }

        [HttpGet("{dataSourceId:int}")]
        [RoleAuthorize(Role.Read)]
        [FeatureAuthorize(FeatureCode.DataSources, FeatureCode.DataSourceName, FeatureCode.DataSourceGhostDataLength, FeatureCode.DataSourceAssociations, Condition = BooleanCondition.And)]
        public async Task<IActionResult> GetAsync(int dataSourceId)
        {
            // No principalities are passed, so any per-user restriction on a single read comes
            // only from the attributes above.
            var dataSource = await _dataSourceManager.GetAsync(dataSourceId).ConfigureAwait(false);

            return Ok(_mapper.Map<DataSourceResponse>(dataSource));
        }

        [HttpDelete("{dataSourceId:int}")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.DataSources)]
        public async Task<IActionResult> DeleteAsync(int dataSourceId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // Deletion and the two state changes below pass principalities to the manager, which
            // does the work; each action returns an empty 200 when the call completes without
            // throwing.
            await _dataSourceManager.DeleteAsync(dataSourceId, principalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPut("{dataSourceId:int}/archive")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.DataSources, FeatureCode.DataSourceGhostDataLength, Condition = BooleanCondition.And)]
        [UnchangedCase]
        public async Task<IActionResult> ArchiveAsync(int dataSourceId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // Archived records are the ones GetArchivedAsync lists.
            await _dataSourceManager.ArchiveAsync(dataSourceId, principalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPut("{dataSourceId:int}/restore")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.DataSources, FeatureCode.DataSourceGhostDataLength, Condition = BooleanCondition.And)]
        [UnchangedCase]
        public async Task<IActionResult> RestoreAsync(int dataSourceId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // Undoes ArchiveAsync through the manager.
            await _dataSourceManager.RestoreAsync(dataSourceId, principalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost("validatename")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.DataSources, FeatureCode.DataSourceGhostDataLength, Condition = BooleanCondition.And)]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] DataSourceValidateNameRequest request)
        {
            // Passing DataSourceId along with the name lets the manager tell a record's own name
            // apart from a clash; a null result means no other match was found.
            var substance = await _dataSourceManager.ValidateNameAsync(request.Name, request.DataSourceId).ConfigureAwait(false);

            // Example: a match with ID 7, bDeleted false and status Archived gives Exists true,
            // ExistingObjectId 7 and IsDeleted true, while a null match gives only Exists false.
            ObjectExistsResponse response; 

            if (substance is null)
            {
                response = new ObjectExistsResponse
                {
                    Exists = false
                };
            } 
            else
            {
                // A clash is reported either way, and IsDeleted is set when the match is flagged
                // deleted or its status is Archived, so the client can tell a live clash from one with
                // a deleted or archived match.
                response = new ObjectExistsResponse
                {
                    ExistingObjectId = substance.ID,
                    Exists = true,
                    IsDeleted = substance.bDeleted || substance.lStatusID == (int)Status.Archived
                };
            }

            return Ok(response);

        }

        [HttpGet("{dataSourceId:int}/history")]
        [RoleAuthorize(Role.Read)]
        [FeatureAuthorize(FeatureCode.DataSources, FeatureCode.DataSourceName, FeatureCode.DataSourceGhostDataLength, Condition = BooleanCondition.And)]
        public async Task<IActionResult> GetAuditHistoryAsync(int dataSourceId)
        {
            // History rows are fetched by data source id and mapped one by one into
            // AuditHistoryResponse.
            var auditHistory = await _dataSourceAuditHistoryManager.GetHistoryAsync(dataSourceId).ConfigureAwait(false);

            var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistory);

            return Ok(response);
        }

        /// <summary>
        /// Get all aliases for given data source
        /// </summary>
        [HttpGet("{dataSourceId:int}/aliases")]
        [RoleAuthorize(Role.Write)]
        [FeatureAuthorize(FeatureCode.DataSources, FeatureCode.DataSourceGhostDataLength, Condition = BooleanCondition.And)]
        public async Task<IActionResult> GetAliasesAsync(int dataSourceId)
        {
            // Aliases are looked up by object type and id, so the same alias manager serves other
            // object types; here the type is always DataSource.
            var aliases = await _aliasManager.GetForObjectAsync(ObjectType.DataSource, dataSourceId).ConfigureAwait(false);

            var response = _mapper.Map<IEnumerable<AliasResponse>>(aliases);

            return Ok(response);
        }
    }
}
