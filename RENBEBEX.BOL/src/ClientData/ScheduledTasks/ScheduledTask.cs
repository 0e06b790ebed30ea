/*
 * Holds a scheduled task's identifier, name and comment as plain settable properties.
 */
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData.ScheduledTasks;
public class ScheduledTask
{
    public long ID { get; set; }
    public string sName { get; set; }
    public string sComment { get; set; }
}
