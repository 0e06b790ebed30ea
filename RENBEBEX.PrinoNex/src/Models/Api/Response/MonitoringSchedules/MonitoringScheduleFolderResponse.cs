/*
 * A folder's id and name with its monitoring schedule entries, held in a get-only list that starts
 * empty and is filled through Add.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class MonitoringScheduleFolderResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public ICollection<MonitoringScheduleFolderItemResponse> MonitoringSchedules { get; } 
            = new List<MonitoringScheduleFolderItemResponse>();
    }
}
