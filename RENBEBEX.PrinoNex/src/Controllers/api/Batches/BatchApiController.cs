/*
 * Serves HTTP endpoints for batches under one database route. They list outstanding batches, read
 * a batch's details, status, audit history and calculations, update its checked state, delete
 * committed or imported data, page table-builder rows and export. Each action hands its work to an
 * injected manager or repository and returns the result, mostly mapped through AutoMapper into
 * response models. Actions that change data first take the caller's principalities from the
 * factory and pass them down with the change.
 */
#region Imports

using AutoMapper;
using BOL.ClientData;
using RENBEBEX.BOL.ClientData.Importers;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Batches;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.TableBuilders;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Services.Calendars;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Exporting;
using RENBEBEX.PrinoNex.Models.Requests.Batches;
using RENBEBEX.PrinoNex.Models.Responses.Batch;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.TableBuilders;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using IAutoImportRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Importers.IAutoImportRepository;

#endregion

namespace RENBEBEX.PrinoNex.Controllers.api.Batches
{
    /// <summary>
    /// The int constraint on databaseId means only numeric segments reach these actions, but no
    /// action here binds databaseId, so it shapes the URL only.
    /// </summary>
    [Route("api/{databaseId:int}/batches")]
    [ApiController]
    public class BatchApiController(
        IBatchManager batchManager,
        IAutoImportRepository autoImportRepository,
        IBatchRepository batchRepository,
        ITranslationService translationService,
        IMapper mapper,
        IUserPrincipalityFactory userPrincipalityFactory,
        IBatchAuditHistoryManager batchAuditHistoryManager,
        IObjectLogRepository objectLogRepository,
        ITableBuilderManager tableBuilderManager,
        IExportResponseManager exportResponseManager)
        : ControllerBase
    {
        /// <summary>
        /// Each readonly field keeps one primary constructor parameter supplied by dependency
        /// injection.
        /// </summary>
        private readonly IBatchManager _batchManager = batchManager;
        private readonly IAutoImportRepository _autoImportRepository = autoImportRepository;
        private readonly IBatchRepository _batchRepository = batchRepository;
        private readonly ITranslationService _translationService = translationService;
        private readonly IMapper _mapper = mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory = userPrincipalityFactory;
        private readonly IBatchAuditHistoryManager _batchAuditHistoryManager = batchAuditHistoryManager;
        private readonly IObjectLogRepository _objectLogRepository = objectLogRepository;
        private readonly ITableBuilderManager _tableBuilderManager = tableBuilderManager;
        private readonly IExportResponseManager _exportResponseManager = exportResponseManager;

        [HttpGet(""), FeatureAuthorize(FeatureCode.CanSeeBatchList)]
        public async Task<IActionResult> GetOutstandingAsync()
        {
            // The manager's result is returned as is, without AutoMapper, so its shape is the
            // response shape.
            var outstandingBatches = await _batchManager.GetOutstandingAsync().ConfigureAwait(false);
            return Ok(outstandingBatches);
        }

        [HttpGet("{batchId}/details"), FeatureAuthorize(FeatureCode.CanSeeBatchVerificationScreen)]
        public async Task<IActionResult> GetAsync(int batchId)
        {
            // A missing batch is not an error here. With batch null, the response carries Id 0 and
            // a null Filename and Date, and Status is still looked up by passing the null batch to
            // GetStatusCode.
            var batch = await _batchRepository.GetAsync(batchId).ConfigureAwait(false);
            var response = new CalendarBatchSubsectionDetails
            {
                Id = batch?.Id ?? 0,
                Status = _translationService.GetTranslation("CalStatus_" + CalendarEventStatusService.GetStatusCode(batch)),
                Filename = batch?.Name,
                Date = batch?.DateAdded
            };
            return Ok(response);
        }

        [HttpGet("{batchId:int}/history"), RoleAuthorize(Role.GlobalAdministrator), FeatureAuthorize(FeatureCode.CanSeeViewSettings, FeatureCode.CanSeeBatchList, FeatureCode.CanSeeBatchDetails, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> GetAuditHistoryAsync(int batchId)
        {
            var auditHistory = await _batchAuditHistoryManager.GetHistoryAsync(batchId).ConfigureAwait(false);
            // Audit entries from the history manager are mapped element by element into
            // AuditHistoryResponse items.
            var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistory);
            return Ok(response);
        }

        [HttpGet("{batchId}/status"), FeatureAuthorize(FeatureCode.CanSeeBatchList), UnchangedCase]
        public IActionResult GetBatchStatus(int batchId)
        {
            // Unlike the other reads, this call is synchronous, so the request waits on the
            // manager without awaiting.
            var batchStatus = _batchManager.GetBatchStatus(batchId);
            return Ok(batchStatus);
        }

        [HttpGet("{batchId:int}"), FeatureAuthorize(FeatureCode.CanSeeViewSettings, FeatureCode.CanSeeBatchList, FeatureCode.CanSeeBatchDetails, Condition = BooleanCondition.OR)]
        public async Task<IActionResult> GetBatchAsync(int batchId)
        {
            var batch = await _batchManager.GetAsync(batchId).ConfigureAwait(false);
            BatchResponse response = _mapper.Map<BatchResponse>(batch);

            // The import name is not part of the mapped batch. When the batch has an AutoImportId,
            // every auto import is loaded and the first with a matching lAutoImportID supplies
            // AutoImportName. If none matches, AutoImportName keeps whatever the mapping set.
            if (batch.AutoImportId != null)
            {
                var autoImports = await _autoImportRepository.ListAllAsync().ConfigureAwait(false);
                Importer? autoImport = autoImports.FirstOrDefault(x => x.lAutoImportID == batch.AutoImportId);

                if (autoImport != null)
                {
                    response.AutoImportName = autoImport.sName;
                }
            }

            return Ok(response);
        }

        [HttpPut("{batchId:int}"), FeatureAuthorize(FeatureCode.CanSeeViewSettings)]
        public async Task<IActionResult> UpdateAsync(BatchUpdateRequest request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The batch to update is identified by request.Id from the body, not by the batchId
            // route segment. The caller's principalities go along with the checked flag, the
            // checker, the date and the document ids.
            await _batchManager.UpdateAsync(request.Id, request.HasBeenChecked, request.CheckedBy, request.DateChecked, request.DocumentIds, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("{batchId:int}/calculations"), FeatureAuthorize(FeatureCode.CanSeeViewSettings)]
        public async Task<IActionResult> GetCalculationsAsync(int batchId)
        {
            var calculations = await _batchManager.GetCalculationsAsync(batchId).ConfigureAwait(false);
            var response = _mapper.Map<IEnumerable<BatchCalculationResponse>>(calculations);
            return Ok(response);
        }

        [HttpDelete("{batchId:int}/committed"), FeatureAuthorize(FeatureCode.CanSeeBatchList, FeatureCode.CanSeeBatchDetails, Condition = BooleanCondition.OR), UnchangedCase]
        public async Task<IActionResult> DeleteCommittedAsync(int batchId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The manager returns a facility id for the removed committed batch, and that id
            // becomes the response body.
            int returnedFacilityId = await _batchManager.RemoveCommittedAsync(batchId, userPrincipalities).ConfigureAwait(false);
            return Ok(returnedFacilityId);
        }

        [HttpPost("deleteimporteddata"), FeatureAuthorize(FeatureCode.CanSeeViewSettings, FeatureCode.CanSeeBatchDetails, FeatureCode.CanSeeBatchVerificationScreen, Condition = BooleanCondition.OR), UnchangedCase]
        public async Task<IActionResult> DeleteImportedDataAsync([FromBody] int id)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The id arrives as a bare integer in the JSON body. Deletion runs synchronously
            // before the log entry is written, so if it throws, no Deleted entry is logged for the
            // batch.
            _autoImportRepository.DeleteImportedData(id, userPrincipalities);
            await _objectLogRepository.AddAsync(ObjectType.Batch, id, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
            return Ok(true);
        }

        [HttpGet("{batchId:int}/tablebuilders/{tableId:int}/{startRow:long}/{maxRows:long}")]
        public async Task<IActionResult> GetTableDataAsync(int batchId, int tableId, long startRow, long maxRows)
        {
            var response = new GetDataResponse();
            // startRow and maxRows pass straight through, so paging such as 0 and 50 for one page,
            // then 50 and 50 for the next, is the manager's to apply. AddRange relies on
            // GetDataResponse creating its Data list.
            response.Data.AddRange(await _tableBuilderManager.GetDataAsync(batchId, tableId, startRow, maxRows).ConfigureAwait(false));

            return Ok(response);
        }

        [HttpGet("{batchId:int}/export/{exportId:int}")]
        public async Task<IActionResult> ExportAsync(int exportId, int batchId, [FromQuery] FormatType format = FormatType.Excel)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The live Response object is handed to the export manager, and the IActionResult it
            // builds is returned. The batch id serves as both the exported object id and
            // rootObjectId, with no summary or interim. The format is read from the query string
            // and defaults to Excel.
            var response = await _exportResponseManager.ExportAsync(
                Response,
                exportId,
                format,
                ObjectType.Batch,
                batchId,
                summaryId: null,
                interimId: null,
                rootObjectId: batchId,
                userPrincipalities: userPrincipalities
            ).ConfigureAwait(false);

            return response;
        }
    }
}
