using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Datum;
using RENBEBEX.PrinoNex.Models.Responses.Datum;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    /// <summary>
    /// Provides API endpoints for retrieving threshold breach information related to a specific selection.
    /// </summary>
    [Route("api/{databaseId:int}/selections/{selectionId:int}/thresholds/{thresholdId:int}/breaches")]
    [FeatureAuthorize(FeatureCode.Datum)]
    [ObjectAuthorize(BOL.Domain.Enums.Objects.ObjectType.Selection, "selectionId")]
    [ApiController]
    public class SelectionThresholdBreachApiController : ControllerBase
    {
        private readonly IDataRepository _dataRepository;
        private readonly IMapper _mapper;
        private readonly IPaginationService _paginationService;

        public SelectionThresholdBreachApiController(IDataRepository dataRepository, IMapper mapper, IPaginationService paginationService)
        {
            _dataRepository = dataRepository;
            _mapper = mapper;
            _paginationService = paginationService;
        }

        /// <summary>
        /// Retrieves threshold breaches for the specified selection, threshold, and date.
        /// </summary>
        /// <param name="selectionId">The identifier of the selection.</param>
        /// <param name="thresholdId">The threshold rule identifier.</param>
        /// <param name="year">The event year.</param>
        /// <param name="month">The event month.</param>
        /// <param name="day">The event day.</param>
        /// <param name="page">The page number to retrieve (1-based). Use "page" for default.</param>
        /// <param name="size">The page size. Use "size" for default.</param>
        /// <param name="sort">The sort field. Use "ThresholdRule" for default.</param>
        /// <param name="dir">The sort direction (ASC/DESC).</param>
        /// <returns>
        /// Returns an <see cref="OkObjectResult"/> containing a list of <see cref="BreachDetailsResponse"/>.
        /// Returns <see cref="BadRequestObjectResult"/> if the date parameters are invalid.
        /// </returns>
        [Route("{year:int}/{month:int}/{day:int}/{page=page}/{size=size}/{dir=ASC}/{sort=ThresholdRule}")]
        public async Task<IActionResult> GetPageAsync(int selectionId, int thresholdId, int year, int month, int day, int page, int size, string sort, string dir)
        {
            string sortColumn = BuildSortExpression(sort, dir);
            // The int route constraints allow impossible dates such as month 13 or 30 February,
            // and this constructor throws ArgumentOutOfRangeException for them.
            DateTime eventDate = new(year, month, day);

            BOL.Domain.PagedResult<BOL.Domain.Data.BreachDetails> breachDetailsPagedResult = await _dataRepository.GetSelectionBreachedDataPagedDataAsync(selectionId, thresholdId, eventDate, page, size, sortColumn).ConfigureAwait(false);

            List<BreachDetailsResponse> breachRows = _mapper.Map<List<BreachDetailsResponse>>(breachDetailsPagedResult.Page);
            // The page count is derived from the requested size and the total row count, so the
            // client learns how many pages exist whichever page was returned.
            long lastPage = _paginationService.GetLastPageNumber(size, breachDetailsPagedResult.TotalRows);
            BreachTablePageResponse result = new(breachRows, lastPage, breachDetailsPagedResult.TotalRows);

            return Ok(result);
        }

        /// <summary>
        /// Retrieves threshold breaches for the specified selection using filtered paged data.
        /// </summary>
        /// <param name="request">The filtered request data containing filters and paging information.</param>
        /// <param name="selectionId">The identifier of the sample data selection.</param>
        /// <param name="thresholdId">The identifier of the threshold.</param>
        /// <returns>
        /// An <see cref="IActionResult"/> containing a <see cref="BreachTablePageResponse"/> with the mapped breach details and total pages.
        /// </returns>
        [Route("new")]
        public async Task<IActionResult> GetPageNewAsync(int selectionId, int thresholdId, [FromBody] BreachDetailsFilteredRequest request)
        {
            // The body's sort field and direction go through the same quoting and normalising as
            // in the route-based action.
            string sortColumn = BuildSortExpression(request.SortField, request.SortDirection);

            // Importances are passed through as an extra filter, so TotalRows counts only breaches
            // that match them.
            BOL.Domain.PagedResult<BOL.Domain.Data.BreachDetails> breachDetailsPagedResult = await _dataRepository.GetSelectionBreachedDataFilteredPagedAsync(selectionId, thresholdId, request.EventDate, request.Page, request.PageLength, sortColumn, request.Importances).ConfigureAwait(false);

            List<BreachDetailsResponse> breachRows = _mapper.Map<List<BreachDetailsResponse>>(breachDetailsPagedResult.Page);
            long lastPage = _paginationService.GetLastPageNumber(request.PageLength, breachDetailsPagedResult.TotalRows);
            BreachTablePageResponse result = new(breachRows, lastPage, breachDetailsPagedResult.TotalRows);

            return Ok(result);
        }

        /// <summary>
        /// Any direction other than "DESC" (case and surrounding spaces ignored), including null,
        /// becomes ASC. A blank column is returned as given plus the direction, so a null column
        /// yields " ASC". Otherwise one pair of outer brackets is stripped and inner ']' characters
        /// are doubled before re-wrapping. For example, "[Site]" with "desc" gives "[Site] DESC",
        /// and "a]b" gives "[a]]b] ASC". The length check keeps a lone "[" from being cut to an
        /// empty name.
        /// </summary>
        private static string BuildSortExpression(string column, string direction)
        {
            string sortDirection = string.Equals(direction?.Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
            if (string.IsNullOrWhiteSpace(column))
            {
                return column + " " + sortDirection;
            }

            string name = column.Trim();
            if (name.Length > 1 && name.StartsWith('[') && name.EndsWith(']'))
            {
                name = name.Substring(1, name.Length - 2);
            }

            return "[" + name.Replace("]", "]]") + "] " + sortDirection;
        }
    }
}
