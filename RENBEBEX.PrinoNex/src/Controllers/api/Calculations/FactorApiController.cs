/*
 * Exposes factor administration over HTTP under a per-database route. It lists active and deleted
 * factors, reads one, adds, updates, deletes and restores it, edits its grid, reads its audit
 * history and moves the grid to and from an Excel workbook. List and name lookups go straight to
 * the repository, while single reads and writes go through the factor manager, with AutoMapper
 * converting between request or response models and domain types. Every add, update, delete and
 * restore first fetches the current user's principalities from the factory and hands them to the
 * manager. The actions share no state beyond the injected services, so they can be called in any
 * order.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Calculations
{
    /// <summary>
    /// Factor API controller.
    /// </summary>
    [Route("api/{databaseId:int}/factors")]
    [ApiController]
    [RoleAuthorize(Role.Administrator)]
    public class FactorApiController : ControllerBase
    {
        /// <summary>
        /// Serves the plain reads: both lists, the name-clash check, and the factor lookups done
        /// before history and export.
        /// </summary>
        private readonly IFactorRepository _factorRepository;
        /// <summary>
        /// Handles single-factor reads, grid reads and writes, and every change to a factor record,
        /// which takes the caller's principalities.
        /// </summary>
        private readonly IFactorManager _factorManager;
        private readonly IFactorAuditHistoryManager _factorAuditHistoryManager;
        /// <summary>
        /// Builds the Excel grid file for export and reads an uploaded one on import.
        /// </summary>
        private readonly IFactorGridFileManager _factorGridFileManager;
        /// <summary>
        /// Supplies the current user's principalities, which the write actions pass on to the
        /// manager.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="FactorApiController"/> class.
        /// </summary>
        /// <param name="factorRepository">Factor repository.</param>
        /// <param name="factorManager">Factor manager.</param>
        /// <param name="factorAuditHistoryManager">Factor audit history manager.</param>
        /// <param name="factorGridFileManager">Factor grid file manager.</param>
        /// <param name="userPrincipalityFactory">User principality factory.</param>
        /// <param name="mapper">Mapper.</param>
        public FactorApiController(
            IFactorRepository factorRepository,
            IFactorManager factorManager,
            IFactorAuditHistoryManager factorAuditHistoryManager,
            IFactorGridFileManager factorGridFileManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            IMapper mapper)
        {
            _factorRepository = factorRepository;
            _factorManager = factorManager;
            _factorAuditHistoryManager = factorAuditHistoryManager;
            _factorGridFileManager = factorGridFileManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _mapper = mapper;
        }

        /// <summary>
        /// Gets all factors.
        /// </summary>
        /// <returns>All factors.</returns>
        [HttpGet("")]
        public async Task<IActionResult> GetAllAsync()
        {
            // This action has no feature attribute and the class has none, so only the class-level
            // role attribute guards it. Entities are returned without mapping.
            var result = await _factorRepository.GetAllAsync().ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// Gets all deleted factors.
        /// </summary>
        /// <returns>All deleted factors.</returns>
        [HttpGet("deleted")]
        [FeatureAuthorize(FeatureCode.Administration_Factors)]
        public async Task<IActionResult> GetDeletedAsync()
        {
            var result = await _factorRepository.GetDeletedAsync().ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// Gets the specified factor.
        /// </summary>
        /// <param name="factorId">Factor identifier.</param>
        /// <returns>The factor.</returns>
        [HttpGet("{factorId:int}")]
        [FeatureAuthorize(FeatureCode.Administration_Factors)]
        public async Task<IActionResult> GetAsync(int factorId)
        {
            // Unlike the list actions, the single factor is mapped to FactorResponse before it is
            // returned.
            var result = await _factorManager.GetAsync(factorId).ConfigureAwait(false);

            return Ok(_mapper.Map<FactorResponse>(result));
        }

        /// <summary>
        /// Updates a factor.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>An empty result.</returns>
        [HttpPut("{factorId:int}")]
        [RoleAuthorize(Role.Developer)]
        [FeatureAuthorize(FeatureCode.Administration_Factors)]
        public async Task<IActionResult> UpdateAsync(FactorRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The factor to update comes from the request body, which ApiController binds for
            // complex types, mapped to the domain type.
            var factor = _mapper.Map<RENBEBEX.BOL.Domain.Calculations.Factor>(request);
            await _factorManager.UpdateAsync(factor, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Adds a factor.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>The new unique identifier.</returns>
        [HttpPost("")]
        [RoleAuthorize(Role.Developer)]
        [FeatureAuthorize(FeatureCode.Administration_Factors)]
        public async Task<IActionResult> AddAsync(FactorRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var factor = _mapper.Map<RENBEBEX.BOL.Domain.Calculations.Factor>(request);
            // Whatever the manager returns for the new factor is sent back unchanged.
            var result = await _factorManager.AddAsync(factor, userPrincipalities).ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// Validates whether a factor name already exists.
        /// </summary>
        /// <param name="validateObject">Request.</param>
        /// <returns>Validation response.</returns>
        [HttpPost("validatename")]
        [RoleAuthorize(Role.Developer)]
        [FeatureAuthorize(FeatureCode.Administration_Factors)]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            var duplicateEntity = await _factorRepository.GetDuplicateByNameAsync(validateObject.Name).ConfigureAwait(false);
            if (duplicateEntity == null)
            {
                // No match: only Exists is set, and ExistingObjectId and IsDeleted keep their
                // defaults.
                return Ok(new ObjectExistsResponse()
                {
                    Exists = false
                });
            }

            // On a clash the response carries the existing factor's ID and its deleted flag, so
            // the caller can tell a clash with a deleted factor from one with an active factor.
            return Ok(new ObjectExistsResponse()
            {
                ExistingObjectId = duplicateEntity.ID,
                Exists = true,
                IsDeleted = duplicateEntity.bDeleted
            });
        }

        /// <summary>
        /// Deletes a factor.
        /// </summary>
        /// <param name="factorId">Factor identifier.</param>
        /// <returns>An empty result.</returns>
        [HttpDelete("{factorId:int}")]
        [RoleAuthorize(Role.Developer)]
        [FeatureAuthorize(FeatureCode.Delete, FeatureCode.Administration_Factors, Condition = BooleanCondition.AND)]
        public async Task<IActionResult> DeleteAsync(int factorId)
        {
            // The feature attribute's AND condition requires both the Delete and
            // Administration_Factors features. The manager receives the id together with the
            // caller's principalities.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _factorManager.DeleteAsync(factorId, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// Restores a factor.
        /// </summary>
        /// <param name="factorId">Factor identifier.</param>
        /// <returns>An empty result.</returns>
        [HttpPut("{factorId:int}/restore")]
        [RoleAuthorize(Role.Developer)]
        [FeatureAuthorize(FeatureCode.Delete, FeatureCode.Administration_Factors, Condition = BooleanCondition.AND)]
        public async Task<IActionResult> RestoreAsync(int factorId)
        {
            // Guarded like delete, with both features required, and routed through the manager
            // with the caller's principalities.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _factorManager.RestoreAsync(factorId, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// Gets the factor grid.
        /// </summary>
        /// <param name="factorId">Factor identifier.</param>
        /// <returns>The factor grid.</returns>
        [HttpGet("{factorId:int}/grid")]
        [FeatureAuthorize(FeatureCode.Administration_Factors)]
        public async Task<IActionResult> GetGridAsync(int factorId)
        {
            // The manager's grid is mapped to FactorGridResponse before it is returned.
            var result = await _factorManager.GetGridAsync(factorId).ConfigureAwait(false);

            return Ok(_mapper.Map<FactorGridResponse>(result));
        }

        /// <summary>
        /// Updates a factor grid.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>An empty result.</returns>
        [HttpPut("{factorId:int}/grid")]
        [RoleAuthorize(Role.Developer)]
        [FeatureAuthorize(FeatureCode.Administration_Factors)]
        public async Task<IActionResult> UpdateGridAsync(FactorGridRequest request)
        {
            var factor = _mapper.Map<RENBEBEX.BOL.Domain.Calculations.FactorGrid>(request);
            // Unlike the factor writes, this grid update passes no principalities to the manager.
            await _factorManager.UpdateGridAsync(factor).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Gets a factor audit history.
        /// </summary>
        /// <param name="factorId">Factor identifier.</param>
        /// <returns>The audit history.</returns>
        [HttpGet("{factorId:int}/history")]
        [RoleAuthorize(Role.Administrator)]
        [FeatureAuthorize(FeatureCode.Administration_Factors)]
        public async Task<IActionResult> GetAuditHistoryAsync(int factorId)
        {
            // The factor is looked up first, so history is fetched only for a factor the
            // repository returns.
            var factor = await _factorRepository.GetAsync(factorId).ConfigureAwait(false);

            // Stays null when the factor is missing, and that null is what reaches the mapper
            // below.
            IEnumerable<RENBEBEX.BOL.Domain.Audits.AuditHistory>? auditHistory = null;
            if (factor != null)
            {
                auditHistory = await _factorAuditHistoryManager.GetHistoryAsync(factorId).ConfigureAwait(false);
            }

            var result = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistory);

            return Ok(result);
        }

        /// <summary>
        /// Exports the factor grid.
        /// </summary>
        /// <param name="factorId">Factor identifier.</param>
        /// <returns>The factor grid export file.</returns>
        [HttpGet("{factorId:int}/exportgrid")]
        [RoleAuthorize(Role.Developer)]
        [FeatureAuthorize(FeatureCode.Administration_Factors)]
        public async Task<IActionResult> ExportGridAsync(int factorId)
        {
            // Export needs the factor record itself, both for the download name and as input to
            // the grid file manager.
            var factor = await _factorRepository.GetAsync(factorId).ConfigureAwait(false);
            if (factor != null)
            {
                // The download name is built from the factor's name, so a factor named Rates gives
                // factorgrid_Rates.xlsx.
                var fileName = "factorgrid_" + factor.Name + ".xlsx";
                var fileBytes = await _factorGridFileManager.ExportAsync(factor).ConfigureAwait(false);

                // A null byte array from the exporter gives 404, the same as a missing factor.
                // Otherwise the bytes are sent with the Office Open XML spreadsheet content type.
                return fileBytes != null
                    ? File(fileBytes, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", fileName)
                    : NotFound();
            }

            return NotFound();
        }

        /// <summary>
        /// Imports a factor grid.
        /// </summary>
        /// <param name="factorId">Factor identifier.</param>
        /// <param name="file">Import file.</param>
        /// <returns>The import result.</returns>
        [HttpPost("{factorId:int}/importgrid")]
        [RoleAuthorize(Role.Developer)]
        [FeatureAuthorize(FeatureCode.Administration_Factors)]
        public async Task<IActionResult> ImportGridAsync(int factorId, IFormFile file)
        {
            // The uploaded file's stream goes straight to the grid file manager with the route
            // factor id. No factor lookup is made here, and the import result is returned as is.
            var result = await _factorGridFileManager.ImportAsync(factorId, file.OpenReadStream()).ConfigureAwait(false);

            return Ok(result);
        }
    }
}
