/*
 * Sends the browser on to another page. Index turns an item type and id into a redirect through a
 * builder chosen by ObjectRedirectFactory, and HomePage picks the start page for the signed-in
 * user. HomePage sends the _SUPERUSER account to administration and otherwise follows the home
 * page stored in the user's profile. When the profile names none of the handled pages, it falls
 * back on whether the user has the HomePage feature.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Controllers.Factories;
using RENBEBEX.PrinoNex.Services;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using HomePageOption = RENBEBEX.BOL.Enums.HomePage;

namespace RENBEBEX.PrinoNex.Controllers
{
    [IgnoreSelectionValidation]
    public class RedirectController : BaseController
    {
        private readonly IUserProfileManager _userProfileManager;

        public RedirectController
        (
            IUserProfileManager userProfileManager
        )
        {
            _userProfileManager = userProfileManager;
        }

        [HttpGet]
        [Route("Redirect/{itemType}/{id}")]
        public ActionResult Index(string itemType, int id)
        {
            // The builder that matches itemType builds the target URL from the id. When no builder
            // matches the type, the user is sent to the NotFound message page.
            var builderFactory = new ObjectRedirectFactory();

            var builder = builderFactory.GetBuilder(itemType);
            if (builder != null)
            {
                return Redirect(builder.GetRedirect(id));
            }
            else
            {
                return RedirectToAction("NotFound", "Message");
            }
        }

        /// <summary>
        /// Bound to the site root as well as to Redirect/homepage. NoStore keeps the redirect
        /// response from being stored, since its target depends on the current user's profile.
        /// </summary>
        [HttpGet("")]
        [HttpGet("Redirect/homepage")]
        [ResponseCache(NoStore = true, Duration = 0)]
        public async Task<ActionResult> HomePage()
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();

            // The account name is trimmed and upper-cased in the invariant culture, so letter case
            // and surrounding spaces do not stop the match.
            if (User.Identity.Name.Trim().ToUpperInvariant() == "_SUPERUSER")
            {
                return RedirectToAction("Index", "Administration");    
            }

            var profile = await _userProfileManager.GetAsync(principalities.GetUserId()).ConfigureAwait(false);
            {
                // Home page values that are not listed here fall through to the feature check
                // below.
                switch (profile.HomePage)
                {
                    case HomePageOption.Selections: return Redirect("~/Pages/Selections");
                    case HomePageOption.DataAnalysis: return Redirect("~/DataAnalysis");
                    case HomePageOption.Dashboards: return Redirect("~/Dashboard");
                    case HomePageOption.Favourites: return Redirect("~/Pages/Favourites");
                    case HomePageOption.DataEntry: return Redirect("~/DataEntry");
                }
            }

            // Users with the HomePage feature go to dashboards, and all others go to selections.
            var hasAccess = await FeatureCheckManager.HasAccessAsync(principalities, FeatureCode.HomePage).ConfigureAwait(false);
            if (hasAccess)
            {
                return Redirect("~/Dashboard");
            }
            else
            {
                return Redirect("~/Pages/Selections");
            }
        }
    }
}
