/*
 * Serves import-date data for one importer: a sorted, paged table of batches imported on a given
 * day, and one calendar event for that importer near a given date. The table action builds a date
 * from route parts, passes paging and a combined sort string to the batch calendar repository, and
 * asks the pagination service for the last page. The calendar action fetches aggregates for a date
 * window without an importer filter and keeps this importer's entry.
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
using RENBEBEX.PrinoNex.Models.Responses.Calendar;
using RENBEBEX.PrinoNex.Models.Responses.Importing;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Importing;

[Route("api/{databaseId:int}/importers/{importerId:int}/imported")]
[FeatureAuthorize(FeatureCode.Batches)]
[ApiController]
public class ImporterImportedDateApiController : ControllerBase
{
    private readonly IBatchCalendarRepository _batchCalendarRepository;
    private readonly IMapper _mapper;
    private readonly IPaginationService _paginationService;

    public ImporterImportedDateApiController(IBatchCalendarRepository batchCalendarRepository,
        IMapper mapper,
        IPaginationService paginationService)
    {
        _batchCalendarRepository = batchCalendarRepository;
        _mapper = mapper;
        _paginationService = paginationService;
    }

    [HttpGet]
    [Route("{year:int}/{month:int}/{day:int}/{page=page}/{size=size}/{dir=ASC}/{sort=fileName}")]
    public async Task<IActionResult> GetPageAsync(int importerId, int year, int month, int day, int page, int size, string sort, string dir)
    {
        // Column and direction are joined with a space, so fileName and ASC give fileName ASC.
        var combinedSortString = sort + " " + dir;
        // An impossible date such as month 13 makes the DateTime constructor throw before any
        // query runs.
        var date = new DateTime(year, month, day);

        var batches = await _batchCalendarRepository.GetBatchesForImporterByImportDatePagedAsync(importerId, date, page, size, combinedSortString).ConfigureAwait(false);
        var responses = _mapper.Map<List<ImportDateResponse>>(batches.Page);
        var lastPageNumber = _paginationService.GetLastPageNumber(size, batches.TotalRows);
        var response = new ImportDateTableResponse(responses, lastPageNumber, batches.TotalRows);
        return Ok(response);
    }

    [HttpPost]
    [Route("calendarevent")]
    public async Task<IActionResult> GetCalendarEventAsync(int importerId, [FromBody] Models.Requests.Importing.ImportedDateEventRequest request)
    {
        // We have to do this because the dates are messy - front end needs to send dates as a single day, they can be very erratic
        var batches = await _batchCalendarRepository.GetBatchesAggregatedByImportDateAsync(request.ForDate.AddDays(-1), request.ForDate.AddDays(1)).ConfigureAwait(false);
        // The window runs from one day before ForDate to one day after, so 10 March gives 9 to 11
        // March. Only the first aggregate whose AutoImportId equals this importer is kept.
        var batch = batches.FirstOrDefault(x => x.AutoImportId == importerId);
        CalendarEvent? response = null;

        if (batch is not null)
        {
            var batchCalendar = new BatchCalendar<BatchAggregated>
            {
                Batch = batch,
                ObjectType = ObjectType.AutoImport
            };
            response = _mapper.Map<CalendarEvent>(batchCalendar);
        }

        // When nothing matches, the action still returns 200 with a null body.
        return Ok(response);
    }
}
