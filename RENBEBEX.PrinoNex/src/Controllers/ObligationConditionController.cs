/*
 * Builds the add and edit pages for conditions, which hang either under an obligation or under a
 * policy condition type. Each GET action reads the user's principalities and the current database
 * id, then calls one of two builders. In add mode a builder creates a new ObligationCondition tied
 * to the route's obligation or type. In edit mode it loads the stored condition and its linked
 * documents. Both builders then fill the same ConditionDetailsPartialViewModel through
 * SetupConditionDetailsPartialAsync, which adds the drop-down lists, and finally set IsManager.
 */
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Services;
using RENBEBEX.PrinoNex.Models.ViewModels.ObligationConditions;
using RENBEBEX.PrinoNex.Models.ViewModels.PolicyTree;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;


// ReSharper disable once CheckNamespace
namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// Obligation Condition Controller
    /// </summary>
    /// <seealso cref="BaseController" />
    [RoleAuthorize(Role.Editor)]
    [IgnoreSelectionValidation]
    public class ObligationConditionController : BaseController
    {

        #region Constructors and Fields

        /// <summary>
        /// Injected services, assigned once in the constructor and read by the builders below;
        /// readonly keeps them from being swapped after construction.
        /// </summary>
        private readonly IObligationRepository _obligationRepository;
        private readonly IDashboardRepository _dashboardRepository;
        private readonly ISelectionRepository _selectionRepository;
        private readonly IDocumentRepository _documentRepository;
        private readonly IContactRepository _contactRepository;
        private readonly ISettings _settings;
        private readonly IObligationConditionRepository _obligationConditionRepository;
        private readonly IObligationConditionManager _obligationConditionManager;
        private readonly IObligationManager _obligationManager;
        private readonly ITranslationService _translationService;
        private readonly IRoleChecker _roleChecker;
        /// <summary>
        /// Initializes a new instance of the <see cref="ObligationConditionController"/> class.
        /// </summary>
        /// <param name="obligationRepository">The obligation repository.</param>
        /// <param name="dashboardRepository">The dashboard repository.</param>
        /// <param name="selectionRepository">The selection repository.</param>
        /// <param name="documentRepository">The document repository.</param>
        /// <param name="contactRepository">The contact repository.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="obligationConditionRepository">The obligation condition repository.</param>
        /// <param name="obligationConditionManager">The obligation condition manager.</param>
        /// <param name="obligationManager">The obligation manager.</param>
        /// <param name="translationService">The translation service.</param>
        /// <param name="roleChecker">The roleChecker service.</param>
        public ObligationConditionController(
            IObligationRepository obligationRepository,
            IDashboardRepository dashboardRepository,
            ISelectionRepository selectionRepository,
            IDocumentRepository documentRepository,
            IContactRepository contactRepository,
            ISettings settings,
            IObligationConditionRepository obligationConditionRepository,
            IObligationConditionManager obligationConditionManager,
            IObligationManager obligationManager,
            ITranslationService translationService,
            IRoleChecker roleChecker)
        {
            // Each argument is stored exactly as passed in; nothing here is called or checked.
            _obligationRepository = obligationRepository;
            _dashboardRepository = dashboardRepository;
            _selectionRepository = selectionRepository;
            _documentRepository = documentRepository;
            _contactRepository = contactRepository;
            _settings = settings;
            _obligationConditionRepository = obligationConditionRepository;
            _obligationConditionManager = obligationConditionManager;
            _obligationManager = obligationManager;
            _translationService = translationService;
            _roleChecker = roleChecker;
        }
        #endregion

        #region Methods


        /// <summary>
        /// The int route constraint keeps non-numeric ids from reaching the action. This action
        /// adds an Author role requirement on top of the class-level Editor one. The object check
        /// is bound to the obligationId route value and sends failures to /Obligations rather than
        /// home.
        /// </summary>
        [Route("obligations/{obligationId:int}/conditions/add")]
        [HttpGet]
        [RoleAuthorize(Role.Author)]
        [FeatureAuthorize(FeatureCode.ObConditions)]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId", RedirectToHome = false, RedirectPath = "/Obligations")]
        public async Task<ActionResult> AddObligationCondition(int obligationId)
        {

            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            // GetValueOrDefault turns a missing database id into 0, and that 0 then flows into
            // DatabaseId and into the HasManager check.
            var databaseId = _settings.CurrentDatabaseID.GetValueOrDefault();
            // Passing conditionId 0 with isEditing false makes the builder create a new condition
            // with ObligationId set from the route, without any lookup by condition id.
            var model = await BuildObligationConditionViewModelAsync(obligationId, 0, databaseId, false, userPrincipalities).ConfigureAwait(false);
            if (model.ConditionDetails.Condition == null)
            {
                return RedirectToAction("Index", "Obligation");
            }
            return View(model);
        }

        /// <summary>
        /// There is no object-level check here because the route carries only a condition type id;
        /// access rests on the Author role and the PolicyConditions feature.
        /// </summary>
        [Route("policies/conditiontypes/{conditionTypeId:int}/conditions/add")]
        [HttpGet]
        [RoleAuthorize(Role.Author)]
        [FeatureAuthorize(FeatureCode.PolicyConditions)]
        public async Task<ActionResult> AddPolicyCondition(int conditionTypeId)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            var databaseId = _settings.CurrentDatabaseID.GetValueOrDefault();
            var model = await BuildPolicyConditionViewModelAsync(conditionTypeId, 0, databaseId, false, userPrincipalities).ConfigureAwait(false);
            // ConditionType comes from GetConditionType in the builder. When that lookup yields no
            // type, the user is sent back to the policy tree instead of seeing a page for an
            // unknown type.
            if (model.ConditionDetails.Condition == null || model.ConditionType == null)
            {
                return RedirectToAction("Index", "PolicyTree");
            }

            return View(model);
        }

        /// <summary>
        /// Both route values get their own object check, so the obligation and the condition are
        /// each checked separately. Unlike the add actions, this one has no Author requirement of
        /// its own.
        /// </summary>
        [Route("obligations/{obligationId:int}/conditions/{conditionId:int}")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.ObConditions)]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId", RedirectToHome = false, RedirectPath = "/Obligations")]
        [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId", RedirectToHome = false, RedirectPath = "/Obligations")]
        public async Task<ActionResult> ObligationCondition(int obligationId, int conditionId)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            var databaseId =  _settings.CurrentDatabaseID.GetValueOrDefault();
            // isEditing true makes the builder load the condition and its linked documents by
            // conditionId.
            var model = await BuildObligationConditionViewModelAsync(obligationId, conditionId, databaseId, true, userPrincipalities).ConfigureAwait(false);


            return View(model);
        }

        /// <summary>
        /// Only the condition id is object-checked, and failures are redirected to /Policies.
        /// </summary>
        [Route("policies/conditiontypes/{conditionTypeId:int}/conditions/{conditionId:int}")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.PolicyConditions)]
        [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId", RedirectToHome = false, RedirectPath = "/Policies")]
        public async Task<ActionResult> PolicyCondition(int conditionTypeId, int conditionId)
        {

            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            var databaseId = _settings.CurrentDatabaseID.GetValueOrDefault();
            var model = await BuildPolicyConditionViewModelAsync(conditionTypeId, conditionId, databaseId, true, userPrincipalities).ConfigureAwait(false);
            // Covers the case where the repository returns no condition for the requested id.
            if (model.ConditionDetails.Condition == null)
            {
                return RedirectToAction("Index", "PolicyTree");
            }
            return View(model);
        }

        /// <summary>
        /// Mirrors BuildObligationConditionViewModelAsync, but the condition type is fixed by the
        /// route. It therefore hides the condition-type picker, shows the obligation picker, and
        /// points back navigation and return routing at the policy tree.
        /// </summary>
        private async Task<PolicyConditionViewModel> BuildPolicyConditionViewModelAsync(int conditionTypeId, int conditionId, int currentDatabaseId,
            bool isEditing, UserPrincipalities userPrincipalities)
        {
            var model = new PolicyConditionViewModel();
            model.IsPassthrough = userPrincipalities.FromPassthrough();
            // Looked up in both add and edit mode; the add action redirects when this is null.
            model.ConditionType = _obligationRepository.GetConditionType(conditionTypeId);
            model.ConditionDetails = new ConditionDetailsPartialViewModel();
            model.ConditionDetails.DatabaseId = currentDatabaseId;
            // Produces a link to the Conditions action on the controller name derived from
            // PolicyTreeController. For example, conditionTypeId 7 becomes the route value
            // conditionTypeId=7.
            model.ConditionDetails.BackNavigationPath = Url.Action("Conditions", NameHelper.Controller(nameof(PolicyTreeController)), new { conditionTypeId });
            if (isEditing)
            {

                // When editing, the TypeId comes from the stored condition and is not overwritten
                // with the route's conditionTypeId.
                model.ConditionDetails.Condition = await _obligationConditionRepository.GetObligationConditionAsync(conditionId).ConfigureAwait(false);
                var documents = await _documentRepository.GetByIdAndTypeAsync(conditionId, ObjectType.ObligationCondition).ConfigureAwait(false);
                // Ids are formatted with the invariant culture so they match the Value strings of
                // the Hyperlinks list built in SetupConditionDetailsPartialAsync. For example,
                // 1234 becomes "1234" with no group separator.
                model.ConditionDetails.AssociatedHyperlinks = documents.Select(x => x.Id.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                // A new condition gets its TypeId from the route. The empty list gives the view a
                // non-null collection of linked documents.
                model.ConditionDetails.Condition = new ObligationCondition();
                model.ConditionDetails.Condition.TypeId = conditionTypeId;
                model.ConditionDetails.AssociatedHyperlinks = new List<string>();
            }

            // The button text is a fixed literal and is not passed through the translation
            // service, unlike the Yes/No options.
            model.ConditionDetails.SubmitButtonText = isEditing ? "Save" : "Add";
            model.ConditionDetails.ShowConditionTypes = false;
            model.ConditionDetails.ShowObligations = true;
            // Delete is offered only for an existing condition.
            model.ConditionDetails.ShowDelete = isEditing;
            model.ConditionDetails.ReturnAction = "Conditions";
            model.ConditionDetails.ReturnController = "PolicyTree";
            // An anonymous object whose property name becomes the route value name used when
            // returning to the Conditions page.
            model.ConditionDetails.ReturnRouteArguments = new { conditionTypeId };

            // The helper fills and returns the same instance it receives, so this reassignment
            // keeps the values set above.
            model.ConditionDetails = await SetupConditionDetailsPartialAsync(userPrincipalities, model.ConditionDetails).ConfigureAwait(false);
            // Set after the helper runs, with the same database id placed in DatabaseId, so a
            // missing database id is checked as 0.
            model.ConditionDetails.IsManager = _roleChecker.HasManager(userPrincipalities, currentDatabaseId);

            return model;

        }

        /// <summary>
        /// Obligation-side twin of the policy builder. It shows the condition-type picker and hides
        /// the obligation picker, because the obligation is fixed by the route.
        /// </summary>
        private async Task<ObligationConditionViewModel> BuildObligationConditionViewModelAsync(int obligationId, int conditionId, int currentDatabaseId, bool isEditing,
            UserPrincipalities userPrincipalities)
        {
            var model = new ObligationConditionViewModel();
            model.IsPassthrough = userPrincipalities.FromPassthrough();
            model.ConditionDetails = new ConditionDetailsPartialViewModel();
            model.ConditionDetails.DatabaseId = currentDatabaseId;
            // The back link targets the Conditions action on the controller name derived from
            // ObligationsController, with obligationId as the route value.
            model.ConditionDetails.BackNavigationPath = Url.Action("Conditions", NameHelper.Controller(nameof(ObligationsController)), new { obligationId });

            if (isEditing)
            {

                // In edit mode the ObligationId comes from the stored condition, not from the
                // route's obligationId.
                model.ConditionDetails.Condition = await _obligationConditionRepository.GetObligationConditionAsync(conditionId).ConfigureAwait(false);
                var documents = await _documentRepository.GetByIdAndTypeAsync(conditionId, ObjectType.ObligationCondition).ConfigureAwait(false);
                model.ConditionDetails.AssociatedHyperlinks = documents.Select(x => x.Id.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                model.ConditionDetails.Condition = new ObligationCondition();
                // A new condition is tied to the obligation in the route, so a submitted form
                // keeps that link.
                model.ConditionDetails.Condition.ObligationId = obligationId;
                model.ConditionDetails.AssociatedHyperlinks = new List<string>();
            }

            model.ConditionDetails.SubmitButtonText = isEditing ? "Save" : "Add";
            model.ConditionDetails.ShowConditionTypes = true;
            model.ConditionDetails.ShowObligations = false;
            model.ConditionDetails.ShowDelete = isEditing;
            model.ConditionDetails.ReturnAction = "Conditions";
            // The return routing uses the literal name "Obligation" with obligationId as its
            // argument.
            model.ConditionDetails.ReturnController = "Obligation";
            model.ConditionDetails.ReturnRouteArguments = new { obligationId };


            model.ConditionDetails = await SetupConditionDetailsPartialAsync(userPrincipalities, model.ConditionDetails).ConfigureAwait(false);
            model.ConditionDetails.IsManager = _roleChecker.HasManager(userPrincipalities, currentDatabaseId);

            return model;

        }

        /// <summary>
        /// Fills every option list the shared partial needs, plus the two Yes/No lists. The six
        /// repository calls are awaited one after another. Each Select is lazy, so the
        /// SelectListItems are created only when the view enumerates them.
        /// </summary>
        private async Task<ConditionDetailsPartialViewModel> SetupConditionDetailsPartialAsync(UserPrincipalities userPrincipalities, ConditionDetailsPartialViewModel conditionDetails)
        {

            // Obligations are fetched for the given principalities, so this list depends on the
            // current user.
            var obligations = await _obligationRepository.GetObligationsAsync(userPrincipalities).ConfigureAwait(false);
            conditionDetails.Obligations = obligations.Select(x => new SelectListItem { Text = x.Name, Value = x.Id.ToString(CultureInfo.InvariantCulture) });
            var conditionTypes = await _obligationRepository.GetObligationConditionTypesAsync().ConfigureAwait(false);
            conditionDetails.ConditionTypes = conditionTypes.Select(x => new SelectListItem { Text = x.Name, Value = x.Id.ToString(CultureInfo.InvariantCulture) });
            var dashboards = await _dashboardRepository.GetAllDashboardsAsync().ConfigureAwait(false);
            // Dashboards come back as key/value pairs. The key is used as the option value and the
            // value as the display text.
            conditionDetails.Dashboards = dashboards.Select(x => new SelectListItem { Text = x.Value, Value = x.Key.ToString(CultureInfo.InvariantCulture) });
            // Only selections returned by GetAllPublicAsync are offered.
            var selections = await _selectionRepository.GetAllPublicAsync().ConfigureAwait(false);
            conditionDetails.Selections = selections.Select(x => new SelectListItem { Text = x.Name, Value = x.Id.ToString(CultureInfo.InvariantCulture) });
            var documents = await _documentRepository.GetByNameAsync(string.Empty).ConfigureAwait(false);
            // Hyperlink options show each document's Description and carry its invariant-culture
            // id, matching the AssociatedHyperlinks strings set by the builders.
            conditionDetails.Hyperlinks = documents.Select(x => new SelectListItem { Text = x.Description, Value = x.Id.ToString(CultureInfo.InvariantCulture) });
            var contact = await _contactRepository.GetAllContactsAsync().ConfigureAwait(false);
            conditionDetails.Contacts = contact.Select(x => new SelectListItem { Text = x.Name, Value = x.Id.ToString(CultureInfo.InvariantCulture) });

            // The option values are the strings "false" and "true", so a boolean field can bind
            // from the posted form. "No" is listed first, and the display text is translated while
            // the values stay fixed.
            var compliant = new List<SelectListItem>
            {
                new SelectListItem { Text = _translationService.GetTranslation("No"), Value = "false" },
                new SelectListItem { Text = _translationService.GetTranslation("Yes"), Value = "true" }
            };

            conditionDetails.CompliantSelectListItems = compliant;

            // A separate list with the same content, so the compliant and significant drop-downs
            // do not share one list object.
            var significant = new List<SelectListItem>
            {
                new SelectListItem { Text = _translationService.GetTranslation("No"), Value = "false" },
                new SelectListItem { Text = _translationService.GetTranslation("Yes"), Value = "true" }
            };

            conditionDetails.SignificantSelectListItems = significant;

            // The helper returns the same instance it was passed, now with every option list
            // filled.
            return conditionDetails;

        }

        #endregion
    }
}
