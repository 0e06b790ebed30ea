/*
 * Serves the signed-in home page. It fills ViewBag with the access notice, the current database,
 * the admin flag, whether selections may be created and a NoSelection marker. Every check uses
 * principalities resolved once per request and the database id from the injected settings.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.PrinoNex.Controllers.Filters;
using RENBEBEX.PrinoNex.Interfaces.Services.Selections;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Authorize]
    [AjaxRedirectFilter]
    public class HomeController : BaseController
    {
        private readonly IRoleManager _roleManager;
        private readonly ISelectionManager _selectionManager;
        private readonly ISettings _settings;
        private readonly ISelectionCreationSettingsService _selectionCreationSettingsService;

        public HomeController(
            IRoleManager roleManager,
            ISelectionManager selectionManager,
            ISettings settings,
            ISelectionCreationSettingsService selectionCreationSettingsService)
        {
            _roleManager = roleManager;
            _selectionManager = selectionManager;
            _settings = settings;
            _selectionCreationSettingsService = selectionCreationSettingsService;

            PageNeedsSelections = false;
        }

        // GET: Home
        [HttpGet]
        [Route("members/home")]
        [Route("home")]
        public async Task<ActionResult> Index()
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            // The raw noaccess query value is passed through unchanged, and it is null when the
            // key is absent.
            ViewBag.NoAccess = Request.QueryString["noaccess"];
            ViewBag.DatabaseId = _settings.CurrentDatabaseID;
            ViewBag.IsAdministrator = _roleManager.HasAdmin(userPrincipalities);
            ViewBag.CanCreate = _selectionCreationSettingsService.CanCreateSelections(userPrincipalities, _settings.CurrentDatabaseID);

            // A noselection key in the query string sets the marker and skips the count query.
            // Otherwise the marker is set only when the user has zero selections, and NoSelection
            // stays null when neither case holds.
            if (Request.QueryString.AllKeys.Contains("noselection"))
            {
                ViewBag.NoSelection = "true";
            }
            else
            {
                var selectionCount = await _selectionManager.CountUsersSelectionsAsync(userPrincipalities).ConfigureAwait(false);

                if (selectionCount == 0)
                {
                    ViewBag.NoSelection = "true";
                }
            }

            return View();
        }
    }
}
