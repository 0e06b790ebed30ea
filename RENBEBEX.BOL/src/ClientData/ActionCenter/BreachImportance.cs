/*
 * Ranks breach importance in steps of 100, with HighPriorityBreach highest at 400.
 */
namespace RENBEBEX.BOL.ClientData.ActionCenter
{
    public enum BreachImportance
    {
        HighPriorityBreach = 400,
        Breach = 300,
        Warning = 200,
        InternalBreach = 100
    }
}
