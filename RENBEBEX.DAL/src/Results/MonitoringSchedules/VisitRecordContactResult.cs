/*
 * Holds a contact id, a name and an sKey string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class VisitRecordContactResult
    {
        public int lContactID { get; set; }
        public string sName { get; set; }
        public string sKey { get; set; }
    }
}
