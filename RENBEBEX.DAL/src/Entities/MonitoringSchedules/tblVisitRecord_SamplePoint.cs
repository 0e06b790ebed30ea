namespace RENBEBEX.DAL.Entities.MonitoringSchedules
{
    /// <summary>
    /// One sample point of a visit (keyed by visit and sample point in BuildMonitoringSchedulesModel);
    /// rows are added through AddVisitRecordSamplePoint.
    /// </summary>
    public class tblVisitRecord_SamplePoint
    {
        public int lVisitRecordID { get; set; }
        public int lSamplePointID { get; set; }
        public int lSampleTypeID { get; set; }
        public int lSampleID { get; set; }
        public int lOrder { get; set; }
        public bool? bSampleTaken { get; set; }
        public DateTime? dtAssigned { get; set; }
    }
}
