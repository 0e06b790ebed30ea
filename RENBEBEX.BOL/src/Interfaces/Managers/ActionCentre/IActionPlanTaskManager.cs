/*
 * Updates one action plan task and returns its due status afterwards.
 */
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.BOL.Interfaces.Managers.ActionCentre;

public interface IActionPlanTaskManager
{
    Task<ActionPlanTaskDueStatus> UpdateAsync(ActionPlanTask actionPlanTask);
}
