using System.Net;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Interfaces.Managers.Exporting;
using RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Net.Http.Headers;

namespace RENBEBEX.PrinoNex.Managers.Exporting;

/// <summary>
/// The table-builder export to a file (TableBuilderApiController, BatchApiController): the export manager loads
/// the configuration in the requested format and runs it with the object id and the optional summary and interim ids,
/// the arguments ExportDataRepository reads for a table-builder export (Multiple, Summary).
/// The file name (the translated export name) goes on the response's Content-Disposition header, the file is the
/// returned result, as in VisitRecordApiController.ExportAsync. objectType, rootObjectId and userPrincipalities
/// are taken but not used.
/// </summary>
public class ExportResponseManager : IExportResponseManager
{
    private readonly IExportManager _exportManager;
    private readonly ITranslationService _translationService;

    public ExportResponseManager(IExportManager exportManager, ITranslationService translationService)
    {
        _exportManager = exportManager;
        _translationService = translationService;
    }

    public async Task<IActionResult> ExportAsync(HttpResponse response, int exportId, FormatType format, ObjectType objectType, long objectId,
        int? summaryId, int? interimId, long rootObjectId, UserPrincipalities userPrincipalities)
    {
        var configuration = await _exportManager.GetExportAsync(exportId, format).ConfigureAwait(false);
        response.StatusCode = StatusCodes.Status200OK;

        var filename = $"{_translationService.GetTranslation(configuration.Name)}.{configuration.FileExtension}";
        response.Headers.Append(HeaderNames.ContentDisposition, "attachment; filename=\"" + WebUtility.UrlEncode(filename).Replace('+', ' ') + "\"");
        var outputStream = new MemoryStream();

        await _exportManager.ExportAsync(configuration, outputStream, objectId, summaryId, interimId).ConfigureAwait(false);

        outputStream.Seek(0, SeekOrigin.Begin);

        return new PushStreamResult(outputStream, configuration.MediaType());
    }
}
