/*
 * Sends a data export for one selection as a file download. ExportDataAsync loads the export
 * configuration and rejects exports whose parameters do not fit a selection. It takes the parent
 * export's name when there is one and then loads the selection. It sets the culture, the file name
 * and an optional completion cookie, writes the whole export into memory and returns it. Both
 * failed checks redirect to the error page instead of returning an error status.
 */
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Exports;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Mvc;
using System.Globalization;
using System.Net;
using RENBEBEX.BOL.Domain.Exports;
using ExportParameterType = RENBEBEX.BOL.Domain.Exports.ExportParameterType;

namespace RENBEBEX.PrinoNex.Controllers.Selections;

[Route("{databaseId:int}/selection")]
public class SelectionController(
    ISettings settings,
    IExportManager exportManager,
    IReportManager reportManager,
    ISelectionRepository selectionRepository,
    IOptionsManager optionsManager,
    ICookieService cookieService) : BaseController
{
    private readonly ISettings _settings = settings;
    private readonly IExportManager _exportManager = exportManager;
    private readonly IReportManager _reportManager = reportManager;
    private readonly ISelectionRepository _selectionRepository = selectionRepository;
    private readonly IOptionsManager _optionsManager = optionsManager;
    private readonly ICookieService _cookieService = cookieService;


    [HttpGet("{selectionId:int}/exports/{exportId:int}")]
    [RENBEBEX.PrinoNex.Attributes.ObjectAuthorize(ObjectType.Selection, "selectionId", RedirectToHome = false, RedirectPath = "/NoAccess")]
    public async Task<ActionResult> ExportDataAsync(int exportId, int selectionId, string? token = null, [FromQuery] FormatType? format = null)
    {
        var configuration = await _exportManager.GetExportAsync(exportId, format).ConfigureAwait(false);

        const ExportParameterType requiredParameter = ExportParameterType.Selection;

        // security
        if (configuration == null || (configuration.ExportParameters != requiredParameter && configuration.ExportParameters != (requiredParameter | ExportParameterType.Other)))
        {
            return RedirectToAction("Error", "Error");
        }

        // A positive ParentExportId that differs from the export's own id gives the file the
        // parent's name. If the parent is not found, the name stays unchanged.
        if (configuration.ParentExportId > 0 && configuration.ParentExportId != configuration.ExportId)
        {
            var parentConfiguration = await _exportManager.GetExportAsync(configuration.ParentExportId, format).ConfigureAwait(false);
            if (parentConfiguration != null)
            {
                configuration.Name = parentConfiguration.Name;
            }
        }


        //Security Check
        var selection = await _selectionRepository.GetAsync(selectionId).ConfigureAwait(false);

        if (selection == null)
        {
            return RedirectToAction("Error", "Error");
        }

        Response.StatusCode = StatusCodes.Status200OK;
        var fileName = $"{selection.Name}-{configuration.Name}.{configuration.FileExtension}";

        // Exports grouped by culture use the request culture and add its name to the file, for
        // example Sales-Summary-fr-FR.xlsx. All other exports use the system default culture and
        // keep the shorter name.
        if (configuration.Grouping == ExportGrouping.Cultural)
        {
            fileName = $"{selection.Name}-{configuration.Name}-{CultureInfo.CurrentCulture.Name}.{configuration.FileExtension}";
            configuration.CultureInfo = CultureInfo.CurrentCulture;
        }
        else
        {
            var systemCulture = await _optionsManager.GetDefaultSystemCultureCodeAsync().ConfigureAwait(false);
            configuration.CultureInfo = CultureInfo.GetCultureInfo(systemCulture);
        }

        Response.Headers.Append(Microsoft.Net.Http.Headers.HeaderNames.ContentDisposition,
            "attachment; filename=\"" + WebUtility.UrlEncode(fileName).Replace('+', ' ') + "\"");

        if (!string.IsNullOrEmpty(token))
        {
            // The cookie echoes the token the caller supplied and is set only when a token was
            // given.
            _cookieService.SetCookie(Response.Cookies, "export-complete-token", token, false);
        }

        var outputStream = new MemoryStream();

        await _exportManager.ExportAsync(configuration, outputStream, selectionId, null, null).ConfigureAwait(false);
        // Writing moves the MemoryStream position past the data, so the stream must be rewound
        // before PushStreamResult can send it from the start.
        outputStream.Seek(0, SeekOrigin.Begin);

        return new PushStreamResult(outputStream, "application/octet-stream");
    }
}
