/*
 * Exposes HTTP endpoints over imported data rows and their batches for one database route segment.
 * These endpoints read the import log, page through a batch, inspect, resolve or audit a single
 * row, delete rows or whole batches, and recheck or accept a batch. Each action passes its route,
 * query or body values to one of three managers and maps the domain result to a response type
 * through AutoMapper. Actions that change data first get the caller's principalities from the
 * factory and pass them to the manager with the request values. The controller keeps no state
 * between requests beyond the injected services.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Importing;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Importing
{
    /// <summary>
    /// Every action needs the Manager role at class level and also has its own feature check:
    /// Importers for the log and upload deletion, and DataEntry for all the others.
    /// </summary>
    [ApiController]
    [Route("api/{databaseId:int}/importdata")]
    [RoleAuthorize(Role.Manager)]
    public class ImportDataApiController : ControllerBase
    {
        private readonly IImportDataManager _importDataManager;
        private readonly IMapper _mapper;
        /// <summary>
        /// Used both to resolve a row and to ask whether an alias can be created for an original
        /// value that did not match anything.
        /// </summary>
        private readonly IImportDataResolveManager _importDataResolveManager;
        /// <summary>
        /// Supplies the current user's principalities, which every data-changing action passes on
        /// to a manager.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IImportDataAuditHistoryManager _importDataAuditHistoryManager;

        public ImportDataApiController(IImportDataManager importDataManager, IMapper mapper, IImportDataResolveManager importDataResolveManager, IUserPrincipalityFactory userPrincipalityFactory, IImportDataAuditHistoryManager importDataAuditHistoryManager)
        {
            _importDataManager = importDataManager;
            _mapper = mapper;
            _importDataResolveManager = importDataResolveManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _importDataAuditHistoryManager = importDataAuditHistoryManager;
        }

        /// <summary>
        /// The query string supplies the date range, the status group and an optional importer; a
        /// null importerId is passed to the manager as it is.
        /// </summary>
        [HttpGet]
        [FeatureAuthorize(FeatureCode.Importers)]
        public async Task<IActionResult> GetLogAsync(DateTime fromDate, DateTime toDate, ImportStatusGroup statusGroup, int? importerId)
        {
            var data = await _importDataManager.GetLogAsync(fromDate, toDate, importerId, statusGroup).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<LogEntryResponse>>(data));
        }

        /// <summary>
        /// Removes one web upload by its id; no principalities are passed for this deletion.
        /// </summary>
        [HttpDelete("upload/{webUploadId:int}")]
        [FeatureAuthorize(FeatureCode.Importers)]
        public async Task<IActionResult> DeleteUploadAsync(int webUploadId)
        {
            await _importDataManager.DeleteUploadAsync(webUploadId).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// The row ids arrive in the body as a list of 64-bit ids and go to the manager together
        /// with the caller's principalities.
        /// </summary>
        [HttpPost("{batchId:int}/remove")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> DeleteRecordsAsync([FromBody] IEnumerable<long> importDataIds)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _importDataManager.DeleteAsync(importDataIds, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// Removes a whole batch by id rather than selected rows.
        /// </summary>
        [HttpDelete("{batchId:int}")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> DeleteAllAsync(int batchId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _importDataManager.DeleteAllAsync(batchId, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// Returns only the row count, which a client can combine with the row-range endpoint below
        /// to page through a batch.
        /// </summary>
        [HttpGet("{batchId:int}/totalrows")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> GetTotalRowsAsync(int batchId)
        {
            int total = await _importDataManager.GetTotalRowsAsync(batchId).ConfigureAwait(false);
            return Ok(total);
        }

        /// <summary>
        /// firstRow and lastRow go to the manager unchanged, and the manager decides how the bounds
        /// are treated.
        /// </summary>
        [HttpGet("{batchId:int}/{firstRow:int}/{lastRow:int}")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> GetAsync(int batchId, int firstRow, int lastRow)
        {
            var data = await _importDataManager.GetAsync(batchId, firstRow, lastRow).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<FilteredImportDataResponse>>(data));
        }

        /// <summary>
        /// After the row is mapped, this action sets a CanCreateAlias flag for each lookup field
        /// that is still unresolved, so the client learns which unmatched original values could get
        /// an alias.
        /// </summary>
        [HttpGet("{importDataId:long}")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> GetAsync(long importDataId)
        {
            var data = await _importDataManager.GetAsync(importDataId).ConfigureAwait(false);
            var response = _mapper.Map<ImportDataResponse>(data);

            // A null or zero VariableId counts as unresolved. The alias check runs only when the
            // original variable text is non-empty, and its answer is stored on the response.
            if (response.VariableId.GetValueOrDefault() == 0 && !string.IsNullOrEmpty(response.OriginalVariable))
            {
                // The alias is the original variable with the unit added in brackets when a unit
                // is present. For example, Lead with mg/l gives "Lead (mg/l)", and Lead with no
                // unit gives just "Lead".
                string variableAlias = response.OriginalVariable;
                if (!string.IsNullOrEmpty(response.OriginalUnit))
                {
                    variableAlias += " (" + response.OriginalUnit + ")";
                }
                response.CanCreateAliasForVariable = await _importDataResolveManager.CanCreateVariableAliasAsync(variableAlias).ConfigureAwait(false);
            }

            // Site, sample point, data source and sample type follow the same zero-or-null rule,
            // but each passes its original text as it stands, with nothing appended.
            if (response.SiteId.GetValueOrDefault() == 0 && !string.IsNullOrEmpty(response.OriginalSite))
            {
                response.CanCreateAliasForSite = await _importDataResolveManager.CanCreateSiteAliasAsync(response.OriginalSite).ConfigureAwait(false);
            }

            if (response.SamplePointId.GetValueOrDefault() == 0 && !string.IsNullOrEmpty(response.OriginalSamplePoint))
            {
                response.CanCreateAliasForSamplePoint = await _importDataResolveManager.CanCreateSamplePointAliasAsync(response.OriginalSamplePoint).ConfigureAwait(false);
            }

            if (response.DataSourceId.GetValueOrDefault() == 0 && !string.IsNullOrEmpty(response.OriginalDataSource))
            {
                response.CanCreateAliasForDataSource = await _importDataResolveManager.CanCreateDataSourceAliasAsync(response.OriginalDataSource).ConfigureAwait(false);
            }

            if (response.SampleTypeId.GetValueOrDefault() == 0 && !string.IsNullOrEmpty(response.OriginalSampleType))
            {
                response.CanCreateAliasForSampleType = await _importDataResolveManager.CanCreateSampleTypeAliasAsync(response.OriginalSampleType).ConfigureAwait(false);
            }

            // Flags for fields that were resolved, or that had no original text, keep whatever
            // value the mapper gave them.
            return Ok(response);
        }

        /// <summary>
        /// The mapped ResolveImportData goes to the resolve manager with the principalities and the
        /// request's ValueWasUpdated flag; its Id is read after ResolveAsync completes and is
        /// returned.
        /// </summary>
        [HttpPut("{importDataId:long}")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> UpdateAsync(ResolveImportDataRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var data = _mapper.Map<ResolveImportData>(request);
            await _importDataResolveManager.ResolveAsync(data, userPrincipalities, request.ValueWasUpdated).ConfigureAwait(false);
            return Ok(data.Id);
        }

        /// <summary>
        /// Returns the audit trail for one row, read from the audit history manager.
        /// </summary>
        [HttpGet("{importDataId:long}/history")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> GetAuditHistoryAsync(long importDataId)
        {
            var data = await _importDataAuditHistoryManager.GetHistoryAsync(importDataId).ConfigureAwait(false);
            var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(data);
            return Ok(response);
        }

        /// <summary>
        /// Asks the manager to recheck the batch on behalf of the current user, and returns Ok with
        /// no body.
        /// </summary>
        [HttpPut("{batchId:int}/recheck")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> RecheckAsync(int batchId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _importDataManager.RecheckAsync(userPrincipalities, batchId).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// CommitDuplicates from the body goes to the manager along with the batch id, and the
        /// accept result is mapped to AcceptDetailsResponse.
        /// </summary>
        [HttpPut("{batchId:int}/accept")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> AcceptAsync(int batchId, [FromBody] AcceptBatchRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var data = await _importDataManager.AcceptAsync(batchId, request.CommitDuplicates, userPrincipalities).ConfigureAwait(false);
            return Ok(_mapper.Map<AcceptDetailsResponse>(data));
        }

        /// <summary>
        /// Lists the records that the manager reports as duplicates of the given row.
        /// </summary>
        [HttpGet("{importDataId:long}/duplicates")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> GetDuplicatesAsync(long importDataId)
        {
            var data = await _importDataManager.GetDuplicatesAsync(importDataId).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<DuplicateImportDatumResponse>>(data));
        }
    }
}
