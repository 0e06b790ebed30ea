/*
 * Two Action Centre enums: the mode for filtering a breach list, and the stored task status values
 * 1 to 3.
 */
namespace RENBEBEX.BOL.ClientData.ActionCenter
{
    public enum ActionPlanBreachFilterMode
    {
        NormalMode,
        IgnoredMode
    }

    public enum ActionPlanTaskStatus
    {
        Open = 1,
        InProgress = 2,
        Closed = 3
    }
}
