/*
 * Serves the policy tree pages to users with the Specialist role and the Obligations feature. Each
 * action builds a small view model from the current database id and from the caller's
 * principalities. GetValueOrDefault turns an unset database id into 0. The principalities decide
 * the passthrough and manager flags. Condition types and conditions come from the obligation
 * repositories. A missing condition type in Conditions sends the user back to Index, and the bare
 * condition type routes always redirect there.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Obligations;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels.Policies;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers;

[Route("policies")]
[RoleAuthorize(Role.Specialist)]
[FeatureAuthorize(FeatureCode.Obligations)]
[IgnoreSelectionValidation]
public class PolicyTreeController : BaseController
{
    private readonly ISettings _settings;
    private readonly IObligationRepository _obligationRepository;
    private readonly IObligationConditionRepository _obligationConditionRepository;
    private readonly IRoleChecker _roleChecker;

    public PolicyTreeController(
        ISettings settings,
        IObligationRepository obligationRepository,
        IObligationConditionRepository obligationConditionRepository,
        IRoleChecker roleChecker)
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
        // Principalities come from the static factory rather than an injected one; FromPassthrough
        // sets the model's passthrough flag.
        var userPrincipal = UserPrincipalityFactory.GetPrincipalities();
        var model = new PolicyTreeViewModel();
        model.DatabaseId = _settings.CurrentDatabaseID.GetValueOrDefault();
        model.IsPassthrough = userPrincipal.FromPassthrough();
        return View(model);
    }

    /// <summary>
    /// Both condition type routes, with or without an id, have no page of their own and redirect to
    /// the tree root.
    /// </summary>
    [Route("conditiontypes")]
    [Route("conditiontypes/{conditionTypeId}")]
    [HttpGet]
    public ActionResult ConditionTypes()
    {
        return RedirectToAction(nameof(Index));
    }

    [Route("conditiontypes/{conditionTypeId}/conditions")]
    [HttpGet]
    public ActionResult Conditions(int conditionTypeId)
    {
        var userPrincipal = UserPrincipalityFactory.GetPrincipalities();
        var conditionType = _obligationRepository.GetObligationConditionType(conditionTypeId);
        // An unknown condition type id returns to Index instead of rendering a model without a
        // name.
        if (conditionType is null)
        {
            return RedirectToAction(nameof(Index));
        }

        var model = new ConditionTypeViewModel();
        model.ConditionTypeId = conditionTypeId;
        model.ConditionTypeName = conditionType.sObligationConditionTypeName;
        model.DatabaseId = _settings.CurrentDatabaseID.GetValueOrDefault();
        // The manager check uses the database id assigned on the line above, so that assignment
        // must come first.
        model.IsManager = _roleChecker.HasManager(userPrincipal, model.DatabaseId);
        return View(model);
    }

    /// <summary>
    /// The ObjectAuthorize attribute checks the conditionId route value as an ObligationCondition
    /// before the action runs, and is set to send failures to /Policies rather than home.
    /// </summary>
    [Route("conditiontypes/{conditionTypeId}/conditions/{conditionId:int}/associations")]
    [HttpGet]
    [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId", RedirectToHome = false, RedirectPath="/Policies")]
    public async Task<ActionResult> Associations(int conditionTypeId, int conditionId)
    {
        var userPrincipal = UserPrincipalityFactory.GetPrincipalities();
        var model = new PolicyConditionAssociationsViewModel();
        model.DatabaseId = _settings.CurrentDatabaseID.GetValueOrDefault();
        model.IsPassthrough = userPrincipal.FromPassthrough();
        var conditionAssociationsModel = model.ConditionAssociationsModel;
        // The condition is loaded asynchronously while the condition type below uses a synchronous
        // repository call.
        var condition = await _obligationConditionRepository.GetObligationConditionAsync(conditionId).ConfigureAwait(false);
        conditionAssociationsModel.Condition = condition;
        model.ConditionType = _obligationRepository.GetObligationConditionType(conditionTypeId);
        return View(model);
    }
}
