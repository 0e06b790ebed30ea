/*
 * Holds a test cost id and its sDetCode, without the order or inherited flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleSampleTemplateUnselectedResult
    {
        public int lTestCostId { get; set; }
        public string sDetCode { get; set; }
    }
}
