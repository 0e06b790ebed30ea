/*
 * Exposes the log manager under api/log: recent activity, reading and switching verbose logging,
 * listing log files and reading one file's entries. Every action delegates directly to the manager
 * except reading a file, which first checks the requested name against the listed files.
 */
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Models.Requests.Logging;
using RENBEBEX.MPService.Models.Responses.Logging;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.MPService.Controllers.Logging;

[Route("api/log")]
[ApiController]
public class LogApiController : ControllerBase
{
    private readonly ILogManager _logManager;

    public LogApiController(ILogManager logManager)
    {
        _logManager = logManager;
    }

    [HttpGet("recent")]
    public IEnumerable<RecentActivityResponse> GetRecentActivity()
        => _logManager.GetRecentActivities();

    [HttpGet("verbose")]
    public bool GetVerbosity()
        => _logManager.GetVerboseLogging();

    /// <summary>
    /// The request body is a bare JSON boolean such as true.
    /// </summary>
    [HttpPost("verbose")]
    public Task SetVerbosityAsync([FromBody] bool state)
        => _logManager.SetVerboseLoggingAsync(state);

    [HttpGet("files")]
    public IEnumerable<string> GetFiles()
        => _logManager.GetLogFiles();

    [HttpPost("files")]
    public async Task<IEnumerable<RecentActivityResponse>> GetLogFileAsync([FromBody] LogFileRequest request)
    {
        // Only a name that exactly matches one returned by GetLogFiles reaches GetLogFileAsync; a
        // null or unlisted name gives an empty list with a success status.
        if (request.FileName is null || !_logManager.GetLogFiles().Contains(request.FileName))
        {
            return Enumerable.Empty<RecentActivityResponse>();
        }

        return await _logManager.GetLogFileAsync(request.FileName)
            .ConfigureAwait(false);
    }
}
