/*
 * Describes a scheduled process: last and next run, result and details, timeout and interval in
 * minutes, owning database and current state.
 */
using RENBEBEX.MPService.Domain.Enums.Processes;

namespace RENBEBEX.MPService.Models.Responses.Processes
{
    public class ProcessResponse
    {
        public Guid Id { get; set; }
        public required string Name { get; set; }
        public DateTime? LastRun { get; set; }
        public RunResult? LastRunResult { get; set; }
        public string? LastRunDetails { get; set; }
        public DateTime NextRun { get; set; }
        public DateTime? StartOfRun { get; set; }
        public int TimeOutInMinutes { get; set; }
        public int IntervalInMinutes { get; set; }
        public Guid DatabaseId { get; set; }
        public ProcessState Status { get; set; }
    }
}
