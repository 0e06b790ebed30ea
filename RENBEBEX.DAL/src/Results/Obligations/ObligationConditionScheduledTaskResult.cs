/*
 * Holds one scheduled task id.
 */
namespace RENBEBEX.DAL.Results.Obligations;

public partial class ObligationConditionScheduledTaskResult
{
    public int lScheduledTaskId { get; set; }
}
