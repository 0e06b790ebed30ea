/*
 * Holds an Id, a ParentName, an sDetCode string and an int order value, each with a public getter
 * and setter.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class HierarchicalSampleTemplateResult
    {
        public int Id { get; set; }
        public string ParentName { get; set; }
        public string sDetCode { get; set; }
        public int lOrder { get; set; }
    }
}
