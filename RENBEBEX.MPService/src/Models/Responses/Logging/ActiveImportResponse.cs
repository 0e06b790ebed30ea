/*
 * The three classes nest so that a JSON log line with Properties.RecentActivityResponse
 * deserializes into one activity record. LogManager builds these records when logging and reads
 * them back from log files.
 */
using Microsoft.Extensions.Logging;

namespace RENBEBEX.MPService.Models.Responses.Logging
{
    public class ActivityLogObject
    {
        public ActivityLogProperties? Properties { get; set; }
    }

    public class ActivityLogProperties
    {
        public RecentActivityResponse? RecentActivityResponse { get; set; }
    }

    public class RecentActivityResponse
    {
        public DateTime? StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public required string Message { get; set; }
        public LogLevel LogLevel { get; set; }
        public string? DatabaseName { get; set; }
        public string? StackTrace { get; set; }
    }
}
