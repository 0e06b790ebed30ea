/*
 * Holds an int event type, an sObjectCode string and a ParentName string, each with a public
 * getter and setter.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class HierarchicalAlertAttachmentResult
    {
        public int lEventType { get; set; }
        public string sObjectCode { get; set; }
        public string ParentName { get; set; }
    }
}
