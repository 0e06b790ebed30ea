/*
 * Groups an importer's batches by the date they were sampled, matching the imported-date page
 * endpoint in every other respect. GetPageAsync validates the sort and asks the repository for one
 * page of batches for a single sample day. It maps them to SampledDateResponse items and wraps
 * them with the last page number and the total row count.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Importing;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    [FeatureAuthorize(FeatureCode.CanManageImporters)]
    [ObjectAuthorize(ObjectType.Selection)]
    [Route("api/{databaseId:int}/selections/{selectionid:int}/importers/{importerId:int}/sampled")]
    [ApiController]
    public class SelectionImporterSampledDateApiController : ControllerBase
    {
        #region private properties and constructor

        private readonly IBatchCalendarRepository _batchCalendarRepository;
        private readonly IMapper _mapper;
        private readonly IPaginationService _paginationService;

        public SelectionImporterSampledDateApiController(IBatchCalendarRepository batchCalendarRepository, IMapper mapper, IPaginationService paginationService)
        {
            _batchCalendarRepository = batchCalendarRepository;
            _mapper = mapper;
            _paginationService = paginationService;
        }
        #endregion

        /// <summary>
        /// Page, size, direction and sort follow the date segments. When direction and sort are
        /// left out, they default to ASC and fileName.
        /// </summary>
        [Route("{year:int}/{month:int}/{day:int}/{page=page}/{size=size}/{dir=ASC}/{sort=fileName}")]
        public async Task<IActionResult> GetPageAsync(int selectionId, int importerId, int year, int month, int day, int page, int size, string sort, string dir)
        {
            // A bad sort or direction returns 400 before any date is built or any query runs.
            if (!IsValidSort(sort, dir))
            {
                return BadRequest();
            }

            // For example, sort=fileName with dir=ASC gives "fileName ASC", which the repository
            // receives as the sort column.
            var sortColumn = $"{sort} {dir}";
            var fileBatchesPage = await _batchCalendarRepository.GetBatchesForImporterBySelectionAndSampleDatePagedAsync(selectionId,
                                                                                                                        importerId,
                                                                                                                        new DateTime(year, month, day),
                                                                                                                        page,
                                                                                                                        size,
                                                                                                                        sortColumn)
                                                                .ConfigureAwait(false);
            var responses = _mapper.Map<List<SampledDateResponse>>(fileBatchesPage.Page);
            // The last page number comes from the total row count, not from the page length, so a
            // short final page still reports the full count.
            var totalPages = _paginationService.GetLastPageNumber(size, fileBatchesPage.TotalRows);
            var tableResponse = new SampleDateTableResponse(responses, totalPages, fileBatchesPage.TotalRows);
            return Ok(tableResponse);
        }

        /// <summary>
        /// Uses the same rule as the imported-date controller: a non-empty sort of ASCII letters,
        /// digits and underscores, and a direction of ASC or DESC in any case.
        /// </summary>
        private static bool IsValidSort(string sort, string dir)
        {
            return !string.IsNullOrEmpty(sort)
                   && sort.All(c => char.IsAsciiLetterOrDigit(c) || c == '_')
                   && (string.Equals(dir, "ASC", StringComparison.OrdinalIgnoreCase)
                       || string.Equals(dir, "DESC", StringComparison.OrdinalIgnoreCase));
        }
    }
}
