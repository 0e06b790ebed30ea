/*
 * Serves the MVC pages for obligations under the "obligations" route: the index, an obligation's
 * conditions, the create and edit forms, a condition's associations and a calendar. Each action
 * reads the current database id from settings and, in most cases, the caller's principalities from
 * UserPrincipalityFactory. It turns these into flags such as manager or passthrough status and
 * hands them to the view through ViewBag or a view model. The class-level attributes apply to
 * every action, and most actions add feature and per-object authorization on top. Edit keeps an
 * optional group id in TempData so that a later request can read it.
 */
using ElmahCore;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Controllers;
using RENBEBEX.PrinoNex.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Domain.Obligations;
using RENBEBEX.PrinoNex.Interfaces.Services.Filters;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models.ViewModels.Obligations;
using RENBEBEX.PrinoNex.Services.Infrastructure;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using System;
using System.Threading.Tasks;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;

namespace RENBEBEX.PrinoNex.Controllers.Obligations
{
    /// <summary>
    /// These attributes apply to every action below; an action's own attributes add further checks,
    /// such as Create also requiring Role.Data.
    /// </summary>
    [Route("obligations")]
    [RoleAuthorize(Role.ReadOnly)]
    [IgnoreSelectionValidation]
    public class ObligationsController : BaseController
    {
        private readonly ISettings _settings;
        private readonly IObligationRepository _obligationRepository;
        private readonly IObligationConditionRepository _obligationConditionRepository;
        private readonly IObligationManager _obligationManager;
        private readonly IPageStateService _pageStateService;
        private readonly IFilterService _filterService;
        private readonly IRoleChecker _roleChecker;

        public ObligationsController(ISettings settings,
                                    IObligationRepository obligationRepository,
                                    IObligationConditionRepository obligationConditionRepository,
                                    IObligationManager obligationManager,
                                    IPageStateService pageStateService,
                                    IFilterService filterService,
                                    IRoleChecker roleChecker)
        {
            _settings = settings;
            _obligationRepository = obligationRepository;
            _obligationConditionRepository = obligationConditionRepository;
            _obligationManager = obligationManager;
            _pageStateService = pageStateService;
            _filterService = filterService;
            _roleChecker = roleChecker;
        }


        /// <summary>
        /// NoStore with a zero duration keeps the response out of caches, so each visit rebuilds
        /// the flags from the current TempData, page state and roles.
        /// </summary>
        [HttpGet("")]
        [ResponseCache(NoStore = true, Duration = 0)]
        [FeatureAuthorize(FeatureCode.Obligations)]
        public async Task<ActionResult> IndexAsync()
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();

            ViewBag.DatabaseId = _settings.CurrentDatabaseID;
            ViewBag.UserId = principalities.GetUserId();
            // ViewBag.DatabaseId is dynamic, so the nullable CurrentDatabaseID set just above
            // reaches HasCurrentFilter as it is.
            ViewBag.FilterAvailable = _filterService.HasCurrentFilter(ViewBag.DatabaseId);
            // Only the presence of the "NoAccess" key matters; its stored value is never read
            // here.
            ViewBag.NoAccess = TempData.ContainsKey("NoAccess");
            // The group count is reduced to a boolean, so a count of 3 and a count of 1 both give
            // true and 0 gives false.
            ViewBag.HasAccessToAtLeastOneGroup = await _obligationRepository.CountGroupsForUserAsync(principalities).ConfigureAwait(false) > 0;

            // Page state is looked up by database id and page; when none is stored, state is null
            // and ObligationGroupId is simply left out of ViewBag.
            ObligationPageState state = _pageStateService.GetPageState<ObligationPageState>(ViewBag.DatabaseId, Page.Obligation);

            if (state != null)
            {
                ViewBag.ObligationGroupId = state.ObligationGroupId;
            }

            // Admin status is checked from the principalities alone, while manager status below
            // also depends on the current database.
            ViewBag.IsAdmin = _roleChecker.HasAdmin(principalities);
            ViewBag.IsManager = _roleChecker.HasManager(principalities, ViewBag.DatabaseId);

            return View();
        }

        /// <summary>
        /// The ObjectAuthorize check on "id" runs before this action, so the obligation loaded
        /// below has already passed per-object authorization.
        /// </summary>
        [HttpGet("{id:int}/Conditions")]
        [FeatureAuthorize(FeatureCode.Obligations)]
        [ObjectAuthorize(ObjectType.Obligation, "id", RedirectToHome = false, RedirectPath = "/Obligations")]
        public async Task<ActionResult> ConditionsAsync(int id)
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();

            ViewBag.DatabaseId = _settings.CurrentDatabaseID;
            ViewBag.ObligationId = id;

            var obligation = await _obligationRepository.GetObligationAsync(id).ConfigureAwait(false);

            ViewBag.ObligationName = obligation.Name;
            ViewBag.IsManager = _roleChecker.HasManager(principalities, ViewBag.DatabaseId);

            return View();
        }

        [Route("add")]
        [FeatureAuthorize(FeatureCode.Obligations)]
        [RoleAuthorize(Role.Data)]
        public ActionResult Create()
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();
            var model = new CreateViewModel();

            model.IsPassThrough = principalities.FromPassthrough();
            // CurrentDatabaseID is nullable; without a current database the model gets 0, and that
            // 0 is also what HasManager receives.
            model.DatabaseId = _settings.CurrentDatabaseID ?? default(int);
            model.ObjectTypeId = (int)ObjectType.Obligation;
            model.IsManager = _roleChecker.HasManager(principalities, model.DatabaseId);

            return View(model);
        }

        [Route("{id:int}/edit/{group:int?}")]
        [FeatureAuthorize(FeatureCode.Obligations)]
        [ObjectAuthorize(ObjectType.Obligation, "id", RedirectToHome = false, RedirectPath = "/Obligations")]
        public ActionResult Edit(int id, int? group)
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();
            var model = new CreateViewModel();

            model.DatabaseId = _settings.CurrentDatabaseID ?? default(int);
            model.IsPassThrough = principalities.FromPassthrough();

            // The group is stored only when the route supplies it: /obligations/5/edit/3 puts 3
            // into TempData["group"], while /obligations/5/edit stores nothing.
            if (group.HasValue)
            {
                TempData["group"] = group;
            }

            model.ObligationId = id;
            model.ObjectTypeId = (int)ObjectType.Obligation;
            model.IsManager = _roleChecker.HasManager(principalities, model.DatabaseId);

            return View(model);
        }

        /// <summary>
        /// Both route ids are authorized separately, each by its own ObjectAuthorize attribute,
        /// before the obligation and condition are loaded.
        /// </summary>
        [HttpGet("{obligationId:int}/conditions/{conditionId:int}/associations")]
        [FeatureAuthorize(FeatureCode.Obligations)]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId", RedirectToHome = false, RedirectPath = "/Obligations")]
        [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId", RedirectToHome = false, RedirectPath = "/Obligations")]
        public async Task<ActionResult> AssociationsAsync(int obligationId, int conditionId)
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();
            var model = new ObligationConditionDetailsViewModel();

            model.DatabaseId = _settings.CurrentDatabaseID ?? default(int);
            model.IsPassthrough = principalities.FromPassthrough();
            model.Obligation = await _obligationRepository.GetObligationAsync(obligationId).ConfigureAwait(false);
            // The condition and the manager flag go into the nested ConditionAssociationsModel
            // rather than onto the outer view model.
            model.ConditionAssociationsModel.Condition = await _obligationConditionRepository.GetAsync(conditionId).ConfigureAwait(false);
            model.ConditionAssociationsModel.IsManager = _roleChecker.HasManager(principalities, model.DatabaseId);

            return View(model);
        }

        [HttpGet("{obligationId:int}/calendar")]
        [FeatureAuthorize(FeatureCode.Obligations, FeatureCode.ObligationsCalendarContributorAccess, Condition = BooleanCondition.Or)]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId", RedirectToHome = false, RedirectPath = "/Obligations")]
        public ActionResult Calendar(int obligationId)
        {
            // Unlike the other actions, the calendar reads no principalities and sets no role
            // flags; the view receives only the database and obligation ids.
            ViewBag.DatabaseId = _settings.CurrentDatabaseID;
            ViewBag.ObligationId = obligationId;

            return View();
        }
    }
}
