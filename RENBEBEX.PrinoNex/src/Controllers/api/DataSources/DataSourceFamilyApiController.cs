/*
 * Exposes HTTP endpoints for data source families under a database-scoped route, each action
 * making one main call on a manager or repository and returning the result with Ok. Most reads and
 * all writes go through the family manager, with AutoMapper turning request models into domain
 * objects and domain results into response models; the deleted list comes straight from the
 * repository. Add, update, restore, delete, the status query and the associations query first
 * fetch the caller's principalities from the factory. The add, update, restore, delete and status
 * calls pass them to the manager, while associations are mapped and then run through the object
 * access manager with the route's database id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.DataSources;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.DataSources;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.DataSources;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.DataSources
{
    /// <summary>
    /// Every action's URL begins with the database id segment, but only GetAssociationsAsync binds
    /// it as a parameter; the others ignore it.
    /// </summary>
    [Route("api/{databaseId:int}/datasourcefamilies")]
    [ApiController]
    public class DataSourceFamilyApiController : ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly IDataSourceFamilyRepository _dataSourceFamilyRepository;
        private readonly IDataSourceRepository _dataSourceRepository;
        private readonly IDataSourceFamilyManager _dataSourceFamilyManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        /// <summary>
        /// The alias among the using directives fixes this type to the PrinoNex security namespace,
        /// although the BOL security managers namespace is imported too.
        /// </summary>
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IDataSourceFamilyAuditHistoryManager _dataSourceFamilyAuditHistoryManager;
    
        public DataSourceFamilyApiController(IMapper mapper, IDataSourceFamilyRepository dataSourceFamilyRepository,
            IDataSourceRepository dataSourceRepository, IDataSourceFamilyManager dataSourceFamilyManager,
            IUserPrincipalityFactory userPrincipalityFactory, IObjectAccessManager objectAccessManager,
            IDataSourceFamilyAuditHistoryManager dataSourceFamilyAuditHistoryManager)
        {

            _mapper = mapper;
            _dataSourceFamilyRepository = dataSourceFamilyRepository;
            _dataSourceRepository = dataSourceRepository;
            _dataSourceFamilyManager = dataSourceFamilyManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _objectAccessManager = objectAccessManager;
            _dataSourceFamilyAuditHistoryManager = dataSourceFamilyAuditHistoryManager;
        }

        #region Get Methods

        [Route("{dataSourceFamilyId:int}")]
        [HttpGet]
        public async Task<IActionResult> GetAsync(int dataSourceFamilyId)
        {
            // No not-found branch exists here: whatever the manager returns is mapped and sent
            // with a 200 as is.
            DataSourceFamily dataSourceFamily = await _dataSourceFamilyManager.GetAsync(dataSourceFamilyId).ConfigureAwait(false);

            return Ok(_mapper.Map<DataSourceFamilyResponse>(dataSourceFamily));
        }

        [HttpGet("")]
        [ObjectCache(ObjectType = ObjectType.DataSourceFamily)]
        public async Task<IActionResult> GetAllAsync()
        {
            // The manager yields name pairs with children rather than full families, and they map
            // to the matching response type.
            IEnumerable<EntityNamePairWithChildren> dataSourceFamilies = await _dataSourceFamilyManager.GetAllAsync().ConfigureAwait(false);
            
            return Ok(_mapper.Map<IEnumerable<EntityNamePairWithChildrenResponse>>(dataSourceFamilies));
        }

        [HttpPost("withstatus")]
        public async Task<IActionResult> ForUserWithStatusAsync([FromBody] StatusFilter statusFilter)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            IEnumerable<EntityNamePairWithChildren> industries = await _dataSourceFamilyManager.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<EntityNamePairWithChildrenResponse>>(industries));
        }

        [HttpGet]
        [Route("deleted")]
        [RoleAuthorize(Role.ObjectsAdmin)]
        [FeatureAuthorize(FeatureCode.DataSourceManagement)]
        [ObjectCache(ObjectType = ObjectType.DataSourceFamily)]
        public async Task<IActionResult> GetDeletedAsync()
        {
            // Reads straight from the repository, bypassing the manager, and returns the id/name
            // pairs without any mapping.
            IEnumerable<KeyValuePair<int, string>> deletedIndustries = await _dataSourceFamilyRepository.GetDeletedAsync().ConfigureAwait(false);

            return Ok(deletedIndustries);
        }

        #endregion

        #region Add/Update Methods

        [Route("")]
        [HttpPost]
        [RoleAuthorize(Role.ObjectsAuthor)]
        [FeatureAuthorize(featureCodes: new[] { FeatureCode.DataSourceManagement, FeatureCode.EditTranslation }, Condition = BooleanCondition.Or)]

        public async Task<IActionResult> AddAsync(DataSourceFamilyRequest request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The new family is built from the request body, while UpdateSelections is read from
            // the request itself and handed to the manager alongside the mapped family.
            DataSourceFamily dataSourceFamily = _mapper.Map<DataSourceFamily>(request);

            int dataSourceFamilyId = await _dataSourceFamilyManager.AddAsync(dataSourceFamily, userPrincipalities, request.UpdateSelections)
                .ConfigureAwait(false);

            // Responds with the id the manager returns for the new family.
            return Ok(dataSourceFamilyId);
        }

        [Route("{dataSourceFamilyId:int}")]
        [HttpPut]
        [RoleAuthorize(Role.ObjectsAuthor)]
        [FeatureAuthorize(featureCodes: new[] { FeatureCode.DataSourceManagement, FeatureCode.EditTranslation },
           Condition = BooleanCondition.Or)]
        public async Task<IActionResult> UpdateAsync(DataSourceFamilyRequest request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            DataSourceFamily dataSourceFamily = _mapper.Map<DataSourceFamily>(request);

            await _dataSourceFamilyManager.UpdateAsync(dataSourceFamily, userPrincipalities, request.UpdateSelections)
                .ConfigureAwait(false);

            return Ok();
        }
        #endregion

        #region Restore Methods
        [Route("{dataSourceFamilyId:int}/restore")]
        [HttpPut]
        [RoleAuthorize(Role.ObjectsAuthor)]
        [FeatureAuthorize(FeatureCode.DataSourceManagement)]
        public async Task<IActionResult> RestoreAsync(int dataSourceFamilyId)
        {
            // Restore takes just the id and principalities; the ids returned by GetDeletedAsync
            // are the kind a client would pass here.
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            await _dataSourceFamilyManager.RestoreAsync(dataSourceFamilyId, userPrincipalities)
                .ConfigureAwait(false);

            return Ok();
        }
        #endregion

        #region Helper Methods
        [Route("validatename")]
        [HttpPost]
        [FeatureAuthorize(FeatureCode.DataSourceManagement)]
        public async Task<IActionResult> ValidateNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // Exists and ExistingObjectId are set from the name lookup, and IsDeleted is only ever
            // set to true, otherwise left as constructed; for example a match with Id 7 and Status
            // Deleted yields Exists true, ExistingObjectId 7, IsDeleted true.
            var objectExists = new ObjectExistsResponse();

            DataSourceFamily dataSourceFamily = await _dataSourceFamilyManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);

            if (dataSourceFamily != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = dataSourceFamily.Id;

                if (dataSourceFamily.Status == StatusState.Deleted)
                {
                    objectExists.IsDeleted = true;
                }
            }
            else
            {
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }

        [HttpGet]
        [Route("{dataSourceFamilyId:int}/associations")]
        [FeatureAuthorize(featureCodes: new[] { FeatureCode.DataSourceManagement, FeatureCode.EditTranslation },
           Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetAssociationsAsync(int dataSourceFamilyId, int databaseId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Associations are mapped to response objects before the access check because
            // CheckObjectAccessAsync takes response objects along with principalities and the
            // route's databaseId; its returned sequence replaces the mapped one.
            IEnumerable<AssociatedObject> associations = await _dataSourceFamilyManager.GetAssociationsAsync(dataSourceFamilyId).ConfigureAwait(false);

            IEnumerable<AssociatedObjectResponse> mappedAssociations = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);

            mappedAssociations = await _objectAccessManager.CheckObjectAccessAsync(mappedAssociations, userPrincipalities, databaseId).ConfigureAwait(false);

            return Ok(mappedAssociations);
        }

        [HttpGet]
        [Route("{dataSourceFamilyId:int}/history")]
        [RoleAuthorize(Role.ObjectsAdmin)]
        [FeatureAuthorize(FeatureCode.DataSourceManagement)]

        public async Task<IActionResult> GetAuditHistoryAsync(int dataSourceFamilyId)
        {
            // The audit history type is written fully qualified because its namespace is not among
            // the imports.
            IEnumerable<BOL.Domain.Audits.AuditHistory> auditHistory = await _dataSourceFamilyAuditHistoryManager.GetHistoryAsync(dataSourceFamilyId).ConfigureAwait(false);

            IEnumerable<AuditHistoryResponse> mappedHistory = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistory);

            return Ok(mappedHistory);
        }

        #endregion

        #region Delete Methods
        [HttpDelete]
        [Route("{dataSourceFamilyId:int}")]
        [RoleAuthorize(Role.ObjectsAuthor)]
        [FeatureAuthorize(FeatureCode.DataSourceManagement)]
        public async Task<IActionResult> DeleteAsync(int dataSourceFamilyId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The manager receives the principalities along with the id, and the action returns an
            // empty 200 once the call completes.
            await _dataSourceFamilyManager.DeleteAsync(dataSourceFamilyId, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }
        #endregion
    }
}
