namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    using BOL;
    using RENBEBEX.BOL.Domain.Enums.Objects;
    using BOL.ClientData.Obligations;
    using BOL.Interfaces.Managers.Obligations;
    using BOL.Interfaces.Managers.Security;
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;

    /// <summary>
    /// This controller has no list or add actions, only removal. The class attributes still require
    /// MONITORING, the feature, and access to the obligation and the condition.
    /// </summary>
    [Route("api/{databaseId:int}/obligations/{obligationId:int}/conditions/{conditionId:int}/thresholds")]
    [RoleAuthorize(Role.MONITORING)]
    [FeatureAuthorize(FeatureCode.OBLIGATIONS, FeatureCode.OBLIGATIONCLONING, Condition = BooleanCondition.ANY)]
    [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
    [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId")]
    [ApiController]
    [UnchangedCase]
    public class ObligationConditionThresholdApiController : ControllerBase
    {
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObligationManager _obligationManager;

        public ObligationConditionThresholdApiController(IUserPrincipalityFactory userPrincipalityFactory, IObligationManager obligationManager)
        {
            _userPrincipalityFactory = userPrincipalityFactory;
            _obligationManager = obligationManager;
        }

        [HttpDelete]
        [Route("{thresholdId:int}")]
        [RoleAuthorize(Role.DESKTOP_ADMINISTRATOR)]
        public IActionResult RemoveLink(int conditionId, int thresholdId)
        {
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
            // The Threshold type limits the delete to threshold links. A link of another type that
            // shares the same id and condition stays in place.
            _obligationManager.DeleteObligationConditionLink(userPrincipality.GetDesktopUserId(), conditionId, thresholdId, ObligationConditionType.Threshold);
            return Ok(true);
        }
    }
}
