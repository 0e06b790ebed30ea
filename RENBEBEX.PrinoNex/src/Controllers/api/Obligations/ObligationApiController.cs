/*
 * Serves obligations over HTTP under a route that carries a database id. It covers detail and
 * summary lists, single reads, create, update, delete and restore, name validation, report
 * listing, export URL generation and audit history. Each action does little itself: it maps
 * request models to domain objects with AutoMapper, calls the obligation, report or audit manager,
 * and maps the results back to response shapes. Write actions first fetch the caller's
 * principalities from the factory and hand them to the manager. Create and update then save
 * user-defined values as a second step, keyed by the obligation id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Requests.Obligations;
using RENBEBEX.PrinoNex.Models.Requests.Reports;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Interfaces.Managers;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    /// <summary>
    /// The feature check here applies to every action. Role checks are set per action, so actions
    /// without a RoleAuthorize attribute, such as GetAllAsync and GetReportsAsync, get no role
    /// check from this class.
    /// </summary>
    [Route("api/{databaseId:int}/obligations")]
    [ApiController]
    [FeatureAuthorize(FeatureCode.Obligations)]
    public class ObligationApiController : ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly IObligationManager _obligationManager;
        private readonly IObligationRepository _obligationsRepository;
        private readonly IReportManager _reportManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObligationAuditManager _obligationAuditManager;
        private readonly IUserDefinedValueSaveManager _userDefinedValueSaveManager;
        public ObligationApiController(
            IObligationRepository obligationsRepository,
            IObligationManager obligationManager,
            IMapper mapper,
            ICheckNameManager checkNameManager,
            ICustomUserDefinedFieldValueRepository udfValueRepository,
            IReportManager reportManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            IObligationAuditManager obligationAuditManager,
            IUserDefinedValueSaveManager userDefinedValueSaveManager)
        {
            _obligationsRepository = obligationsRepository;
            _obligationManager = obligationManager;
            _mapper = mapper;
            _reportManager = reportManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _obligationAuditManager = obligationAuditManager;
            _userDefinedValueSaveManager = userDefinedValueSaveManager;
        }

        /// <summary>
        /// Returns the manager's obligation objects unmapped, filtered by the caller's
        /// principalities. GetAllAsync below runs the same query but reduces the result to id and
        /// name pairs.
        /// </summary>
        [HttpGet]
        [RoleAuthorize(Role.ComplianceAdvisor)]
        [Route("details")]
        public async Task<IActionResult> GetDetailedAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var results = await _obligationManager.GetObligationsAsync(principalities).ConfigureAwait(false);

            return Ok(results);
        }
                
        [HttpGet]
        [Route("")]
        public async Task<IActionResult> GetAllAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            var results = await _obligationManager.GetObligationsAsync(principalities).ConfigureAwait(false);

            // Needs an AutoMapper map from obligations to KeyValuePair<int, string>. Without a
            // configured map, Map throws at run time instead of returning an empty list.
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results));
        }

        [HttpGet]
        [Route("groups/{groupId:int}")]
        [RoleAuthorize(Role.ComplianceAdvisor)]
        [ObjectAuthorize(ObjectType.ObligationGroup, "groupId")]
        public async Task<IActionResult> GetObligationsForGroupAsync(int groupId)
        {
            var result = await _obligationManager.GetObligationsByGroupIdAsync(groupId).ConfigureAwait(false);

            return Ok(result);
        }

        [HttpGet]
        [Route("{obligationId:int}")]
        [RoleAuthorize(Role.ComplianceAdvisor)]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
        public async Task<IActionResult> GetObligationAsync(int obligationId)
        {
            var obligation = await _obligationManager.GetAsync(obligationId).ConfigureAwait(false);

            // Unlike GetDetailedAsync, the domain object is mapped to ObligationResponse before it
            // is returned.
            var obligationResponse = _mapper.Map<ObligationResponse>(obligation);

            return Ok(obligationResponse);
        }

        [HttpGet]
        [Route("{obligationId:int}/name")]
        [RoleAuthorize(Role.ComplianceAdvisor)]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
        public async Task<IActionResult> GetNameAsync(int obligationId)
        {
            var obligation = await _obligationManager.GetAsync(obligationId).ConfigureAwait(false);

            // No null check follows GetAsync. If it returns null, reading Name throws.
            return Ok(obligation.Name);
        }

        [HttpPost]
        [Route("")]
        [RoleAuthorize(Role.RenbebexTeam)]
        public async Task<IActionResult> AddAsync(ObligationRequest obligationRequest)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // Principalities go to the manager alongside the mapped obligation, so the caller's
            // scope is applied when the obligation is added.
            var obligation = _mapper.Map<Obligation>(obligationRequest);

            // The new id returned here is what the user-defined values are saved against, so this
            // add must finish before that save.
            var obligationId = await _obligationManager.AddAsync(obligation, principalities).ConfigureAwait(false);

            // A null collection skips the save entirely. An empty collection still calls
            // UpdateAsync.
            if (obligationRequest.UserDefinedValues != null)
            {
                await _userDefinedValueSaveManager.UpdateAsync(obligationId, obligationRequest.UserDefinedValues).ConfigureAwait(false);
            }


            return Ok(obligationId);
        }

        [HttpPut]
        [Route("{id}")]
        [RoleAuthorize(Role.RenbebexTeam)]
        [ObjectAuthorize(ObjectType.Obligation, "id")]
        public async Task<IActionResult> UpdateAsync(int id,[FromBody] ObligationRequest obligationRequest)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            var obligation = _mapper.Map<Obligation>(obligationRequest);
            // Set after mapping, so the route id wins over any id the mapper produced from the
            // body.
            obligation.Id = id;

            var obligationId = await _obligationManager.UpdateAsync(obligation, principalities).ConfigureAwait(false);

            if (obligationRequest.UserDefinedValues != null)
            {
                // User-defined values are keyed by the route id, while the response returns the
                // value the manager gave back.
                await _userDefinedValueSaveManager.UpdateAsync(id, obligationRequest.UserDefinedValues).ConfigureAwait(false);
            }

            return Ok(obligationId);
        }

        [HttpPut]
        [Route("restore/{id}")]
        [RoleAuthorize(Role.RenbebexTeam)]
        [ObjectAuthorize(ObjectType.Obligation, "id")]
        public async Task<IActionResult> RestoreAsync(int id)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            await _obligationManager.RestoreAsync(id, principalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpDelete]
        [Route("{obligationId:int}")]
        [RoleAuthorize(Role.RenbebexTeam)]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
        public async Task<IActionResult> DeleteAsync(int obligationId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            var obligation = await _obligationsRepository.GetObligationAsync(obligationId).ConfigureAwait(false);

            // Principalities are passed so the manager can apply the caller's scope to the delete.
            await _obligationManager.DeleteAsync(obligationId, principalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost]
        [Route("validatename")]
        [RoleAuthorize(Role.RenbebexTeam)]
        public async Task<IActionResult> ValidateNameAsync(ObligationValidateNameRequest request)
        {
            var result = await _obligationManager.ValidateNameAsync(request.Name, request.ObligationId).ConfigureAwait(false);
            // A match returns its id and deleted flag; for example, a name held by deleted
            // obligation 12 gives Exists true, ExistingObjectId 12 and IsDeleted true. No match
            // gives Exists false with the other fields left at their defaults.
            var response = result != null
                ? new ObjectExistsResponse { ExistingObjectId = result.ID, Exists = true, IsDeleted = result.bDeleted}
                : new ObjectExistsResponse { Exists = false };

            return Ok(response);
        }

        [Route("reports")]
        [HttpGet]
        public async Task<IActionResult> GetReportsAsync(int databaseId)
        {
            // The configuration for the database is loaded first because the report lookup takes
            // it as an argument.
            var configuration = await _reportManager.GetConfigurationAsync(databaseId).ConfigureAwait(false);
            var reports = await _reportManager.GetReportsForObligationsAsync(databaseId, configuration).ConfigureAwait(false);
            // Each report becomes a pair whose key is its latest file name and whose value is its
            // display name.
            return Ok(reports.Select(x => new KeyValuePair<string, string>(x.GetLatestFileName(), x.DisplayName)));
        }

        [HttpPost]
        [Route("{obligationId:int}/exporturl")]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
        [UnchangedCase]
        public async Task<IActionResult> GenerateExportUrlAsync(int databaseId, int obligationId, ExportReportWithDatesRequest request)
        {
            // The report name, export type and date range from the body are passed through with
            // the route's database and obligation ids. The manager's result is returned as is.
            var result = await _reportManager.GenerateObligationExportUrlAsync(databaseId, request.ReportName, request.ExportType, obligationId, request.DateFrom, request.DateTo).ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// Repeats the class-level feature check and narrows the role to RegionalAdministrator for
        /// this action.
        /// </summary>
        [HttpGet("{obligationId:int}/history")]
        [RoleAuthorize(Role.RegionalAdministrator)]
        [FeatureAuthorize(FeatureCode.Obligations)]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
        public async Task<IActionResult> GetAuditHistoryAsync(int obligationId)
        {
            var data = await _obligationAuditManager.GetHistoryAsync(obligationId).ConfigureAwait(false);
            // Audit entries are mapped to AuditHistoryResponse items before they are returned.
            var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(data);

            return Ok(response);
        }
    }
}
