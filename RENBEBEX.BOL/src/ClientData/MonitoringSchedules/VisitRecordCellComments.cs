/*
 * Carries a comment for one visit record cell, keyed by sample point, variable, source and sample
 * type identifiers.
 */
namespace RENBEBEX.BOL.ClientData.MonitoringSchedules;
public class VisitRecordCellComments
{
    public long plSamplePointID { get; set; }
    public long plVariableID { get; set; }
    public long plSourceID { get; set; }
    public long plSampleTypeID { get; set; }
    public string sComment { get; set; }
}
