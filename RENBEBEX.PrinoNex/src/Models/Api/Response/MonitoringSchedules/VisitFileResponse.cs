/*
 * Returns one file for a visit: its owning object id, name, content and type.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class VisitFileResponse
    {
        public int ObjectId { get; set; }
        public string FileName { get; set; }
        public string File { get; set; }
        public string Type { get; set; }
    }
}
