/*
 * Links a visit record id to a source family id and its long name; both ids are spelled with "ID".
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class VisitRecordDataSourceFamilyResult
    {
        public int lVisitRecordID { get; set; }
        public int lSourceFamilyID { get; set; }
        public string sLongName { get; set; }
    }
}
