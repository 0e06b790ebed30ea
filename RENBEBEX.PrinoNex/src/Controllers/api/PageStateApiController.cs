/*
 * Stores or clears per-database page state through the injected page-state service. A POST either
 * saves the obligation page's selected group or clears that page's state. A DELETE clears the
 * state of any page named in the URL. Both actions answer true whatever happens.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Domain;
using RENBEBEX.PrinoNex.Domain.Enums;
using RENBEBEX.PrinoNex.Services.Interfaces;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api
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
        [RoleAuthorize(RoleRequired = Role.CanView)]
        [FeatureAuthorize(new[] { FeatureCode.ObligationsManagement })]
        public IActionResult SetObligationPageState(int databaseId, [FromBody] int? obligationGroupId)
        {
            // A null body clears the obligation entry rather than saving a state with no group, so
            // posting null resets the page.
            if (obligationGroupId.HasValue)
            {
                var pageState = new ObligationPageState
                {
                    ObligationGroupId = obligationGroupId.Value
                };
                _pageStateService.SetPageState(databaseId, Page.Obligation, pageState);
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
            // The parse ignores case, so "obligation" and "Obligation" both match. A name that
            // matches no Page value is skipped, and the caller still gets true.
            if (Enum.TryParse(page, true, out Page result))
            {
                _pageStateService.RemovePageState(databaseId, result);
            }

            return Ok(true);
        }
    }
}
