/*
 * MVC controller behind the "obligations" route that assembles the pages for browsing obligations,
 * their conditions, condition associations and calendar, plus the create and edit forms. Each
 * action takes the current database id from settings and the user's principalities from
 * UserPrincipalityFactory. It then fills ViewBag or a view model with ids, display data and role
 * flags from IRoleChecker before returning the action's default view. The class-level role
 * requirement applies to every action, and the attributes on each action add feature, role or
 * per-object checks on top. None of the actions change data; they only gather what the views
 * render.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Domain;
using RENBEBEX.PrinoNex.Domain.Enums;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.PrinoNex.Models.ViewModels.Obligations;
using RENBEBEX.PrinoNex.Services.Interfaces;
using Microsoft.AspNetCore.Mvc;
using Object = RENBEBEX.BOL.ObjectType;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers;

[Route("obligations")]
[RoleAuthorize(Role.ObligationUser)]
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
    /// The response is marked no-store, so the landing page is rebuilt on every visit rather than
    /// served from a cache.
    /// </summary>
    [HttpGet("")]
    [ResponseCache(NoStore = true, Duration = 0)]
    [FeatureAuthorize(FeatureCode.ViewObligation)]
    public async Task<ActionResult> Index()
    {
        var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

        ViewBag.DatabaseId = _settings.CurrentDatabaseID;
        ViewBag.UserId = userPrincipalities.GetUserId();
        ViewBag.FilterAvailable = _filterService.HasCurrentFilter(ViewBag.DatabaseId);
        // The flag depends only on whether a "NoAccess" entry exists in TempData, not on its
        // value.
        ViewBag.NoAccess = TempData.ContainsKey("NoAccess");
        // The view only needs a yes or no, so the user's group count is reduced to "more than
        // zero".
        ViewBag.HasAccessToAtLeastOneGroup = (await _obligationRepository.CountGroupsForUserAsync(userPrincipalities).ConfigureAwait(false)) > 0;
        // Page state is looked up per database and page; when none has been saved it is null and
        // ObligationGroupId is left unset in ViewBag.
        ObligationPageState pageState = _pageStateService.GetPageState<ObligationPageState>(ViewBag.DatabaseId, Page.Obligation);
        if (pageState != null)
        {
            ViewBag.ObligationGroupId = pageState.ObligationGroupId;
        }
        ViewBag.IsAdmin = _roleChecker.HasAdmin(userPrincipalities);
        ViewBag.IsManager = _roleChecker.HasManager(userPrincipalities, ViewBag.DatabaseId);
        return View();
    }

    /// <summary>
    /// The object check runs on the route id before the action body, so the lookup below only runs
    /// for an obligation the check accepts.
    /// </summary>
    [HttpGet("{id:int}/Conditions")]
    [FeatureAuthorize(FeatureCode.ViewObligation)]
    [ObjectAuthorize(Object.Obligation, idParamName: "id", RedirectToHome = false, RedirectPath = "/Obligations")]
    public async Task<ActionResult> Conditions(int id)
    {
        var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
        ViewBag.DatabaseId = _settings.CurrentDatabaseID;
        ViewBag.ObligationId = id;

        var obligation = await _obligationRepository.GetObligationAsync(id).ConfigureAwait(false);
        ViewBag.ObligationName = obligation.Name;

        ViewBag.IsManager = _roleChecker.HasManager(userPrincipalities, ViewBag.DatabaseId);

        return View();
    }

    /// <summary>
    /// Creating requires the ObligationsUpdate role in addition to the class-level ObligationUser
    /// role.
    /// </summary>
    [Route("add")]
    [FeatureAuthorize(FeatureCode.ViewObligation)]
    [RoleAuthorize(Role.ObligationsUpdate)]
    public ActionResult Create()
    {
        var userPrincipalites = UserPrincipalityFactory.GetPrincipalities();
        var model = new CreateViewModel();
        model.IsPassThrough = userPrincipalites.FromPassthrough();
        // GetValueOrDefault turns a missing current database into 0 on the model, while Index and
        // Conditions pass the nullable value to ViewBag unchanged.
        model.DatabaseId = _settings.CurrentDatabaseID.GetValueOrDefault();
        model.ObjectTypeId = Object.Obligation.ToInt();
        model.IsManager = _roleChecker.HasManager(userPrincipalites, model.DatabaseId);

        return View(model);
    }


    /// <summary>
    /// The group segment is optional: "/obligations/12/edit/3" gives id 12 and group 3, while
    /// "/obligations/12/edit" leaves group null.
    /// </summary>
    [Route("{id:int}/edit/{group:int?}")]
    [FeatureAuthorize(FeatureCode.ViewObligation)]
    [ObjectAuthorize(Object.Obligation, idParamName: "id", RedirectToHome = false, RedirectPath = "/Obligations")]
    public ActionResult Edit(int id, int? group)
    {
        var userPrincipalites = UserPrincipalityFactory.GetPrincipalities();
        var model = new CreateViewModel();
        model.DatabaseId = _settings.CurrentDatabaseID.GetValueOrDefault();
        model.IsPassThrough = userPrincipalites.FromPassthrough();
        // The group goes into TempData rather than onto the model, and only when the route
        // supplies one.
        if (group.HasValue)
        {
            TempData["group"] = group;
        }
        // Edit fills the same model as Create; setting ObligationId is the step that differs
        // between them.
        model.ObligationId = id;
        model.ObjectTypeId = Object.Obligation.ToInt();
        model.IsManager = _roleChecker.HasManager(userPrincipalites, model.DatabaseId);

        return View(model);
    }

    /// <summary>
    /// Access is checked separately for the obligation and for the condition, each by its own route
    /// parameter.
    /// </summary>
    [HttpGet("{obligationId:int}/conditions/{conditionId:int}/associations")]
    [FeatureAuthorize(FeatureCode.ViewObligation)]
    [ObjectAuthorize(Object.Obligation, idParamName: "obligationId", RedirectToHome = false, RedirectPath = "/Obligations")]
    [ObjectAuthorize(Object.ObligationCondition, idParamName: "conditionId", RedirectToHome = false, RedirectPath = "/Obligations")]
    public async Task<ActionResult> Associations(int obligationId, int conditionId)
    {
        var userPrincipalties = UserPrincipalityFactory.GetPrincipalities();
        ObligationConditionDetailsViewModel model = new ObligationConditionDetailsViewModel();
        model.DatabaseId = _settings.CurrentDatabaseID.GetValueOrDefault();
        model.IsPassthrough = userPrincipalties.FromPassthrough();

        model.Obligation = await _obligationRepository.GetObligationAsync(obligationId).ConfigureAwait(false);
        model.ConditionAssociationsModel.Condition = await _obligationConditionRepository.GetObligationConditionAsync(conditionId).ConfigureAwait(false);

        model.ConditionAssociationsModel.IsManager = _roleChecker.HasManager(userPrincipalties, model.DatabaseId);

        return View(model);
    }

    [HttpGet("{obligationId:int}/calendar")]
    [FeatureAuthorize(new[] { FeatureCode.ViewObligation, FeatureCode.ViewObligationCalendar }, Condition = BooleanCondition.And)]
    [ObjectAuthorize(Object.Obligation, idParamName: "obligationId", RedirectToHome = false, RedirectPath = "/Obligations")]
    public ActionResult Calendar(int obligationId)
    {
        ViewBag.DatabaseId = _settings.CurrentDatabaseID;
        ViewBag.ObligationId = obligationId;

        return View();
    }
}
