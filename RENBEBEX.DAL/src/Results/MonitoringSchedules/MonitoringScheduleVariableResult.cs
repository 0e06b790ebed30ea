/*
 * Holds a variable id, an sLongNameUnit string and a bInherited flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleVariableResult
    {
        public int lVariableId { get; set; }
        public string sLongNameUnit { get; set; }
        public bool bInherited { get; set; }
    }
}
