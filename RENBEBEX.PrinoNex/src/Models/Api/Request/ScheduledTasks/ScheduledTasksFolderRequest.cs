/*
 * Identifies a scheduled task folder by id and name. Its item list is get-only and starts empty.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.ScheduledTasks
{
    public class ScheduledTasksFolderRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Int keys paired with string values; it is never null.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> Items { get; } = new List<KeyValuePair<int, string>>();
    }
}
