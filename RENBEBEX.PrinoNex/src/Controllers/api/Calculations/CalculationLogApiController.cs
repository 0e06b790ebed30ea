/*
 * Serves a paged, filtered view of the calculation log over HTTP. The single POST action forwards
 * each filter and paging field of the request to the calculation log manager. It maps the returned
 * domain entries to response models with AutoMapper and wraps them with a total row count taken
 * from the entries themselves.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Calculations
{
    /// <summary>
    /// Calculation log API controller.
    /// </summary>
    [Route("api/{databaseId:int}/calculationlog")]
    [ApiController]
    [FeatureAuthorize(FeatureCode.Administration_Factors)]
    [RoleAuthorize(Role.Administrator)]
    public class CalculationLogApiController : ControllerBase
    {
        private readonly ICalculationLogManager _calculationLogManager;
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationLogApiController"/> class.
        /// </summary>
        /// <param name="calculationLogManager">Calculation log manager.</param>
        /// <param name="mapper">Mapper.</param>
        public CalculationLogApiController(ICalculationLogManager calculationLogManager, IMapper mapper)
        {
            _calculationLogManager = calculationLogManager;
            _mapper = mapper;
        }

        /// <summary>
        /// Gets the calculation log entries using paging and filtering.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>The filtered log with paging.</returns>
        [HttpPost("")]
        public async Task<IActionResult> GetFilteredLogAsync(CalculationLogRequest request)
        {
            // The filter and paging values are passed positionally, so their order here must match
            // the manager's parameter order.
            var result =
                await _calculationLogManager.GetAsync(
                    request.UserId,
                    request.CalculationType,
                    request.CalculationId,
                    request.DateFilterType,
                    request.From,
                    request.To,
                    request.StartRow,
                    request.PageSize).ConfigureAwait(false);

            var rows = 0;
            // An empty result leaves the total at zero instead of calling First, which would throw
            // on an empty sequence.
            if (result.Any())
            {
                // The total is read from the first entry only, so every entry is expected to carry
                // the same count. For example, 25 entries whose first has TotalRows 340 give a
                // Page of 25 items and TotalRows 340.
                rows = result.First().TotalRows;
            }

            return Ok(
                new RENBEBEX.BOL.Domain.PagedResult<CalculationLogResponse>()
                {
                    Page = _mapper.Map<IEnumerable<CalculationLogResponse>>(result).ToList(),
                    TotalRows = rows
                });
        }
    }
}
