/*
 * Exposes the service's recorded start time and a restart endpoint over HTTP, with the start time
 * read from the injected IUptimeService.
 */
namespace RENBEBEX.MPService.Controllers.Configuration;

using RENBEBEX.MPService.Interfaces.Services.Configuration;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using Microsoft.AspNetCore.Mvc;

[ApiController]
[Route("api/uptime")]
public class UptimeApiController(IUptimeService uptimeService) : ControllerBase
{
    private readonly IUptimeService _uptimeService = uptimeService;

    [HttpGet]
    public DateTime Get()
    {
        return _uptimeService.StartDate;
    }

    /// <summary>
    /// Starts a hidden cmd.exe that stops and then restarts the service named in its arguments.
    /// Because of "&amp;&amp;", the start runs only if the stop succeeds. The call returns without
    /// waiting for the command to finish.
    /// </summary>
    [HttpPost("restart")]
    [ExcludeFromCodeCoverage]
    public void Restart()
    {
        var process = new Process();
        var startInfo = new ProcessStartInfo
        {
            CreateNoWindow = true,
            FileName = $"cmd.exe",
            Arguments = $"/C net stop MonitorProService && net start MonitorProService",
            LoadUserProfile = false,
            UseShellExecute = false,
            WindowStyle = ProcessWindowStyle.Hidden,
        };

        process.StartInfo = startInfo;
        process.Start();
    }
}
