/*
 * Records an AlertType tied to an object code, plus a flag marking that pairing as inherited.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class AttachmentInheritedItemResponse
    {
        public AlertType AlertType { get; set; }
        public bool IsInherited { get; set; }
        public string ObjectCode { get; set; }
    }
}
