/*
 * Links lVisitRecordID with lSourceID and a name string.
 */
using RENBEBEX.DAL.Interfaces;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordListDataSourceResult
{
    public int lVisitRecordID { get; set; }
    public int lSourceID { get; set; }
    public string sName { get; set; }
}
