/*
 * Stores and clears per-database page state through IPageStateService, with the database id taken
 * from the route. Posting an obligation group id saves it as the obligation page state, while
 * posting null removes that state. The DELETE action clears the state of a page named in the
 * route, and both actions answer 200 with true in every case.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Domain.Obligations;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Infrastructure
{
    [Route("api/{databaseId:int}/pagestate")]
    [ApiController]
    public class PageStateApiController : ControllerBase
    {
        private readonly IPageStateService _pageStateService;

        public PageStateApiController(IPageStateService pageStateService)
        {
            _pageStateService = pageStateService;
        }

        [HttpPost]
        [Route("obligation")]
        [RoleAuthorize(Role.Obligations)]
        [FeatureAuthorize(FeatureCode.ObligationListings)]
        public IActionResult SetObligationPageState(int databaseId, [FromBody] int? obligationGroupId)
        {
            // A null body means no group is chosen, so the stored state is removed rather than
            // saved with an empty id.
            if (obligationGroupId != null)
            {
                var state = new ObligationPageState
                {
                    ObligationGroupId = obligationGroupId.Value
                };

                _pageStateService.SetPageState(databaseId, Page.Obligation, state);
            }
            else
            {
                _pageStateService.RemovePageState(databaseId, Page.Obligation);
            }

            return Ok(true);
        }

        [HttpDelete]
        [Route("{page}")]
        public IActionResult ClearPageState(int databaseId, string page)
        {
            // Parsing ignores case, so "OBLIGATION" matches Page.Obligation, and Enum.TryParse
            // also accepts numeric strings; an unknown name removes nothing but still returns
            // Ok(true).
            if (Enum.TryParse<Page>(page, true, out var result))
            {
                _pageStateService.RemovePageState(databaseId, result);
            }

            return Ok(true);
        }
    }
}
