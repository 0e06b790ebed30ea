namespace RENBEBEX.DAL.Entities.MonitoringSchedules
{
    /// <summary>
    /// Excludes one sample point and sample type of a visit from a sample template (test cost).
    /// </summary>
    public class tblVisitRecord_TestCostExclude
    {
        public int lVisitRecordID { get; set; }
        public int lSamplePointID { get; set; }
        public int lTestCostID { get; set; }
        public int lSampleTypeID { get; set; }
    }
}
