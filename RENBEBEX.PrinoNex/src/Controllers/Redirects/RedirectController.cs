/*
 * Works out where a user is sent. IndexAsync turns an item type and id into a path through a
 * builder that ObjectRedirectFactory picks. HomePageAsync picks the landing page for the site root
 * by checking, in order, the superuser name, the user's saved HomePage setting and dashboard
 * feature access, and falls back to the selections page.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Services.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Redirects;

public class RedirectController : BaseController
{


    private readonly IUserPersonalSettingsManager _userProfileManager;


    public RedirectController( IUserPersonalSettingsManager userProfileManager)
    {
        _userProfileManager = userProfileManager;
    }


    [HttpGet]
    [Route("Redirect/{itemType}/{id}")]
    public async Task<IActionResult> IndexAsync(string itemType, int id)
    {
        var redirector = new ObjectRedirectFactory();

        // A null builder means no builder exists for this item type, and the user is sent to the
        // NotFound message page instead.
        var builder = redirector.GetBuilder(itemType, HttpContext);

        if (builder != null)
        {
            var redirectPath = await builder.GetRedirectAsync(id).ConfigureAwait(false);
            return Redirect(redirectPath);
        }
      
        return RedirectToAction("NotFound", "Message");
    }


    [HttpGet("")]
    [HttpGet("Redirect/homepage")]
    [ResponseCache( NoStore = true, Duration = 0)]
    public async Task<ActionResult> HomePageAsync()
    {
        var principalities = UserPrincipalityFactory.GetPrincipalities();

        // The name is trimmed and upper-cased before the comparison, so " _superuser" also
        // matches. This account skips the personal settings lookup.
        if (User.Identity.Name.Trim().ToUpperInvariant() == "_SUPERUSER")
        {
            return RedirectToAction("Index", "Administration");
        }


        var settings = await _userProfileManager.GetAsync(principalities.GetUpdateParameters()).ConfigureAwait(false);


        // Any HomePage value without a case here falls through to the dashboard feature check
        // below.
        switch (settings.HomePage)
        {
            case HomePage.Dashboard:
                // The ~/ prefix makes these paths app-relative, so they are resolved against the
                // application's base path.
                return Redirect("~/Pages/dashboard");
            case HomePage.Datasets:
                return Redirect("~/Pages/Selections");
            case HomePage.Favourites:
                return Redirect("~/Pages/Favourites");
            case HomePage.CurrentDataSet:
                return Redirect("~/Pages/Data/analysis");
            case HomePage.DataEntry:
                return Redirect("~/DataEntry");
        }


        var allowedToSeeDashboards = await FeatureCheckManager.HasAccessAsync(principalities, FeatureCode.Dashboards)
            .ConfigureAwait(false);


        if (allowedToSeeDashboards)
        {
            return Redirect("~/Pages/dashboard");
        }


        return Redirect("~/Pages/Selections");
    }
}
