/*
 * Serves the action plan pages: it lists and filters plans, shows one plan with its tasks and
 * breaches, lists breaches with severity summaries, and handles JSON-body calls that create,
 * delete, restore and update plans and tasks. Most actions go through the action centre or
 * selection repositories and return views whose models this controller fills with translated
 * labels, page lists and counts. Index, SiteActionPlan and the breach list share one paging
 * scheme, skip = size × page − size, with a fixed choice of 10, 25, 50 or 100 rows per page. The
 * current selection ID is shared state held by the user configuration manager. MPBreaches and
 * MPSiteActionPlans store it, and GetBreachesAsync (and PlanAsync in passthrough mode) read it
 * back, so the breach list depends on the last selection set. After a create, the response
 * re-renders either the site plan view or the breach view, depending on whether a site ID was
 * sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Interfaces;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Filters;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.ActionPlans;
using AutoMapper;
using RENBEBEX.PrinoNex.Models.ViewModels.ActionPlans;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using ActionPlan = RENBEBEX.BOL.ClientData.ActionCenter.ActionPlan;
using ActionPlanTask = RENBEBEX.BOL.ClientData.ActionCenter.ActionPlanTask;
using Breach = RENBEBEX.PrinoNex.Models.Breach;
using User = RENBEBEX.PrinoNex.Models.User;

namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// Every action is under the "ActionPlans" route prefix and behind the ActionPlans feature
    /// gate. Only Index, DeleteActionPlan and RestoreActionPlan also carry the SiteUser role
    /// requirement.
    /// </summary>
    [Route("ActionPlans")]
    [FeatureAuthorize(FeatureCode.ActionPlans)]
    public class ActionPlansController : BaseController
    {
        /// <summary>
        /// Paging defaults, used whenever the request leaves page size or page number out.
        /// DEFAULT_PAGE_SIZE is also the first entry of every page-size dropdown built below.
        /// </summary>
        private const int DEFAULT_PAGE_SIZE = 10;
        private const int DEFAULT_PAGE = 1;
        /// <summary>
        /// Default status filters for Index: every status is shown except deleted plans, which
        /// appear only when the caller asks for them.
        /// </summary>
        private const bool PLANS_SHOW_OPEN = true;
        private const bool PLANS_SHOW_INPROGRESS = true;
        private const bool PLANS_SHOW_CLOSED = true;
        private const bool PLANS_SHOW_UNASSIGNED = true;
        private const bool PLANS_SHOW_DELETED = false;
        private readonly IActionCentreRepository _actionCentreRepository;
        private readonly ILegacySelectionRepository _selectionRepository;
        private readonly IMapper _mapper;
        private readonly IUserConfigurationManager _userConfigurationManager;
        private readonly ISettings _settings;
        private readonly ITranslationService _translationService;
        private readonly IRoleChecker _roleChecker;

        /// <summary>
        /// Only stores the injected services; no work happens until an action runs.
        /// </summary>
        public ActionPlansController(
            IActionCentreRepository actionCentreRepository,
            ILegacySelectionRepository selectionRepository,
            ITranslationService translationSerice, IMapper mapper,
            IUserConfigurationManager userConfigurationManager, ISettings settings, IRoleChecker roleChecker)
        {
            _actionCentreRepository = actionCentreRepository;
            _selectionRepository = selectionRepository;
            _mapper = mapper;
            _userConfigurationManager = userConfigurationManager;
            _settings = settings;
            _translationService = translationSerice;
            _roleChecker = roleChecker;
        }

        /// <summary>
        /// Answers both "ActionPlans" and "ActionPlans/Index". Each missing query value falls back
        /// to the constants above, so a bare request shows page 1 of 10 with every non-deleted
        /// status.
        /// </summary>
        [HttpGet]
        [HttpGet("Index")]
        [RoleAuthorize(Role.SiteUser)]
        public ActionResult Index(int? lPageSize, int? lPageNumber, bool? ShowOpen, bool? ShowInProgress,
            bool? ShowClosed, bool? ShowUnassigned, bool? ShowDeleted, int? ActionPlanTypeID)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            var lPageSize1 = lPageSize ?? DEFAULT_PAGE_SIZE;
            var lPageNumber1 = lPageNumber ?? DEFAULT_PAGE;
            var showOpen = ShowOpen ?? PLANS_SHOW_OPEN;
            var showInProgress = ShowInProgress ?? PLANS_SHOW_INPROGRESS;
            var showClosed = ShowClosed ?? PLANS_SHOW_CLOSED;
            var showUnassigned = ShowUnassigned ?? PLANS_SHOW_UNASSIGNED;
            var showDeleted = ShowDeleted ?? PLANS_SHOW_DELETED;
            var ActionPlanTypeId = ActionPlanTypeID;

            // A null site ID is passed, so the list is built from all plans rather than one site's
            // plans.
            var viewModel = GetActionPlans(lPageSize1, lPageNumber1, showOpen, showInProgress, showClosed,
                showUnassigned, showDeleted, ActionPlanTypeId, null, userPrincipalities);
            
            return View(viewModel);
        }

        /// <summary>
        /// The ID is optional in the route only so that a bare "Plan" URL is caught and redirected
        /// to the list. NoStore keeps browsers from showing a stale copy after tasks change.
        /// </summary>
        [Route("Plan/{actionPlanId?}")]
        [ResponseCache(NoStore = true, Duration = 0)]
        public async Task<ActionResult> PlanAsync(int? actionPlanId)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            if (!actionPlanId.HasValue)
            {
                return RedirectToAction("Index");;
            }
            var lActionPlanId = actionPlanId ?? -1;

            var viewModel = new ActionPlanViewModel();
            // Takes the first Referer value, or an empty string when there is none. This keeps the
            // Contains checks below working without null checks.
            var referer = Request.Headers.Referer.Any() ? Request.Headers.Referer.First() : "";

            // Query details are copied into the model only when the referer contains
            // "DataAnalysis" and the query string is non-empty. Every other path resets
            // SelectionId and ACTIONCENTERSTATUS to empty and the flag to false.
            if (referer.Contains("DataAnalysis"))
            {
                if (Request.QueryString.HasValue)
                {
                    if (!string.IsNullOrEmpty(Request.QueryString.Value))
                    {
                        viewModel.QueryString = Request.QueryString.ToString() ;
                        viewModel.IAmComingFromTheDefaultPage = true;
                        // SELID is read by name from the query string.
                        viewModel.SelectionId = HttpUtility.ParseQueryString(Request.QueryString.Value)["SELID"];
                        // This value is read by position: it is the value of the second query
                        // parameter, whatever its name. For "?SELID=5&x=open" it yields "open";
                        // with only one parameter it yields null.
                        viewModel.ACTIONCENTERSTATUS = HttpUtility.ParseQueryString(Request.QueryString.Value)[1];
                        
                    }
                    else
                    {
                        viewModel.IAmComingFromTheDefaultPage = false;
                        viewModel.SelectionId = "";
                        viewModel.ACTIONCENTERSTATUS = "";
                    }

                }
                else
                {
                    viewModel.IAmComingFromTheDefaultPage = false;
                    viewModel.SelectionId = "";
                    viewModel.ACTIONCENTERSTATUS = "";
                }
            }
            else
            {
                viewModel.IAmComingFromTheDefaultPage=false;
                viewModel.SelectionId = "";
                viewModel.ACTIONCENTERSTATUS = "";
            }

            // Passthrough requests run after the referer block, so in that mode the stored
            // selection ID replaces any SELID taken from the query. The referer decides which
            // passthrough page the view links back to.
            if (userPrincipalities.FromPassthrough())
            {
                viewModel.MPFrameMode = true;
                viewModel.IsFromBreaches = referer.Contains("MPBreach");
                viewModel.IsFromSiteActionPlans = referer.Contains("MPSiteActionPlan");
                var lSelectionId = await _userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities).ConfigureAwait(false);

                viewModel.SelectionId = lSelectionId.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                viewModel.MPFrameMode = false;

            }

            

            // A null result means no plan exists with this ID, and the user is sent to the
            // not-found message page instead of an empty view.
            var dbActionPlan = GetActionPlan(lActionPlanId);

            if (dbActionPlan == null)
            {
                return RedirectToAction("NotFound", "Message");
            }

            // A plan tied to a site is flagged as non-breach for the view.
            if (dbActionPlan.lSiteID != null)
            {
                viewModel.IsNonBreach = true;
            }

            viewModel.ActionPlan = new Models.ActionPlan
            {
                lActionPlanID = lActionPlanId,
                sActionPlanName = dbActionPlan.sName,
                Tasks = GetTasksForActionPlan(lActionPlanId),
                Breaches = GetBreachesForActionPlan(lActionPlanId),
                IsDeleted = dbActionPlan.bDeleted
            };

            // A blank first entry is inserted so the task assignee dropdown can show no user. The
            // list is then wrapped again using Value/Text, because it now holds SelectListItem
            // objects rather than user rows.
            var users = _actionCentreRepository.GiveMeAllUsers();
            var usersSelectList = new SelectList(users, "lUserID", "sName").ToList();
            usersSelectList.Insert(0, new SelectListItem
            {
                Text = "",
                Value = ""
            });

            viewModel.Users = new SelectList(usersSelectList, "Value", "Text");

            viewModel.ActionPlanTaskStatusList = _actionCentreRepository.GetActionPlanTaskStatuses();

            // When any task of this plan carries an action URL, status ID 2 is removed from the
            // choices offered for its tasks.
            if (viewModel.ActionPlan.Tasks.Any(x => !string.IsNullOrEmpty(x.actionUrl)))
            {
                viewModel.ActionPlanTaskStatusList = viewModel.ActionPlanTaskStatusList.Where(x => x.lActionPlanTaskStatusID != 2).ToList();
            }

            // Names are replaced in place with translations looked up under the key
            // "ActionPlanTaskStatus_" plus the stored name.
            foreach (var status in viewModel.ActionPlanTaskStatusList)
            {
                status.sStatusName = _translationService.GetTranslation("ActionPlanTaskStatus_" + status.sStatusName);
            }

            // CurrentDatabaseID must have a value here; if it is null, .Value throws
            // InvalidOperationException.
            viewModel.IsManager = _roleChecker.HasManager(userPrincipalities, _settings.CurrentDatabaseID.Value);

            return View(viewModel);
        }

        /// <summary>
        /// Returns true in the body once the repository call returns. RestoreActionPlan below is
        /// the matching call, and an exception from either repository method propagates to the
        /// caller.
        /// </summary>
        [HttpDelete("Plan/{actionPlanId}/Delete")]
        [RoleAuthorize(Role.SiteUser)]
        public IActionResult DeleteActionPlan(int actionPlanId)
        {
            _actionCentreRepository.Delete(actionPlanId);
            return Ok(true);
        }

        [HttpPut("Plan/{actionPlanId}/Restore")]
        [RoleAuthorize(Role.SiteUser)]
        public IActionResult RestoreActionPlan(int actionPlanId)
        {
            _actionCentreRepository.Restore(actionPlanId);
            return Ok(true);
        }

        /// <summary>
        /// The filter is bound from the query string. The view name is given explicitly because
        /// CreateActionPlanAsync renders the same view from a different action.
        /// </summary>
        [HttpGet]
        [Route("SiteActionPlan")]
        [ResponseCache(NoStore = true, Duration = 0)]
        public ActionResult SiteActionPlan(ActionCenterFilterOptions filter)
        {
            var model = PopulateSiteActionViewModel(filter);

            return View(nameof(SiteActionPlan), model);
        }

        /// <summary>
        /// Builds the site plan list for the sites of filter.SelectionId. It loads their plans,
        /// keeps non-deleted plans whose status is switched on, pages the result and fills the
        /// dropdowns and status counts. It never filters by plan type.
        /// </summary>
        private SiteActionPlanViewModel PopulateSiteActionViewModel(ActionCenterFilterOptions filter)
        {
            var viewModel = new SiteActionPlanViewModel();
            var sites = _selectionRepository.GetSelectionSites(filter.SelectionId);
            var types = _actionCentreRepository.GetSiteActionPlanTypes();
            // Type names are translated in place on the objects the repository returned, before
            // they are bound to the dropdown.
            types.ForEach(a => { a.sTypeName = _translationService.GetTranslation(a.sTypeName); });
            viewModel.ActionPlanTypes = new SelectList(types, "lActionPlanTypeID", "sTypeName");
            viewModel.Users = new SelectList(_actionCentreRepository.GiveMeAllUsers(), "lUserID", "sName");
            viewModel.Sites = new SelectList(sites, "lSiteID", "sSiteLongName");

            // Only plans belonging to the selection's sites are loaded. If the selection has no
            // sites, the list of site IDs is empty.
            var actionPlans = _actionCentreRepository.GetAllActionPlans(sites.Select(x => x.lSiteID).ToList());

            // A new options object is built with ActionPlanTypeID fixed at null, so the plan-type
            // Where below always passes. The view receives this object, not the incoming filter.
            var filterOptions = new ActionCenterFilterOptions
            {
                ShowOpen = filter.ShowOpen,
                ShowInProgress = filter.ShowInProgress,
                ShowClosed = filter.ShowClosed,
                ShowUnassigned = filter.ShowUnassigned,
                ActionPlanTypeID = null
            };

            // Deleted plans are always excluded here. Status IDs 1, 2, 3 and 0 are matched to the
            // open, in-progress, closed and unassigned switches; a plan with any other status
            // never appears.
            var filteredActionPlans = actionPlans
                .Where(d =>
                    // Filter by current selection of "Status"
                    (!d.bDeleted &&
                        ((filterOptions.ShowOpen && d.lActionPlanStatusID == 1) ||
                        (filterOptions.ShowInProgress && d.lActionPlanStatusID == 2) ||
                        (filterOptions.ShowClosed && d.lActionPlanStatusID == 3) ||
                        (filterOptions.ShowUnassigned && d.lActionPlanStatusID == 0))))
                .Where(d =>
                    // Filter by current selection of "Plan Type"
                    (!filterOptions.ActionPlanTypeID.HasValue || (d.lActionPlanTypeID == filterOptions.ActionPlanTypeID)));

            var lPageSize = filter.PageSize ?? DEFAULT_PAGE_SIZE;
            var lPageNumber = filter.PageNumber ?? DEFAULT_PAGE;
            var lPageCount = 0;

            // Example: page size 25, page 3 gives skip 75, so rows 76–100 are shown. A page number
            // of 0 or less gives a negative skip, which LINQ's Skip treats as 0.
            var skipValue = (lPageSize * lPageNumber) - lPageSize;
            var takeValue = lPageSize;

            // Example: 23 matching plans with page size 10 gives 2.3, rounded up to 3 pages. A
            // page size of 0 makes the decimal division throw DivideByZeroException.
            lPageCount = (int)Math.Ceiling((decimal)filteredActionPlans.Count() / lPageSize);

            viewModel.lPageCount = lPageCount;
            viewModel.lCurrentPage = lPageNumber;
            viewModel.lCurrentPageSize = lPageSize;


            viewModel.ActionPlans = filteredActionPlans
                .Skip(skipValue)
                .Take(takeValue)
                .ToList();


            // Page numbers run from 1 to the page count, so the list is empty when nothing
            // matches. Page sizes are always 10, 25, 50 and 100.
            var pageList = new List<int>();
            var pageSizesList = new List<int>();
            for (var i = 1; i <= lPageCount; i++)
            {
                pageList.Add(i);
            }

            pageSizesList.Add(DEFAULT_PAGE_SIZE);
            pageSizesList.Add(25);
            pageSizesList.Add(50);
            pageSizesList.Add(100);
            viewModel.Pages = new SelectList(pageList);
            viewModel.PageSizes = new SelectList(pageSizesList);

            // These counts cover every plan of the selection's sites, with no status filter and no
            // bDeleted check, so deleted plans are counted too.
            viewModel.lOpenCount = actionPlans.Count(x => x.lActionPlanStatusID == 1);
            viewModel.lInProgressCount = actionPlans.Count(x => x.lActionPlanStatusID == 2);
            viewModel.lClosedCount = actionPlans.Count(x => x.lActionPlanStatusID == 3);
            viewModel.FilterOptions = filterOptions;

            return viewModel;
        }

        /// <summary>
        /// The filter arrives as one pipe-separated string. Part 0 is the numeric filter mode, and
        /// parts 1–8 are eight booleans in the order used below. Parts after 8 are ignored, but at
        /// least ten parts must be present.
        /// </summary>
        [HttpGet]
        [Route("Breaches")]
        [ResponseCache(NoStore = true, Duration = 0)]
        public async Task<ActionResult> BreachesAsync(int? CurrentPage = DEFAULT_PAGE, int? PageSize = DEFAULT_PAGE_SIZE,
            string Filter = "")
        {
            ActionCenterFilterOptions FilterOptions = null;
            int FilterId;
            bool[] FilterValues;

            if (!string.IsNullOrEmpty(Filter) && CurrentPage.HasValue && PageSize.HasValue &&
                Filter.Split('|').Length > 9)
            {
                // Example: "2|true|false|true|true|false|true|true|false|x" gives mode 2,
                // ShowBreaches true, ShowClosed false and so on. A non-numeric first part or a
                // non-boolean flag throws FormatException. When the string is short or empty,
                // FilterOptions stays null and the full breach list is shown.
                FilterId = int.Parse(Filter.Split('|')[0], CultureInfo.InvariantCulture);
                // Take(9) keeps parts 0–8, and Skip(1) drops the mode, leaving exactly eight
                // booleans at indexes 0–7.
                FilterValues = Filter.Split('|').Take(9).Skip(1).Select(a => Boolean.Parse(a)).ToArray();

                FilterOptions = new ActionCenterFilterOptions()
                {
                    filterMode = (ActionPlanBreachFilterMode)FilterId,
                    ShowBreaches = FilterValues[0],
                    ShowClosed = FilterValues[1],
                    ShowHighPriority = FilterValues[2],
                    ShowInProgress = FilterValues[3],
                    ShowInternalBreaches = FilterValues[4],
                    ShowOpen = FilterValues[5],
                    ShowUnassigned = FilterValues[6],
                    ShowWarning = FilterValues[7]
                };
            }

            var lPageSize = PageSize ?? DEFAULT_PAGE_SIZE;
            var lPageNumber = CurrentPage ?? DEFAULT_PAGE;

            var viewModel = await GetBreachesAsync(lPageSize, lPageNumber, FilterOptions).ConfigureAwait(false);

            return View("Breaches",viewModel);
        }

        /// <summary>
        /// POST form of the breach list. Paging and filters come from the JSON body instead of a
        /// pipe string, and the view is chosen by action name.
        /// </summary>
        [Route("Breaches")]
        [HttpPost]
        [ResponseCache(NoStore = true, Duration = 0)]
        public async Task<ActionResult> BreachesAsync([FromBody] BreachRequestViewModel model)
        {
            var viewModel = await GetBreachesAsync(model.lPageSize, model.lPageNumber, model.filterOptions).ConfigureAwait(false);
            return View(viewModel);

        }

        /// <summary>
        /// Shortcut that passes Success, so no duplicate popup message is set.
        /// </summary>
        public Task<BreachesViewModel> GetBreachesAsync(int lPageSize, int lPageNumber, ActionCenterFilterOptions filterOptions)
        {
            return GetBreachesAsync(lPageSize, lPageNumber, filterOptions, CreateActionPlanReturnStatus.Success);
        }

        /// <summary>
        /// Builds the breach list for the user's stored selection. The repository query uses the
        /// filter's mode only when filterOptions is present and ApplyFilter() returns true;
        /// otherwise it uses the Site mode. The same condition decides whether the severity and
        /// status filters are applied before paging. The severity summary always counts over the
        /// unfiltered breaches.
        /// </summary>
        public async Task<BreachesViewModel> GetBreachesAsync(int lPageSize, int lPageNumber, ActionCenterFilterOptions filterOptions, CreateActionPlanReturnStatus popupMessage)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            var lSelectionId = await _userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities).ConfigureAwait(false);

            var viewModel = new BreachesViewModel
            {
                ActionPlanTypes = new SelectList(_actionCentreRepository.GetBreachActionPlanTypes(), "lActionPlanTypeID", "sTypeName"),
                Users = new SelectList(_actionCentreRepository.GiveMeAllUsers(), "lUserID", "sName"),
                ActionPlans = new SelectList(_actionCentreRepository.GetAllOpenOrInProgressBreachActionPlansOrdered(), "lActionPlanID", "sName")
            };

            // The filter mode is only used when options are present and ApplyFilter() agrees. A
            // null filter therefore always falls back to the Site mode.
            var breaches = _actionCentreRepository.GetBreaches(lSelectionId, filterOptions != null && filterOptions.ApplyFilter() ? filterOptions.filterMode : ActionPlanBreachFilterMode.Site);

            var lPageCount = 0;
            var skipValue = lPageSize * lPageNumber - lPageSize;
            var takeValue = lPageSize;
            // This query is deferred and dereferences filterOptions. It is only enumerated inside
            // the two branches guarded by filterOptions != null, so a null filter never reaches
            // it. A breach passes only if both its severity switch and its lowest-task-status
            // switch are on; a null lowest status counts as unassigned.
            var filteredBreaches = breaches.Where(b =>
                ((filterOptions.ShowHighPriority && b.lImportance == (int)BreachImportance.High) ||
                (filterOptions.ShowBreaches && b.lImportance == (int)BreachImportance.Confirmed) ||
                (filterOptions.ShowWarning && b.lImportance == (int)BreachImportance.Warning) ||
                (filterOptions.ShowInternalBreaches && b.lImportance == (int)BreachImportance.Internal))

                &&

                ((filterOptions.ShowOpen && b.lLowestStatusID == ActionPlanTaskStatus.Open) ||
                (filterOptions.ShowInProgress && b.lLowestStatusID == ActionPlanTaskStatus.InProgress) ||
                (filterOptions.ShowClosed && b.lLowestStatusID == ActionPlanTaskStatus.Closed) ||
                (filterOptions.ShowUnassigned && b.lLowestStatusID == null))
                );

            

            if (filterOptions != null && filterOptions.ApplyFilter())
            {
                viewModel.Breaches = filteredBreaches
                    .Skip(skipValue)
                    .Take(takeValue)
                    .ToList();
            }
            else
            {
                viewModel.Breaches = breaches
                    .Skip(skipValue)
                    .Take(takeValue)
                    .ToList();
            }

            // The view always receives an options object. A fresh default one is used when the
            // request sent none.
            viewModel.FilterOptions = filterOptions == null ? new ActionCenterFilterOptions() : filterOptions;

            decimal fullCount;

            if (filterOptions != null && filterOptions.ApplyFilter())
            {
                fullCount = Convert.ToDecimal(filteredBreaches.Count());
            }
            else
            {
                fullCount = Convert.ToDecimal(breaches.Count());
            }

            // Example: 41 breaches with page size 10 gives 4.1, rounded up to 5 pages. Page size 0
            // throws DivideByZeroException.
            lPageCount = Convert.ToInt32(Math.Ceiling(fullCount / lPageSize));

            viewModel.lPageCount = lPageCount;
            viewModel.lCurrentPage = lPageNumber;
            viewModel.lCurrentPageSize = lPageSize;

            var pageList = new List<int>();
            var pageSizesList = new List<int>();
            for (var i = 1; i <= lPageCount; i++)
            {
                pageList.Add(i);
            }

            pageSizesList.Add(DEFAULT_PAGE_SIZE);
            pageSizesList.Add(25);
            pageSizesList.Add(50);
            pageSizesList.Add(100);
            viewModel.Pages = new SelectList(pageList);
            viewModel.PageSizes = new SelectList(pageSizesList);

            // Only the breaches on the current page get translated status and importance labels.
            // An unknown importance gets an empty label, and any status other than the three named
            // ones is shown as unassigned.
            foreach (var b in viewModel.Breaches)
            {
                switch (b.lLowestStatusID)
                {
                    case ActionPlanTaskStatus.Open:
                        b.sStatus = _translationService.GetTranslation("ActionPlanTaskStatus_Open");
                        break;
                    case ActionPlanTaskStatus.InProgress:
                        b.sStatus = _translationService.GetTranslation("ActionPlanTaskStatus_InProgress");
                        break;
                    case ActionPlanTaskStatus.Closed:
                        b.sStatus = _translationService.GetTranslation("ActionPlanTaskStatus_Closed");
                        break;
                    default:
                        b.sStatus = _translationService.GetTranslation("Unassigned");
                        break;
                }

                switch (b.lImportance)
                {
                    case (int)BreachImportance.High:
                        b.sImportance = _translationService.GetTranslation("Breach_High_Priority");
                        break;
                    case (int)BreachImportance.Confirmed:
                        b.sImportance = _translationService.GetTranslation("Breach");
                        break;
                    case (int)BreachImportance.Warning:
                        b.sImportance = _translationService.GetTranslation("Breach_Warning");
                        break;
                    case (int)BreachImportance.Internal:
                        b.sImportance = _translationService.GetTranslation("Breach_Internal");
                        break;
                    default:
                        b.sImportance = string.Empty;
                        break;
                }
            }

            //Create Severity Filter Summary
            viewModel.BreachSeveritySummary = new List<BreachSeverity>();

            // The order of these four Add calls fixes indexes 0–3, which the count lines below
            // rely on: index 0 is the high-priority entry, then confirmed, warning and internal.
            viewModel.BreachSeveritySummary.Add(new BreachSeverity
            {
                lBreachSeverityID = BreachImportance.High,
                sBreachSeverityName = _translationService.GetTranslation("Breach_High_Priority")
            });
            viewModel.BreachSeveritySummary.Add(new BreachSeverity
            {
                lBreachSeverityID = BreachImportance.Confirmed,
                sBreachSeverityName = _translationService.GetTranslation("Breach")
            });
            viewModel.BreachSeveritySummary.Add(new BreachSeverity
            {
                lBreachSeverityID = BreachImportance.Warning,
                sBreachSeverityName = _translationService.GetTranslation("Breach_Warning")
            });
            viewModel.BreachSeveritySummary.Add(new BreachSeverity
            {
                lBreachSeverityID = BreachImportance.Internal,
                sBreachSeverityName = _translationService.GetTranslation("Breach_Internal")
            });

            // Each summary index is filled by matching a literal importance code together with
            // each lowest-task status. These counts run over the full, unfiltered breach list for
            // the selection, not over the page or the filtered set.
            viewModel.BreachSeveritySummary[0].lUnassignedCount = breaches.Where(x => x.lImportance == 400 && x.lLowestStatusID == null).ToList().Count;
            viewModel.BreachSeveritySummary[0].lOpenCount = breaches.Where(x => x.lImportance == 400 && x.lLowestStatusID == ActionPlanTaskStatus.Open).ToList().Count;
            viewModel.BreachSeveritySummary[0].lInProgressCount = breaches.Where(x => x.lImportance == 400 && x.lLowestStatusID == ActionPlanTaskStatus.InProgress).ToList().Count;
            viewModel.BreachSeveritySummary[0].lClosedCount = breaches.Where(x => x.lImportance == 400 && x.lLowestStatusID == ActionPlanTaskStatus.Closed).ToList().Count;

            viewModel.BreachSeveritySummary[1].lUnassignedCount = breaches.Where(x => x.lImportance == 300 && x.lLowestStatusID == null).ToList().Count;
            viewModel.BreachSeveritySummary[1].lOpenCount = breaches.Where(x => x.lImportance == 300 && x.lLowestStatusID == ActionPlanTaskStatus.Open).ToList().Count;
            viewModel.BreachSeveritySummary[1].lInProgressCount = breaches.Where(x => x.lImportance == 300 && x.lLowestStatusID == ActionPlanTaskStatus.InProgress).ToList().Count;
            viewModel.BreachSeveritySummary[1].lClosedCount = breaches.Where(x => x.lImportance == 300 && x.lLowestStatusID == ActionPlanTaskStatus.Closed).ToList().Count;

            viewModel.BreachSeveritySummary[2].lUnassignedCount = breaches.Where(x => x.lImportance == 200 && x.lLowestStatusID == null).ToList().Count;
            viewModel.BreachSeveritySummary[2].lOpenCount = breaches.Where(x => x.lImportance == 200 && x.lLowestStatusID == ActionPlanTaskStatus.Open).ToList().Count;
            viewModel.BreachSeveritySummary[2].lInProgressCount = breaches.Where(x => x.lImportance == 200 && x.lLowestStatusID == ActionPlanTaskStatus.InProgress).ToList().Count;
            viewModel.BreachSeveritySummary[2].lClosedCount = breaches.Where(x => x.lImportance == 200 && x.lLowestStatusID == ActionPlanTaskStatus.Closed).ToList().Count;

            viewModel.BreachSeveritySummary[3].lUnassignedCount = breaches.Where(x => x.lImportance == 100 && x.lLowestStatusID == null).ToList().Count;
            viewModel.BreachSeveritySummary[3].lOpenCount = breaches.Where(x => x.lImportance == 100 && x.lLowestStatusID == ActionPlanTaskStatus.Open).ToList().Count;
            viewModel.BreachSeveritySummary[3].lInProgressCount = breaches.Where(x => x.lImportance == 100 && x.lLowestStatusID == ActionPlanTaskStatus.InProgress).ToList().Count;
            viewModel.BreachSeveritySummary[3].lClosedCount = breaches.Where(x => x.lImportance == 100 && x.lLowestStatusID == ActionPlanTaskStatus.Closed).ToList().Count;

            // The repository result is converted to a boolean flag that tells the view whether
            // some level types have no severity.
            viewModel.BreachesWithoutSeverity = Convert.ToBoolean(_actionCentreRepository.CheckForLevelTypesWithoutSeverity());

            // True when at least one action plan task is assigned to the signed-in user's
            // username.
            viewModel.IHaveTasksAssignedToMe = _actionCentreRepository.GetMyActionPlanTasks(userPrincipalities.GetUser().Username).Count > 0;

            // Only a Duplicate create result sets a popup. Success adds nothing, and DuplicateName
            // never gets here because CreateActionPlanAsync answers it with a 409 first.
            if (popupMessage == CreateActionPlanReturnStatus.Duplicate)
            {
                viewModel.PopupMessage = _translationService.GetTranslation("OneOrMoreBreachesAlreadyOnActionPlan");
            }

            return viewModel;
        }

        /// <summary>
        /// Maps the posted model to a plan and creates it, then re-renders the page that sent it.
        /// When no filter options are posted, defaults are used, so paging falls back to page 1 of
        /// 10.
        /// </summary>
        [Route("CreateActionPlan")]
        [HttpPost]
        public async Task<ActionResult> CreateActionPlanAsync([FromBody] CreateActionPlanViewModel ActionPlanViewModel)
        {
            ActionCenterFilterOptions filterOptions = new ActionCenterFilterOptions();

            if(ActionPlanViewModel.FilterOptions != null)
            {
                filterOptions = ActionPlanViewModel.FilterOptions;
            }

            var actionPlan = _mapper.Map<ActionPlan>(ActionPlanViewModel);

            var createActionPlanReturn = _actionCentreRepository.CreateActionPlan(actionPlan);

            if (createActionPlanReturn == CreateActionPlanReturnStatus.DuplicateName)
            {
                // A name clash stops here with HTTP 409, and no view is rendered.
                return StatusCode(409, "Duplicated Name");
            }

            // A site ID means the plan was created from the site plan page, so that list is
            // rebuilt with the posted filter. Otherwise the breach list is rebuilt, and the create
            // result is passed on so a Duplicate outcome can show its popup.
            if (ActionPlanViewModel.SiteId.HasValue)
            {
                var siteActionPlanViewModel = PopulateSiteActionViewModel(filterOptions);

                return View(nameof(SiteActionPlan), siteActionPlanViewModel);
            }
            else
            {
                var viewModel = await GetBreachesAsync(filterOptions.PageSize ?? DEFAULT_PAGE_SIZE, filterOptions.PageNumber ?? DEFAULT_PAGE, filterOptions, createActionPlanReturn).ConfigureAwait(false);
                return View("Breaches", viewModel);
            }
        }
        
        /// <summary>
        /// Returns no content; the caller only gets a success status unless the repository throws.
        /// </summary>
        [Route("RemoveBreachesFromActionPlan")]
        [HttpPost]
        public void RemoveBreachesFromActionPlan([FromBody] ActionPlan param)
        {
            _actionCentreRepository.RemoveBreachesFromActionPlan(param.actionPlanID, param.dataList, param.thresholdRuleID);
        }

        /// <summary>
        /// Converts the repository's task rows into view tasks. Status text is translated from the
        /// related status row's name, and the action URL comes from the related plan-type task row.
        /// The form name is optional. An assigned user is attached only when the related user row
        /// is present.
        /// </summary>
        private List<Models.ActionPlanTask> GetTasksForActionPlan(int lActionPlanID)
        {
            var dbTasks = _actionCentreRepository.GetTasksForActionPlan(lActionPlanID);
            var tasks = new List<Models.ActionPlanTask>();
            foreach (var dbTask in dbTasks)
            {
                var task = new Models.ActionPlanTask
                {
                    lTaskID = dbTask.lActionPlanTaskID,
                    sTaskName = dbTask.sNameTask,
                    dtDateCreated = dbTask.dtDateCreated,
                    dtDueDate = dbTask.dtDateDue,
                    actionPlanTaskStatusID = (ActionPlanTaskStatus)dbTask.lActionPlanTaskStatusID,
                    AssignedUserID = dbTask.lUserID,
                    sTaskStatus = _translationService.GetTranslation("ActionPlanTaskStatus_" + dbTask.tblActionPlanTaskStatu.sStatusName),
                    actionUrl = dbTask.tblActionPlanTypeTask.actionURL,
                    actionUrlName = dbTask.tblCustomForm?.sName
                };

                if (dbTask.tblUser != null)
                {
                    task.AssignedUser = new User
                    {
                        lUserID = dbTask.lUserID.Value,
                        sUserName = dbTask.tblUser.sName
                    };
                }

                // The {DBID} placeholder is replaced with the current database ID, or 0 when none
                // is set, and {ACTIONPLANTASKID} is replaced with the task's ID. Example:
                // ".../{DBID}/{ACTIONPLANTASKID}" with database 7 and task 42 becomes ".../7/42".
                // Only these two placeholders are filled here.
                if (task.actionUrl != null)
                {
                    task.actionUrl = task.actionUrl.Replace("{DBID}", (_settings.CurrentDatabaseID ?? 0).ToString(CultureInfo.InvariantCulture));
                    task.actionUrl = task.actionUrl.Replace("{ACTIONPLANTASKID}", dbTask.lActionPlanTaskID.ToString(CultureInfo.InvariantCulture));
                }

                tasks.Add(task);
            }


            return tasks;
        }

        /// <summary>
        /// Replies with the literal string "True" once the repository returns; the two update calls
        /// below do the same.
        /// </summary>
        [Route("UpdateActionPlanTaskStatus")]
        [HttpPost]
        public string UpdateActionPlanTaskStatus([FromBody] UpdateTaskStatus updateTaskStatus)
        {
            _actionCentreRepository.UpdateActionPlanTaskStatus(updateTaskStatus.taskID, updateTaskStatus.statusID);
            return "True";
        }

        [Route("UpdateUserForTask")]
        [HttpPost]
        public string UpdateUserForTask([FromBody] UpdateTaskUser updateTaskUser)
        {
            _actionCentreRepository.UpdateUserForTask(updateTaskUser.taskID, updateTaskUser.userID);
            return "True";
        }

        [Route("UpdateDueDateForTask")]
        [HttpPost]
        public string UpdateDueDateForTask([FromBody] UpdateTaskDueDate updateTaskDueDate)
        {
            // The posted culture is forwarded with the date value to the repository.
            _actionCentreRepository.UpdateDueDateForTask(updateTaskDueDate.dateValue, updateTaskDueDate.taskID, updateTaskDueDate.culture);
            return "True";
        }

        /// <summary>
        /// Returns null when no plan has this ID; PlanAsync turns that into a redirect to the
        /// not-found page.
        /// </summary>
        public tblActionPlan GetActionPlan(int lActionPlanID)
        {
            return _actionCentreRepository.GetActionPlan(lActionPlanID);
        }

        /// <summary>
        /// Copies each repository breach row into a view breach, one for one, with site, sample
        /// point and variable names, the value, its limits and unit.
        /// </summary>
        private List<Breach> GetBreachesForActionPlan(int lActionPlanID)
        {
            var dbBreaches = _actionCentreRepository.GetBreachesForActionPlan(lActionPlanID);
            var breaches = new List<Breach>();
            foreach (var dbBreach in dbBreaches)
            {
                var item = new Breach
                {
                    lDataID = dbBreach.lDataID,
                    lThresholdRuleID = dbBreach.lThresholdRuleID,
                    sSiteName = dbBreach.sSiteLongName,
                    sSamplePoint = dbBreach.sSamplePointLongName,
                    sVariable = dbBreach.sVariableLongName,
                    dtDate = dbBreach.dtDate,
                    lValue = dbBreach.dValue,
                    lLowerLimit = dbBreach.dLowerLimit,
                    lUpperLimit = dbBreach.dUpperLimit,
                    sUnit = dbBreach.sUnit,
                    sSource = dbBreach.sSource
                };
                breaches.Add(item);
            }

            return breaches;
        }

        /// <summary>
        /// Builds the plan list across all plans: status filter, then plan-type filter, then
        /// paging. It also translates type names and status labels and counts non-deleted plans by
        /// status. The siteId parameter is not read here.
        /// </summary>
        public ActionPlansViewModel GetActionPlans(int lPageSize, int lPageNumber, bool ShowOpen, bool ShowInProgress,
            bool ShowClosed, bool ShowUnassigned, bool ShowDeleted, int? ActionPlanTypeID, int? siteId,
            UserPrincipalities userPrincipalities)
        {
            var viewModel = new ActionPlansViewModel();
            var actionPlans = _actionCentreRepository.GetAllActionPlans(null);

     

            // Passthrough callers get the framed layout.
            if (userPrincipalities.FromPassthrough())
            {
                viewModel.MPFrameMode = true;
            }
            else
            {
                viewModel.MPFrameMode = false;
            }
            var planTypes = _actionCentreRepository.GiveMeAllActionPlanTypes();

            planTypes.ForEach(a => { a.sTypeName = _translationService.GetTranslation(a.sTypeName); });

            var filterOptions = new ActionCenterFilterOptions
            {
                ShowOpen = ShowOpen,
                ShowInProgress = ShowInProgress,
                ShowClosed = ShowClosed,
                ShowUnassigned = ShowUnassigned,
                ShowDeleted = ShowDeleted,
                // All - 0, Plans - -1, Breaches - -2
                ActionPlanTypeID = ActionPlanTypeID == null || ActionPlanTypeID == 0
                    ? null
                    : ActionPlanTypeID
            };

            // A plan passes if a status switch matches, and a deleted plan also passes when
            // ShowDeleted is on. For example, with ShowDeleted on and ShowOpen off, a deleted plan
            // with status 1 is listed but a live plan with status 1 is not. The second clause
            // hides deleted plans entirely when ShowDeleted is off.
            var filteredActionPlans = actionPlans.Where(d =>
                // Filter by current selection of "Status"
                (
                    (filterOptions.ShowOpen && d.lActionPlanStatusID == 1) ||
                    (filterOptions.ShowInProgress && d.lActionPlanStatusID == 2) ||
                    (filterOptions.ShowClosed && d.lActionPlanStatusID == 3) ||
                    (filterOptions.ShowUnassigned && d.lActionPlanStatusID == 0) ||
                    (filterOptions.ShowDeleted && d.bDeleted)
                )
                &&
                // Filter by to remove Deleted if not the selected "Status"
                (filterOptions.ShowDeleted || !d.bDeleted)
                )
                .AsQueryable();

            // Filter by current selection of "Plan Type"
            if (filterOptions.ActionPlanTypeID > 0)
            {
                // A positive ID keeps plans of that exact type. A null ID compares as false here,
                // so no type filter is applied.
                filteredActionPlans = filteredActionPlans
                    .Where(a => a.lActionPlanTypeID == filterOptions.ActionPlanTypeID);
            }
            else if (filterOptions.ActionPlanTypeID == -1)
            {
                // The value −1 keeps plans whose type is a site plan, and −2 keeps the rest. Both
                // are looked up in the translated planTypes list.
                filteredActionPlans = filteredActionPlans.Where(a =>
                    planTypes.Any(x => x.bIsSitePlan && x.lActionPlanTypeID == a.lActionPlanTypeID));
            }
            else if (filterOptions.ActionPlanTypeID == -2)
            {
                filteredActionPlans = filteredActionPlans.Where(a =>
                    planTypes.Any(x => !x.bIsSitePlan && x.lActionPlanTypeID == a.lActionPlanTypeID));
            }

            viewModel.FilterOptions = filterOptions;

            var lPageCount = 0;
            var skipValue = lPageSize * lPageNumber - lPageSize;
            var takeValue = lPageSize;


            // Example: 7 matching plans with page size 5 gives 1.4, rounded up to 2 pages. The
            // query is enumerated here, again by ToList below and again by the status loop further
            // down.
            lPageCount = (int)Math.Ceiling((decimal)filteredActionPlans.Count() / lPageSize);

            viewModel.lPageCount = lPageCount;
            viewModel.lCurrentPage = lPageNumber;
            viewModel.lCurrentPageSize = lPageSize;


            viewModel.ActionPlans = filteredActionPlans
                .Skip(skipValue)
                .Take(takeValue)
                .ToList();

            // Both synthetic entries are inserted at index 0, so the final dropdown starts with
            // the −2 entry, then the −1 entry, then the real types. They are added after paging
            // has already enumerated the type filter.
            planTypes.Insert(0,
                new tblActionPlanType
                {
                    sTypeName = "--" + _translationService.GetTranslation("All") + " " +
                                _translationService.GetTranslation("ActionPlansNonDatabound") + "--",
                    lActionPlanTypeID = -1
                });

            planTypes.Insert(0,
                new tblActionPlanType
                {
                    sTypeName = "--" + _translationService.GetTranslation("All") + " " +
                                _translationService.GetTranslation("ActionPlanBreaches") + "--",
                    lActionPlanTypeID = -2
                });

            viewModel.ActionPlanType = planTypes;


            var pageList = new List<int>();
            var pageSizesList = new List<int>();
            for (var i = 1; i <= lPageCount; i++)
            {
                pageList.Add(i);
            }

            pageSizesList.Add(DEFAULT_PAGE_SIZE);
            pageSizesList.Add(25);
            pageSizesList.Add(50);
            pageSizesList.Add(100);
            viewModel.Pages = new SelectList(pageList);
            viewModel.PageSizes = new SelectList(pageSizesList);
            // Status labels are set on every filtered plan, not only on the current page, by
            // enumerating the query once more. The deleted label takes priority over the status
            // ID.
            foreach (var plan in filteredActionPlans)
            {
                if (plan.bDeleted)
                {
                    plan.sActionPlanStatus = _translationService.GetTranslation("Deleted");
                }
                else
                {
                    switch (plan.lActionPlanStatusID)
                    {
                        case 1:
                            plan.sActionPlanStatus = _translationService.GetTranslation("ActionPlanTaskStatus_Open");
                            break;
                        case 2:
                            plan.sActionPlanStatus = _translationService.GetTranslation("ActionPlanTaskStatus_InProgress");
                            break;
                        case 3:
                            plan.sActionPlanStatus = _translationService.GetTranslation("ActionPlanTaskStatus_Closed");
                            break;
                        default:
                            plan.sActionPlanStatus = _translationService.GetTranslation("Unassigned");
                            break;
                    }
                }
            }

            // These counts cover all non-deleted plans, whatever the current filter.
            viewModel.lOpenCount =
                Convert.ToInt32(actionPlans.Count(x => x.bDeleted == false && x.lActionPlanStatusID == 1));
            viewModel.lInProgressCount =
                Convert.ToInt32(actionPlans.Count(x => x.bDeleted == false && x.lActionPlanStatusID == 2));
            viewModel.lClosedCount =
                Convert.ToInt32(actionPlans.Count(x => x.bDeleted == false && x.lActionPlanStatusID == 3));

            return viewModel;
        }

        /// <summary>
        /// Lists tasks assigned to the signed-in user. Status names and each task's status text are
        /// translated with the "ActionPlanTaskStatus_" key prefix, and the action URL placeholders
        /// are filled.
        /// </summary>
        [Route("GetMyActionPlanTasks")]
        public ActionResult GetMyActionPlanTasks()
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            List<ActionPlanTask> tasks;
            var viewModel = new MyActionPlansViewModel();
            tasks = _actionCentreRepository.GetMyActionPlanTasks(userPrincipalities.GetUser().Username);
            viewModel.Tasks = tasks;
            viewModel.ActionPlanTaskStatusList = _actionCentreRepository.GetActionPlanTaskStatuses();

            foreach (var status in viewModel.ActionPlanTaskStatusList)
            {
                status.sStatusName = _translationService.GetTranslation("ActionPlanTaskStatus_" + status.sStatusName);
            }

            viewModel.MPFrameMode = userPrincipalities.FromPassthrough();
            viewModel.QueryString = Request.QueryString.ToString();

            foreach (var task in viewModel.Tasks)
            {
                if(task.actionUrl != null)
                {
                    task.actionUrl = task.actionUrl.Replace("{DBID}", (_settings.CurrentDatabaseID ?? 0).ToString(CultureInfo.InvariantCulture));
                    // {LANG} becomes the two-letter language of the current culture, for example
                    // "en" or "fr".
                    task.actionUrl = task.actionUrl.Replace("{LANG}", CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
                    task.actionUrl = task.actionUrl.Replace("{ACTIONPLANTASKID}", task.lTaskID.ToString(CultureInfo.InvariantCulture));
                }
                // The stored status name is replaced by its translation in place, so this loop
                // must run only once per task list.
                task.sTaskStatus = _translationService.GetTranslation("ActionPlanTaskStatus_" + task.sTaskStatus);
            }

            return View(viewModel);
        }


        /// <summary>
        /// Duplicate IDs are removed before the repository call. Any exception is returned as HTTP
        /// 500 with its message, and success returns a bare 200; RemoveFromIgnoreList follows the
        /// same pattern.
        /// </summary>
        [HttpPost("AddToIgnoreList")]
        public IStatusCodeActionResult AddToIgnoreList([FromBody] IgnoreViewModel model)
        {
            var ids = model.ids.Distinct().ToList();
            try
            {
                _actionCentreRepository.AddToIgnoreList(ids);
            }
            catch (Exception ex)
            {
                return StatusCode(500, ex.Message);
            }

            return StatusCode(200);
        }

        [HttpPost("RemoveFromIgnoreList")]
        public IStatusCodeActionResult RemoveFromIgnoreList([FromBody] IgnoreViewModel model)
        {
            var ids = model.ids.Distinct().ToList();
            try
            {
                _actionCentreRepository.RemoveFromIgnoreList(ids);
            }
            catch (Exception ex)
            {
                return StatusCode(500, ex.Message);
            }

            return StatusCode(200);
        }

        /// <summary>
        /// Sets one status on every listed task in a single repository call, and returns no
        /// content.
        /// </summary>
        [Route("SetMyActionPlanTasksStatus")]
        [HttpPost]
        public void SetMyActionPlanTasksStatus([FromBody] ActionPlanTasksStatus param)
        {
            _actionCentreRepository.UpdateStatusOfTasks(param.actionPlanTaskStatusID, param.taskIDs);
        }

        /// <summary>
        /// Stores the given selection as the user's current one before rendering. Later breach list
        /// requests read it back through GetCurrentSelectionIdAsync, so this call must come first.
        /// </summary>
        [Route("MPBreaches/{lSelectionID}")]
        public async Task<ActionResult> MPBreaches(int lSelectionID)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            await _userConfigurationManager.SetCurrentSelectionIdAsync(userPrincipalities, lSelectionID).ConfigureAwait(false);

            return View("MPBreaches");
        }
        /// <summary>
        /// Same as MPBreaches, but for the site plan view, which also receives the selection ID as
        /// its model.
        /// </summary>
        [Route("MPSiteActionPlans/{lSelectionID}")]
        public async Task<ActionResult> MPSiteActionPlans(int lSelectionID)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            await _userConfigurationManager.SetCurrentSelectionIdAsync(userPrincipalities, lSelectionID).ConfigureAwait(false);

            return View("MPSiteActionPlans", lSelectionID);
        }
    }
}
