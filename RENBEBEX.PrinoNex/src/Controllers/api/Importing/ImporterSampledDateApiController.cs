/*
 * Serves one importer's batches for a given sample date as a sorted, paged table, in the same
 * shape as the import-date table but queried by sample date. The date is built from route parts
 * and the sort column and direction are combined. The repository returns a page and a total row
 * count, and the count feeds the pagination service for the last page number.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Domain.Calendars;
using RENBEBEX.PrinoNex.Models.Requests.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;
using RENBEBEX.PrinoNex.Models.Responses.Importing;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Importing;

[Route("api/{databaseId:int}/importers/{importerId:int}/sampled")]
[FeatureAuthorize(FeatureCode.Batches)]
[ApiController]
public class ImporterSampledDateApiController : ControllerBase
{
    private readonly IBatchCalendarRepository _batchCalendarRepository;
    private readonly IMapper _mapper;
    private readonly IPaginationService _paginationService;

    public ImporterSampledDateApiController(
        IBatchCalendarRepository batchCalendarRepository,
        IMapper mapper,
        IPaginationService paginationService)
    {
        _batchCalendarRepository = batchCalendarRepository;
        _mapper = mapper;
        _paginationService = paginationService;
    }

    [Route("{year:int}/{month:int}/{day:int}/{page=page}/{size=size}/{dir=ASC}/{sort=fileName}")]
    public async Task<IActionResult> GetPageAsync(int importerId, int year, int month, int day, int page, int size, string sort, string dir)
    {
        // Produces a string such as fileName ASC from the separate sort and dir route values.
        var combinedSortString = sort + " " + dir;
        // Route values that form no real date, such as day 0, make the DateTime constructor throw.
        var date = new DateTime(year, month, day);

        var batches = await _batchCalendarRepository.GetBatchesForImporterBySampleDatePagedAsync(importerId, date, page, size, combinedSortString).ConfigureAwait(false);
        var responses = _mapper.Map<List<SampledDateResponse>>(batches.Page);
        // TotalRows counts every matching batch, not just this page, so the last page number
        // reflects the whole result.
        var lastPageNumber = _paginationService.GetLastPageNumber(size, batches.TotalRows);
        var response = new SampleDateTableResponse(responses, lastPageNumber, batches.TotalRows);
        return Ok(response);
    }
}
