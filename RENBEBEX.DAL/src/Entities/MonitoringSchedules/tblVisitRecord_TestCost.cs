namespace RENBEBEX.DAL.Entities.MonitoringSchedules
{
    /// <summary>
    /// Links a sample template (test cost) to a visit, in the order given by lOrder.
    /// </summary>
    public class tblVisitRecord_TestCost
    {
        public int lVisitRecordID { get; set; }
        public int lTestCostID { get; set; }
        public int lOrder { get; set; }
    }
}
