/*
 * Request body naming the log file to read.
 */
namespace RENBEBEX.MPService.Models.Requests.Logging
{
    public class LogFileRequest
    {
        public required string FileName { get; set; }
    }
}
