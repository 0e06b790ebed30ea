/*
 * Holds a test cost id, an sDetCode string, an int order and a bInherited flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleSampleTemplateResult
    {
        public int lTestCostId { get; set; }
        public string sDetCode { get; set; }
        public int lOrder { get; set; }
        public bool bInherited { get; set; }
    }
}
