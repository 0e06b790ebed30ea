/*
 * Serves the policy tree pages to managers who have the policies feature. Index renders the tree,
 * and both condition type routes redirect to it. Conditions shows one condition type, and
 * AssociationsAsync shows one condition under a type. Each action puts the current database id
 * into its view model, or 0 when none is set. The associations page is also gated by an object
 * check on the condition id.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels.Obligations;
using Microsoft.AspNetCore.Mvc;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;

namespace RENBEBEX.PrinoNex.Controllers.Obligations
{
    [Route("policies")]
    [RoleAuthorize(RENBEBEX.BOL.Domain.Enums.Security.Role.Manager)]
    [FeatureAuthorize(RENBEBEX.BOL.Domain.Enums.Security.FeatureCode.Policies)]
    [IgnoreSelectionValidation]
    public class PolicyTreeController : BaseController
    {
        private readonly ISettings _settings;
        private readonly IObligationRepository _obligationRepository;
        private readonly IObligationConditionRepository _obligationConditionRepository;
        /// <summary>
        /// Used only by Conditions, to decide whether the caller counts as a manager in the current
        /// database.
        /// </summary>
        private readonly IRoleChecker _roleChecker;

        public PolicyTreeController(
            ISettings settings,
            IObligationRepository obligationRepository,
            IObligationConditionRepository obligationConditionRepository,
            IRoleChecker roleChecker
        )
        {
            _settings = settings;
            _obligationRepository = obligationRepository;
            _obligationConditionRepository = obligationConditionRepository;
            _roleChecker = roleChecker;
        }

        [Route("")]
        [HttpGet]
        public ActionResult Index()
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            var tree = new PolicyTreeViewModel()
            {
                DatabaseId = _settings.CurrentDatabaseID.GetValueOrDefault(),
                IsPassthrough = userPrincipalities.FromPassthrough()
            };

            return View(tree);
        }

        /// <summary>
        /// Both the bare list route and the single type id route go straight back to Index, so a
        /// link to one condition type shows the whole tree.
        /// </summary>
        [Route("conditiontypes")]
        [Route("conditiontypes/{conditionTypeId}")]
        [HttpGet]
        public ActionResult ConditionTypes()
        {
            return RedirectToAction("Index");
        }

        [Route("conditiontypes/{conditionTypeId}/conditions")]
        [HttpGet]
        public ActionResult Conditions(int conditionTypeId)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            // The type is looked up by the route id. An unknown id returns null and sends the user
            // back to Index instead of rendering the page.
            var conditionType = _obligationRepository.GetObligationConditionType(conditionTypeId);

            if (conditionType is null)
            {
                return RedirectToAction("Index");
            }

            var model = new ConditionTypeViewModel()
            {
                ConditionTypeId = conditionTypeId,
                ConditionTypeName = conditionType.sObligationConditionTypeName,
                DatabaseId = _settings.CurrentDatabaseID.GetValueOrDefault()
            };

            // Set after the initializer because it reads model.DatabaseId, which exists only once
            // the model is built.
            model.IsManager = _roleChecker.HasManager(userPrincipalities, model.DatabaseId);

            return View(model);
        }

        /// <summary>
        /// Because of the int constraint, a non-numeric conditionId does not match this route.
        /// ObjectAuthorize checks the condition named by conditionId, with its redirect set to
        /// /Policies rather than home.
        /// </summary>
        [Route("conditiontypes/{conditionTypeId}/conditions/{conditionId:int}/associations")]
        [HttpGet]
        [ObjectAuthorize(BOL.Domain.Enums.Objects.ObjectType.ObligationCondition, "conditionId", RedirectToHome = false, RedirectPath = "/Policies")]
        public async Task<ActionResult> AssociationsAsync(int conditionTypeId, int conditionId)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            var model = new PolicyConditionAssociationsViewModel()
            {
                DatabaseId = _settings.CurrentDatabaseID.GetValueOrDefault(),
                IsPassthrough = userPrincipalities.FromPassthrough()
            };

            // The nested associations model is taken from the new view model and filled in place,
            // so the condition set on it below reaches the view through model.
            var associationsModel = model.ConditionAssociationsModel;

            var condition = await _obligationConditionRepository.GetAsync(conditionId).ConfigureAwait(false);

            associationsModel.Condition = condition;
            // The type is looked up separately from the condition, using the route's
            // conditionTypeId.
            model.ConditionType = _obligationRepository.GetObligationConditionType(conditionTypeId);

            return View(model);
        }
    }
}
