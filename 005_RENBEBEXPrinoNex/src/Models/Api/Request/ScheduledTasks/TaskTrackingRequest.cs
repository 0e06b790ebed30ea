using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.ScheduledTasks
{
    /// <summary>
    /// Time range whose ends may each be left unset.
    /// </summary>
    public class TaskTrackingRequest
    {
        public DateTime? From { get; set; }
        public DateTime? To { get; set; }
    }
}
