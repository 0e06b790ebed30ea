/*
 * Serves the calendar view of import batches for one importer in a selection, keyed by the date
 * the files were imported. GetPageAsync returns one sorted page of batches for a single day, as a
 * table response with the last page number and the row total. GetCalendarEventAsync turns the
 * aggregated batch for a requested date into one calendar event. Both work through the batch
 * calendar repository and AutoMapper, and both need the importer management feature plus selection
 * access.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Domain.Calendars;
using RENBEBEX.PrinoNex.Models.Requests.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;
using RENBEBEX.PrinoNex.Models.Responses.Importing;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    [FeatureAuthorize(FeatureCode.CanManageImporters)]
    [ObjectAuthorize(ObjectType.Selection)]
    [Route("api/{databaseId:int}/selections/{selectionId:int}/importers/{importerId:int}/imported")]
    [ApiController]
    public class SelectionImporterImportedDateApiController : ControllerBase
    {
        #region private properties and constructor

        private readonly IBatchCalendarRepository _batchCalendarRepository;
        private readonly IMapper _mapper;
        private readonly IPaginationService _paginationService;

        public SelectionImporterImportedDateApiController(IBatchCalendarRepository batchCalendarRepository, IMapper mapper, IPaginationService paginationService)
        {
            _batchCalendarRepository = batchCalendarRepository;
            _mapper = mapper;
            _paginationService = paginationService;
        }
        #endregion

        /// <summary>
        /// Year, month and day form a single calendar day. A combination that is not a real date,
        /// such as month 13, makes the DateTime constructor throw before the repository is called.
        /// </summary>
        [Route("{year:int}/{month:int}/{day:int}/{page=page}/{size=size}/{dir=ASC}/{sort=fileName}")]
        public async Task<IActionResult> GetPageAsync(int selectionId, int importerId, int year, int month, int day, int page, int size, string sort, string dir)
        {
            // Sort and direction are joined into one text column spec, so they are checked first.
            // Anything that fails the check gets a 400 with no repository call.
            if (!IsValidSort(sort, dir))
            {
                return BadRequest();
            }
            // For example, sort=fileName and dir=desc give "fileName desc"; the direction keeps
            // the caller's casing.
            var sortColumn = $"{sort} {dir}";
            var fileBatchesPage = await _batchCalendarRepository.GetBatchesForImporterBySelectionAndImportDatePagedAsync(selectionId,
                                                                                                                        importerId,
                                                                                                                        new DateTime(year, month, day),
                                                                                                                        page,
                                                                                                                        size,
                                                                                                                        sortColumn)
                                                                .ConfigureAwait(false);
            // Only the current page is mapped. TotalRows covers the whole day's result, and the
            // last page number is derived from it together with the page size.
            var dateResponses = _mapper.Map<List<ImportDateResponse>>(fileBatchesPage.Page);
            var totalPages = _paginationService.GetLastPageNumber(size, fileBatchesPage.TotalRows);
            var tableResponse = new ImportDateTableResponse(dateResponses, totalPages, fileBatchesPage.TotalRows);
            return Ok(tableResponse);
        }

        /// <summary>
        /// Accepts a sort that is non-empty and made only of ASCII letters, digits and underscores,
        /// with a direction of ASC or DESC in any case. For example, "file_name" with "Asc" passes,
        /// while "file name" or "fileName;" fails on the sort and "UP" fails on the direction.
        /// </summary>
        private static bool IsValidSort(string sort, string dir)
        {
            return !string.IsNullOrEmpty(sort)
                   && sort.All(c => char.IsAsciiLetterOrDigit(c) || c == '_')
                   && (string.Equals(dir, "ASC", StringComparison.OrdinalIgnoreCase)
                       || string.Equals(dir, "DESC", StringComparison.OrdinalIgnoreCase));
        }

        [HttpPost]
        [Route("calendarevent")]
        public async Task<IActionResult> GetCalendarEventAsync(int selectionId, int importerId, [FromBody] ImportedDateEventRequest request)
        {
            // The query window runs from one day before ForDate to one day after it; how the
            // bounds are treated is left to the repository.
            var fileBatches = await _batchCalendarRepository.GetBatchesAggregatedBySelectionAndImportDateAsync(selectionId,
                                                                                                               request.ForDate.AddDays(-1),
                                                                                                               request.ForDate.AddDays(1))
                                                            .ConfigureAwait(false);
            // Only the first aggregated batch for this importer is used. If none falls in the
            // window, calendarEvent stays null and that null is what Ok receives.
            var fileBatch = fileBatches.FirstOrDefault(x => x.AutoImportId == importerId);
            CalendarEvent? calendarEvent = null;
            if (fileBatch is not null)
            {
                // The wrapper pairs the batch with the AutoImport object type before it is mapped
                // to a CalendarEvent.
                var calendarBatch = new BatchCalendar<BatchAggregated> { Batch = fileBatch, ObjectType = ObjectType.AutoImport };
                calendarEvent = _mapper.Map<CalendarEvent>(calendarBatch);
            }
            return Ok(calendarEvent);
        }
    }
}
