/*
 * Gives the Reports folder under the host's content root as the report directory path.
 */
using RENBEBEX.BOL.Interfaces.Services.Reporting;
using Microsoft.Extensions.Hosting;

using System.IO;

namespace RENBEBEX.PrinoNex.Services.Reporting;

public class WebReportDirectoryService : IWebReportDirectoryService
{
    private readonly IHostEnvironment _hostEnvironment;

    public WebReportDirectoryService(IHostEnvironment hostEnvironment)
    {
        this._hostEnvironment = hostEnvironment;
    }
    public string FilePath => Path.Combine(this._hostEnvironment.ContentRootPath, "Reports");
}
