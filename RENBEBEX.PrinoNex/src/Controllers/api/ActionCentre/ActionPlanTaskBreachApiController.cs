/*
 * Returns the breaches that the action centre repository reports for one action plan task over the
 * preceding 24 months, through a single synchronous GET.
 */
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.PrinoNex.Attributes;

namespace RENBEBEX.PrinoNex.Controllers.api.ActionCentre
{
    /// <summary>
    /// The route holds actionPlanId, but the action binds only actionPlanTaskId. [UnchangedCase]
    /// applies to the whole controller.
    /// </summary>
    [Route("api/{databaseId:int}/actionplans/{actionPlanId:int}/tasks/{actionPlanTaskId:int}/breaches")]
    [ApiController]
    [UnchangedCase]
    public class ActionPlanTaskBreachApiController : ControllerBase
    {
        private readonly IActionCentreRepository _actionCentreRepository;

        public ActionPlanTaskBreachApiController(IActionCentreRepository actionCentreRepository)
        {
            _actionCentreRepository = actionCentreRepository;
        }

        /// <summary>
        /// This template joins the class route, giving the path
        /// .../tasks/{actionPlanTaskId}/breaches/last24months.
        /// </summary>
        [HttpGet]
        [Route("last24months")]
        public IActionResult GetAllBreachesForPreceeding24Months(int actionPlanTaskId)
        {
            var breaches = _actionCentreRepository.GetBreachesForPreceeding24Months(actionPlanTaskId);

            return Ok(breaches);
        }
    }
}
