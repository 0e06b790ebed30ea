/*
 * Serves paged lists of threshold breaches for one threshold on one calendar day, in a plain form
 * and in a form filtered by breach importance. Both actions follow the same path: build an
 * ordering string and a date from the route, fetch one page from the data repository, and map its
 * rows to breach responses. They then ask the pagination service for the last page number, using
 * the page size and the total row count. The response bundles the mapped rows, that last page
 * number and the total row count.
 */
namespace RENBEBEX.PrinoNex.Controllers.api.Thresholds
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using AutoMapper;

    using RENBEBEX.BOL.Domain.Enums.Thresholds;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
    using RENBEBEX.BOL.Interfaces.Services.Tables;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Models.Responses.Datum;

    using Microsoft.AspNetCore.Mvc;

    [ApiController]
    [Route("api/{databaseId:int}/thresholds/{thresholdId:int}/breaches")]
    [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.Visualisations)]
    public class ThresholdBreachApiController : ControllerBase
    {
        private readonly IDataRepository _dataRepository;
        private readonly IMapper _mapper;
        private readonly IPaginationService _paginationService;

        public ThresholdBreachApiController(IDataRepository dataRepository, IMapper mapper, IPaginationService paginationService)
        {
            this._dataRepository = dataRepository;
            this._mapper = mapper;
            this._paginationService = paginationService;
        }

        /// <summary>
        /// The route puts dir before sort, but the ordering string reverses them: with the
        /// defaults, a URL ending in ASC/ThresholdRule yields "ThresholdRule ASC".
        /// </summary>
        [HttpGet("{year:int}/{month:int}/{day:int}/{page=page}/{size=size}/{dir=ASC}/{sort=ThresholdRule}")]
        public async Task<IActionResult> GetPageAsync(int thresholdId, int year, int month, int day, int page, int size, string sort, string dir)
        {
            var sortString = $"{sort} {dir}";
            // DateTime throws ArgumentOutOfRangeException for impossible dates such as month 13 or
            // 30 February, before the repository is called.
            var dateValue = new DateTime(year, month, day);
            var pagedResult = await this._dataRepository.GetBreachedDataPagedDataAsync(thresholdId, dateValue, page, size, sortString).ConfigureAwait(false);
            List<BreachDetailsResponse> responsePage = this._mapper.Map<List<BreachDetailsResponse>>(pagedResult.Page);
            // The last page number comes from the requested size and the total row count, not from
            // the length of the returned page, so it reflects the whole result set.
            var pagingLast = this._paginationService.GetLastPageNumber(size, pagedResult.TotalRows);
            var pagedResponse = new BreachTablePageResponse(responsePage, pagingLast, pagedResult.TotalRows);
            return this.Ok(pagedResponse);
        }

        /// <summary>
        /// Works like GetPageAsync, except that the importance list from the body is also passed to
        /// the repository to narrow the breaches returned.
        /// </summary>
        [HttpPost("{year:int}/{month:int}/{day:int}/{page=page}/{size=size}/{dir=ASC}/{sort=ThresholdRule}/filtered")]
        public async Task<IActionResult> GetPageFilteredAsync(int thresholdId, int year, int month, int day, int page, int size, string sort, string dir, [FromBody] IEnumerable<BreachImportance> importances)
        {
            var sortString = $"{sort} {dir}";
            var dateValue = new DateTime(year, month, day);
            var pagedResult = await this._dataRepository.GetBreachedDataFilteredPagedAsync(thresholdId, dateValue, page, size, sortString, importances).ConfigureAwait(false);
            List<BreachDetailsResponse> responsePage = this._mapper.Map<List<BreachDetailsResponse>>(pagedResult.Page);
            var pagingLast = this._paginationService.GetLastPageNumber(size, pagedResult.TotalRows);
            var pagedResponse = new BreachTablePageResponse(responsePage, pagingLast, pagedResult.TotalRows);
            return this.Ok(pagedResponse);
        }
    }
}
