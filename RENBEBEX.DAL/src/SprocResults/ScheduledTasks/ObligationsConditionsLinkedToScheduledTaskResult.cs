/*
 * Holds a single integer condition identifier, which is zero until set.
 */
namespace RENBEBEX.DAL.SprocResults.ScheduledTasks
{
  public class ObligationsConditionsLinkedToScheduledTaskResult
  {
    public int lConditionID
    {
      get;
      set;
    }
    }
}
