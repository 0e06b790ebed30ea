/*
 * A named folder that inherits update information from StandardEntityResponse and holds a
 * get-only, initially empty list of its schedule entries.
 */
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;

public class MonitoringScheduleFolderResponse : StandardEntityResponse
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public ICollection<MonitoringScheduleFolderItemResponse> MonitoringSchedules { get; } = [];
}
