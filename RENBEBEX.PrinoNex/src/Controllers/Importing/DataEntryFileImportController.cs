/*
 * Lets a user pick an import definition, open its upload page and post files to it. Index sorts
 * the importers by name and goes straight to Upload when there is only one. Upload redirects back
 * to Index for an id that cannot be loaded. UploadFileAsync reads the posted file into memory,
 * strips bracketed timestamps from its name and hands the bytes to the web upload manager under
 * the importer id. Upload failures return HTTP 200 with an Error message, so callers must check
 * the response body.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importers;
using RENBEBEX.BOL.Interfaces.Managers.FileUploader;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Domain.FileUploader;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels.Importing;
using System.IO;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using ElmahCore;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using IAutoImportRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Importers.IAutoImportRepository;
using ITranslationService = RENBEBEX.BOL.Interfaces.Services.Translations.ITranslationService;

namespace RENBEBEX.PrinoNex.Controllers.Importing;

[Route("FileImport")]
[RoleAuthorize(Role.User)]
[FeatureAuthorize(FeatureCode.Uploader)]
public class DataEntryFileImportController : BaseController
{
    private readonly IAutoImportRepository _autoImportRepository;
    private readonly ISettings _settings;
    private readonly ITranslationService _translationService;
    private readonly IWebFileUploadManager _webFileUploadManager;

    public DataEntryFileImportController(IAutoImportRepository autoImportRepository, 
                                         ISettings settings,
                                         ITranslationService translationService,
                                         IWebFileUploadManager webFileUploadManager)
    {
        _autoImportRepository = autoImportRepository;
        _settings = settings;
        _translationService = translationService;
        _webFileUploadManager = webFileUploadManager;
    }

    [HttpGet("")]
    public ActionResult Index()
    {
        var model = new FileImportViewModel();
        model.Importers = _autoImportRepository.GetImporters(false).OrderBy(x => x.sName).ToList();

        // When there is exactly one importer, the list page is skipped and the user is sent
        // straight to its upload page.
        if (model.Importers.Count == 1) 
        {
            return RedirectToAction("Upload", new { id = model.Importers[0].lAutoImportID});
        }

        return View(model);
    }

    [HttpGet("Upload/{id:int}")]
    public ActionResult Upload(int id)
    {

        global::BOL.ClientData.Importer autoImport = null;
        // Ids of zero or below are never looked up. They, like ids with no importer, lead back to
        // Index.
        if (id > 0)
        {
            autoImport = _autoImportRepository.GetAutoImportFullDetails(id);
        }

        if (autoImport == null)
        {
            return RedirectToAction("Index");
        }

        ViewBag.DatabaseId = _settings.CurrentDatabaseID;

        return View(autoImport);
    }

    [HttpPost("UploadFile")]
    public async Task<ActionResult> UploadFileAsync(int lAutoImportID, IFormFile file)
    {
        try
        {
            // An empty file is reported as HTTP 200 with an Error property, not as an error
            // status. A null file makes this line throw, and the catch below then returns the
            // generic failure message.
            if (file.Length == 0)
            {
                return Ok(new { Error = _translationService.GetTranslation("ImportProcessor_FileWasEmpty") });
            }
            
            using (var memoryStream = new MemoryStream())
            {
                await file.CopyToAsync(memoryStream).ConfigureAwait(false);
                var contentDisposition = Microsoft.Net.Http.Headers.ContentDispositionHeaderValue.Parse(file.ContentDisposition);
                var path = contentDisposition.FileName.Value;
                // FileInfo.Name keeps only the final path segment of the name the client sent.
                var info = new FileInfo(path);
                
                // Remove any timestamps added by Neptune - the format to remove is [2010-09-09-09-09-09] at the end of the filename.
                var timestampExpression = new Regex(@"\[(\d{4}(-\d{2}){5})\]");
                // Every bracketed match is removed, wherever it appears in the name. For example,
                // "report[2010-09-09-09-09-09].csv" becomes "report.csv".
                var filename = timestampExpression.Replace(info.Name, string.Empty);
                // ToArray copies the whole upload into a new array, so each file is held in memory
                // twice while it is processed.
                var webFile = new WebFile(filename, memoryStream.ToArray());
                await _webFileUploadManager.AddAsync(lAutoImportID, webFile).ConfigureAwait(false);
            }
            return Ok(new { Success = true });
        }
        catch (Exception e)
        {
            // The exception is logged, and the client receives only a translated generic message.
            ElmahExtensions.RaiseError(e);
            return Ok(new { Error = _translationService.GetTranslation("UploadFile_FailedToImportFile") });
        }
    }
}
