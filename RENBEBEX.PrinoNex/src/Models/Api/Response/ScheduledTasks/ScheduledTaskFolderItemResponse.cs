/*
 * A scheduled task as listed in a folder: its id, its name and a linked flag.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.ScheduledTasks
{
    public class ScheduledTaskFolderItemResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsLinked { get; set; }
    }
}
