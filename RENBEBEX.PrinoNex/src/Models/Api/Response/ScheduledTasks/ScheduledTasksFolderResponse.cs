/*
 * A folder's id and name with its scheduled tasks, exposed as a read-only sequence that starts as
 * an empty list.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.ScheduledTasks
{
    public class ScheduledTasksFolderResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public IEnumerable<ScheduledTaskFolderItemResponse> ScheduledTasks { get; } 
            = new List<ScheduledTaskFolderItemResponse>();
    }
}
