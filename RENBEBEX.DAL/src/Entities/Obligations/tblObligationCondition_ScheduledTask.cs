namespace RENBEBEX.DAL.Entities.Obligations
{
    /// <summary>
    /// Links an obligation condition to a scheduled task; the pair of ids is the key.
    /// </summary>
    public class tblObligationCondition_ScheduledTask
    {
        public int lConditionID { get; set; }
        public int lScheduledTaskID { get; set; }
    }
}
