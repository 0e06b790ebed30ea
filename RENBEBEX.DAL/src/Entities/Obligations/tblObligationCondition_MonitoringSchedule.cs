namespace RENBEBEX.DAL.Entities.Obligations
{
    /// <summary>
    /// Links an obligation condition to a monitoring schedule; the pair of ids is the key.
    /// </summary>
    public class tblObligationCondition_MonitoringSchedule
    {
        public int lConditionID { get; set; }
        public int lMonitoringScheduleID { get; set; }
    }
}
