/*
 * Serves the add and edit pages for conditions, reached either under an obligation or under a
 * policy condition type. Each GET action reads the user's principalities and the current database
 * id, then calls one of two builders for the view model. The builders differ in what a new
 * condition is prefilled with (obligation id or type id), which picker they show, and where the
 * page returns to. Both then call SetupConditionDetailsPartialAsync to fill every dropdown source
 * and, as the last step, set IsManager. The add actions and the policy edit action check the
 * finished model and may redirect to an index page instead of rendering.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Interfaces;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;
using ITranslationService = RENBEBEX.BOL.Interfaces.Services.Translations.ITranslationService;

namespace RENBEBEX.PrinoNex.Controllers.Obligations
{
    /// <summary>
    /// These attributes are on the class, so they cover every action below; the add actions also
    /// require Role.Editor, and each action adds its own feature and object checks.
    /// </summary>
    [RoleAuthorize(Role.CompanyAdmin)]
    [IgnoreSelectionValidation]
    public class ObligationConditionController : BaseController
    {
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
        /// All services come in through the constructor and are stored as given; the builders and
        /// SetupConditionDetailsPartialAsync read them later.
        /// </summary>
        public ObligationConditionController(IObligationRepository obligationRepository,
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

        [Route("obligations/{obligationId:int}/conditions/add")]
        [HttpGet]
        [RoleAuthorize(Role.Editor)]
        [FeatureAuthorize(FeatureCode.ObligationManagement)]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId", RedirectToHome = false, RedirectPath = "/Obligations")]
        public async Task<ActionResult> AddObligationConditionAsync(int obligationId)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            // When no current database is set, GetValueOrDefault yields 0, and that 0 is passed on
            // as the database id for the model and for the manager check.
            var databaseId = _settings.CurrentDatabaseID.GetValueOrDefault();

            // A conditionId of 0 with isEditing false makes the builder create a new condition
            // tied to this obligation instead of loading one.
            var model = await BuildObligationConditionViewModelAsync(obligationId, 0, databaseId, false, userPrincipalities).ConfigureAwait(false);

            // Without a condition the form has nothing to show, so the user is sent to the
            // obligation index.
            if (model.ConditionDetails.Condition == null)
                return RedirectToAction("Index", "Obligation");

            return View(model);
        }

        [Route("policies/conditiontypes/{conditionTypeId:int}/conditions/add")]
        [HttpGet]
        [RoleAuthorize(Role.Editor)]
        [FeatureAuthorize(FeatureCode.PolicyConditions)]
        public async Task<ActionResult> AddPolicyConditionAsync(int conditionTypeId)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            var databaseId = _settings.CurrentDatabaseID.GetValueOrDefault();

            // Same flow as the obligation add: no stored condition is loaded, and the new one is
            // tied to the condition type from the route.
            var model = await BuildPolicyConditionViewModelAsync(conditionTypeId, 0, databaseId, false, userPrincipalities).ConfigureAwait(false);

            // ConditionType is loaded from conditionTypeId by the builder; if it or the condition
            // is null, the user goes to the policy tree rather than seeing a form for a missing
            // type.
            if (model.ConditionDetails.Condition == null || model.ConditionType == null)
                return RedirectToAction("Index", "PolicyTree");

            return View(model);
        }

        /// <summary>
        /// Edit page under an obligation; both the obligation and the condition pass object
        /// authorization before the model is built.
        /// </summary>
        [Route("obligations/{obligationId:int}/conditions/{conditionId:int}")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.ObligationManagement)]
        [ObjectAuthorize(ObjectType.Obligation, "obligationId", RedirectToHome = false, RedirectPath = "/Obligations")]
        [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId", RedirectToHome = false, RedirectPath = "/Obligations")]
        public async Task<ActionResult> ObligationConditionAsync(int obligationId, int conditionId)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            var databaseId = _settings.CurrentDatabaseID.GetValueOrDefault();

            // isEditing true makes the builder load the stored condition and the ids of its linked
            // documents.
            var model = await BuildObligationConditionViewModelAsync(obligationId, conditionId, databaseId, true, userPrincipalities).ConfigureAwait(false);

            return View(model);
        }

        /// <summary>
        /// Only conditionId is object-authorized here; conditionTypeId is used to load
        /// ConditionType and to build the return and back links.
        /// </summary>
        [Route("policies/conditiontypes/{conditionTypeId:int}/conditions/{conditionId:int}")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.PolicyConditions)]
        [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId", RedirectToHome = false, RedirectPath = "/Policies")]
        public async Task<ActionResult> PolicyConditionAsync(int conditionTypeId, int conditionId)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            var model = await BuildPolicyConditionViewModelAsync(conditionTypeId, conditionId, _settings.CurrentDatabaseID.GetValueOrDefault(), true, userPrincipalities).ConfigureAwait(false);

            // A null condition from the repository load sends the user to the policy tree instead
            // of rendering the edit form.
            if (model.ConditionDetails.Condition == null)
                return RedirectToAction("Index", "PolicyTree");

            return View(model);
        }

        /// <summary>
        /// Builds the policy-side model: ConditionType is loaded in every case, and the back path
        /// embeds the route id, e.g. conditionTypeId 7 gives
        /// "/policies/conditiontypes/7/conditions".
        /// </summary>
        private async Task<PolicyConditionViewModel> BuildPolicyConditionViewModelAsync(int conditionTypeId, int conditionId, int currentDatabaseId, bool isEditing, UserPrincipalities userPrincipalities)
        {
            var model = new PolicyConditionViewModel();

            model.IsPassthrough = userPrincipalities.FromPassthrough();

            model.ConditionType = _obligationRepository.GetConditionType(conditionTypeId);
            model.ConditionDetails = new ConditionDetailsPartialViewModel();
            model.ConditionDetails.DatabaseId = currentDatabaseId;
            model.ConditionDetails.BackNavigationPath = $"/policies/conditiontypes/{conditionTypeId}/conditions";

            if (isEditing)
            {
                // When editing, the condition is loaded by conditionId alone.
                model.ConditionDetails.Condition = await _obligationConditionRepository.GetAsync(conditionId).ConfigureAwait(false);

                var documents = await _documentRepository.GetByIdAndTypeAsync(conditionId, ObjectType.ObligationCondition)
                    .ConfigureAwait(false);
                // Linked documents become id strings in invariant culture, e.g. id 42 becomes
                // "42", the same format as each Hyperlinks item's Value, so the view can match
                // them. Select is deferred, so the projection runs when the view enumerates it.
                model.ConditionDetails.AssociatedHyperlinks = documents.Select(x => x.Id.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                // A new condition gets its TypeId from the route, and AssociatedHyperlinks is an
                // empty list rather than null.
                model.ConditionDetails.Condition = new ObligationCondition();
                model.ConditionDetails.Condition.TypeId = conditionTypeId;
                model.ConditionDetails.AssociatedHyperlinks = new List<string>();
            }

            model.ConditionDetails.SubmitButtonText = isEditing ? "Save" : "Add";
            // On the policy page the type is fixed by the route, so the type picker is hidden and
            // the obligation picker is shown; the obligation builder does the opposite.
            model.ConditionDetails.ShowConditionTypes = false;
            model.ConditionDetails.ShowObligations = true;
            model.ConditionDetails.ShowDelete = isEditing;
            model.ConditionDetails.ReturnAction = "Conditions";
            model.ConditionDetails.ReturnController = "PolicyTree";
            // The anonymous object's property name must match the route parameter name for link
            // generation to fill conditionTypeId.
            model.ConditionDetails.ReturnRouteArguments = new
            {
                conditionTypeId = conditionTypeId
            };

            // SetupConditionDetailsPartialAsync fills the lists on the object it is given and
            // returns that same object; IsManager is set after this call.
            model.ConditionDetails = await SetupConditionDetailsPartialAsync(userPrincipalities, model.ConditionDetails).ConfigureAwait(false);
            model.ConditionDetails.IsManager = _roleChecker.HasManager(userPrincipalities, currentDatabaseId);

            return model;
        }

        /// <summary>
        /// Mirrors the policy builder, but ties a new condition to obligationId, shows condition
        /// types instead of obligations, and returns to Obligation/Conditions; e.g. obligationId 12
        /// gives the back path "/obligations/12/Conditions".
        /// </summary>
        private async Task<ObligationConditionViewModel> BuildObligationConditionViewModelAsync(int obligationId, int conditionId, int currentDatabaseId, bool isEditing, UserPrincipalities userPrincipalities)
        {
            var model = new ObligationConditionViewModel();

            model.IsPassthrough = userPrincipalities.FromPassthrough();

            model.ConditionDetails = new ConditionDetailsPartialViewModel();
            model.ConditionDetails.DatabaseId = currentDatabaseId;
            model.ConditionDetails.BackNavigationPath = $"/obligations/{obligationId}/Conditions";
            
            if (isEditing)
            {
                model.ConditionDetails.Condition = await _obligationConditionRepository.GetAsync(conditionId).ConfigureAwait(false);
                var documents = await _documentRepository.GetByIdAndTypeAsync(conditionId, ObjectType.ObligationCondition)
                    .ConfigureAwait(false);
                model.ConditionDetails.AssociatedHyperlinks = documents.Select(x => x.Id.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                model.ConditionDetails.Condition = new ObligationCondition();
                // Prefills the new condition's ObligationId so it is linked to the obligation in
                // the route.
                model.ConditionDetails.Condition.ObligationId = obligationId;
                model.ConditionDetails.AssociatedHyperlinks = new List<string>();
            }

            model.ConditionDetails.SubmitButtonText = isEditing ? "Save" : "Add";
            model.ConditionDetails.ShowConditionTypes = true;
            model.ConditionDetails.ShowObligations = false;
            model.ConditionDetails.ShowDelete = isEditing;
            model.ConditionDetails.ReturnAction = "Conditions";
            model.ConditionDetails.ReturnController = "Obligation";
            // obligationId is the route value expected by the Obligation controller's Conditions
            // action.
            model.ConditionDetails.ReturnRouteArguments = new
            {
                obligationId = obligationId
            };

            model.ConditionDetails = await SetupConditionDetailsPartialAsync(userPrincipalities, model.ConditionDetails).ConfigureAwait(false);
            model.ConditionDetails.IsManager = _roleChecker.HasManager(userPrincipalities, currentDatabaseId);

            return model;
        }

        /// <summary>
        /// Fills every dropdown source with SelectListItems whose Value is the entity id as an
        /// invariant string. Each repository call is awaited in turn. Only the obligations query
        /// takes the user's principalities. Every Select is deferred until the view enumerates it.
        /// </summary>
        private async Task<ConditionDetailsPartialViewModel> SetupConditionDetailsPartialAsync(UserPrincipalities userPrincipalities, ConditionDetailsPartialViewModel conditionDetails)
        {
            var obligations = await _obligationRepository.GetObligationsAsync(userPrincipalities).ConfigureAwait(false);
            conditionDetails.Obligations = obligations.Select(x => new SelectListItem()
            {
                Text = x.Name,
                Value = x.Id.ToString(CultureInfo.InvariantCulture)
            });

            var conditionTypes = await _obligationRepository.GetObligationConditionTypesAsync().ConfigureAwait(false);
            conditionDetails.ConditionTypes = conditionTypes.Select(x => new SelectListItem()
            {
                Text = x.Name,
                Value = x.Id.ToString(CultureInfo.InvariantCulture)
            });

            // Dashboards come back as key/value pairs: Key is the id used as Value, and Value is
            // the display text.
            var dashboards = await _dashboardRepository.GetAllDashboardsAsync(false).ConfigureAwait(false);
            conditionDetails.Dashboards = dashboards.Select(x => new SelectListItem()
            {
                Text = x.Value,
                Value = x.Key.ToString(CultureInfo.InvariantCulture)
            });

            var selections = await _selectionRepository.GetAllPublicAsync().ConfigureAwait(false);
            conditionDetails.Selections = selections.Select(x => new SelectListItem()
            {
                Text = x.Name,
                Value = x.Id.ToString(CultureInfo.InvariantCulture)
            });

            var documents = await _documentRepository.GetByNameAsync(string.Empty).ConfigureAwait(false);
            // Hyperlink options show each document's Description; their Values are the same id
            // strings used for AssociatedHyperlinks.
            conditionDetails.Hyperlinks = documents.Select(x => new SelectListItem()
            {
                Text = x.Description,
                Value = x.Id.ToString(CultureInfo.InvariantCulture)
            });

            var contacts = await _contactRepository.GetAllContactsAsync().ConfigureAwait(false);
            conditionDetails.Contacts = contacts.Select(x => new SelectListItem()
            {
                Text = x.Name,
                Value = x.Id.ToString(CultureInfo.InvariantCulture)
            });

            // Values are the lowercase strings "false" and "true" so a posted choice can bind to a
            // bool; only the display text goes through the translation service.
            var compliantSelectListItems = new List<SelectListItem>
            {
                new SelectListItem {Text = _translationService.GetTranslation("No"), Value = "false"},
                new SelectListItem {Text =_translationService.GetTranslation("Yes"), Value = "true"}
            };

            conditionDetails.CompliantSelectListItems = compliantSelectListItems;

            // A separate list with the same two entries, so the compliant and significant
            // dropdowns each get their own instance.
            var significantSelectListItems = new List<SelectListItem>
            {
                new SelectListItem {Text = _translationService.GetTranslation("No"), Value = "false"},
                new SelectListItem {Text = _translationService.GetTranslation("Yes"), Value = "true"}
            };

            conditionDetails.SignificantSelectListItems = significantSelectListItems;

            return conditionDetails;
        }
    }
}
