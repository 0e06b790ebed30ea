/*
 * A named group of downloadable object entries.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules.Visits
{
    public class LinkedObjectsResponse
    {
        public string Name { get; set; }

        public IEnumerable<ObjectDownloadResponse> Objects { get; set; }
    }
}
