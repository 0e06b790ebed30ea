/*
 * Holds one monitoring schedule id.
 */
namespace RENBEBEX.DAL.Results.Obligations;

public partial class ObligationConditionMonitoringScheduleResult
{
    public int lMonitoringScheduleId { get; set; }
}
