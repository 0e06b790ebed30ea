/*
 * Renders the selection editor view, passing values through ViewBag. These are the current
 * selection id, the database and filter selection ids, the MP5UserID value, whether the user may
 * create selections and the return location. The user's principalities are read once and shared by
 * the current-selection lookup and the creation check.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.FrontEnd;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.DAL;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Helpers.Factories;
using RENBEBEX.PrinoNex.Interfaces;
using RENBEBEX.PrinoNex.Interfaces.Services.Selections;
using RENBEBEX.PrinoNex.Services.Selections;
using System;
using System.Web.Mvc;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Analytics;
using RENBEBEX.PrinoNex.Reports.Helpers;
using HtmlHelper = RENBEBEX.PrinoNex.Helpers.HtmlHelper;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Authorize]
    [RoutePrefix("SelectionEditor")]
    public class SelectionEditorController : BaseController
    {
        private readonly IRoleManager _roleManager;
        private readonly ISelectionCreationSettingsService _selectionCreationSettingsService;
        private readonly IUserConfigurationManager _userConfigurationManager;
        /// <summary>
        /// This field is created directly rather than injected, so every settings value in this
        /// controller comes from this BOL.Settings instance.
        /// </summary>
        private BOL.Settings _settings = new BOL.Settings();

        public SelectionEditorController(
            IRoleManager roleManager,
            ISelectionCreationSettingsService selectionCreationSettingsService,
            IUserConfigurationManager userConfigurationManager
        )
        {
            _roleManager = roleManager;
            _selectionCreationSettingsService = selectionCreationSettingsService;
            _userConfigurationManager = userConfigurationManager;
            // Set in the constructor, so it already holds false before any action runs.
            this.PageNeedsSelections = false;
        }

        [Route("{id?}")]
        [Route("Index/{id?}")]
        [Route("Index/{id?}/{returnLocation}")]
        public ActionResult Index(string returnLocation)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            // RunSync blocks the request thread until the async lookup finishes, because the
            // action itself is synchronous.
            ViewBag.SelectionID = AsyncHelper.RunSync(_userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities));
            ViewBag.DatabaseID = _settings.CurrentDatabaseID;
            ViewBag.FilterSelectionID = _settings.GetFilterSelectionID();
            ViewBag.MP5UserID = _settings.MP5UserID;
            ViewBag.CanCreate = _selectionCreationSettingsService.CanCreateSelections(userPrincipalities, _settings.CurrentDatabaseID);
            // This is null when the matched route has no returnLocation segment.
            ViewBag.ReturnUrl = returnLocation;
            return View();
        }
    }
}
