/*
 * Groups downloadable objects under a name; Objects starts null until it is assigned.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules.Visits
{
    public class LinkedObjectsResponse
    {
        public string Name { get; set; } = null!;
        public IEnumerable<ObjectDownloadResponse> Objects { get; set; } = null!;
    }
}
