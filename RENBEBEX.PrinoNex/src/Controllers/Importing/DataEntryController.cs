/*
 * Returns the same uncached view for "DataEntry" and every path beneath it, to users who have at
 * least one of the five listed features.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Importing;

[Route("DataEntry")]
[RoleAuthorize(Role.User)]
[FeatureAuthorize(FeatureCode.AddInspections, FeatureCode.AddRemediations, FeatureCode.Uploader, FeatureCode.AllowAccessToAutoImportsSelfService, FeatureCode.ReadOnlyEntry, Condition = BooleanCondition.Or)]
public class DataEntryController : BaseController
{
    [HttpGet("")]
    [HttpGet("{*.}")]
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true, Duration = -1)]
    public ActionResult Index()
    {
        return View();
    }
}
