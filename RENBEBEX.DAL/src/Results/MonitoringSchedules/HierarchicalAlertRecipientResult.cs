/*
 * Pairs an int contact id with a byte event type and a ParentName string; here the event type is a
 * byte (0–255), not an int.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class HierarchicalAlertRecipientResult
    {
        public int lContactId { get; set; }
        public byte yEventType { get; set; }
        public string ParentName { get; set; }
    }
}
