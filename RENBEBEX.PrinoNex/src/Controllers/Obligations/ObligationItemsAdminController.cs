/*
 * Serves the obligation management admin page, behind the Administrator role and ObjectManagement
 * feature attributes. Index reads the caller's principalities, sets a translated page header and a
 * flag telling the view whether the session came through passthrough, then returns the default
 * view.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Managers.Locales;
using RENBEBEX.PrinoNex.Models.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;

namespace RENBEBEX.PrinoNex.Controllers.Obligations;
[RoleAuthorize(BOL.Domain.Enums.Security.Role.Administrator)]
[FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.ObjectManagement)]
[Route("ObligationItemsAdmin")]
public class ObligationItemsAdminController : BaseController
{
    private ISettings _settings;
    private readonly IConfiguration _configuration;
    private IObligationRepository _obligationRepository;

    public ObligationItemsAdminController(IObligationRepository obligationRepository, ISettings settings,
        IConfiguration configuration)
    {
        _settings = settings;
        _configuration = configuration;
        _obligationRepository = obligationRepository;
    }

    [Route("")]
    [Route("Index")]
    public ActionResult Index()
    {
        var principalities = UserPrincipalityFactory.GetPrincipalities();

        // The header comes from the ObligationManagement translation key rather than a literal, so
        // it follows the user's language.
        ViewBag.PageHeader = Translation.TranslateAndFill(
            "ObligationManagement");
        ViewBag.IsPassthrough = principalities.FromPassthrough();
        return View();
    }
}
