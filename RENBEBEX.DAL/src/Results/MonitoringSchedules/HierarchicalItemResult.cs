/*
 * Holds an int Id, a ParentName and an sName string; with nullable checks off, either string may
 * be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class HierarchicalItemResult
    {
        public int Id { get; set; }
        public string ParentName { get; set; }
        public string sName { get; set; }
    }
}
