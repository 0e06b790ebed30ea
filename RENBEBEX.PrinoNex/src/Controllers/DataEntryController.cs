/*
 * Serves the data entry page to portal users who have any one of the five listed custom forms
 * features, since the condition is Or. It skips selection validation.
 */
namespace RENBEBEX.PrinoNex.Controllers
{
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using Interfaces.Filters;
    using Microsoft.AspNetCore.Mvc;

    // url: /DataEntry
    [RoleAuthorize(Role.PortalUser)]
    [FeatureAuthorize(FeatureCode.AppCustomForms,
                      FeatureCode.AppCustomFormsInitiate,
                      FeatureCode.AppCustomFormsContributions,
                      FeatureCode.AppCustomFormsEvaluate,
                      FeatureCode.AppCustomFormsRequests, Condition = RENBEBEX.BOL.Domain.Enums.Security.BooleanCondition.Or)]
    [IgnoreSelectionValidation]
    [Route("DataEntry")]
    public class DataEntryController : BaseController
    {
        // url: /
        // url: /Index
        [HttpGet("")]
        [HttpGet("{*.}")]
        [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true, Duration = -1)]
        public ActionResult Index()
        {
            // The catch-all route returns this same view for any path under /DataEntry. The
            // response is marked not to be cached or stored.
            return View();
        }
    }
}
