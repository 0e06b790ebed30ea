/*
 * Holds a contact id, a name, an sKey string and a bInherited flag; the id is spelled lContactID,
 * not lContactId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleContactResult
    {
        public int lContactID { get; set; }
        public string sName { get; set; }
        public string sKey { get; set; }
        public bool bInherited { get; set; }
    }
}
