/*
 * Lists one scheduled task inside a folder by id and name, with an IsLinked flag.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.ScheduledTasks
{
    public class ScheduledTaskFolderItemResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool IsLinked { get; set; }
    }
}
