/*
 * Kinds of obligation condition, numbered from Threshold = 1 to ActionPlan = 5.
 */
namespace RENBEBEX.BOL.ClientData.Obligations
{
    public enum ObligationConditionType
    {
        Threshold = 1,
        MonitoringSchedule,
        ScheduledTask,
        CompletenessChecker,
        ActionPlan
    }
}
