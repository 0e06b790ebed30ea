/*
 * Lets a user pick a file importer and send it a file. Index lists the importers from the
 * auto-import repository, and Upload shows the details of one importer. UploadFileAsync reads the
 * posted file into memory, adds the local time to its name and passes it to the web file upload
 * manager under the chosen importer id. The upload action answers 200 OK in every case, so the
 * caller tells success from failure by whether the JSON holds Result or ErrorMessage.
 */
using BOL.ClientData;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.FileUploader;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.FileUploader;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models;
using ElmahCore;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Net.Http.Headers;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers
{
  [Route("FileImport")]
  [RoleAuthorize(BOL.Domain.Enums.Security.Role.RegulationAdvantage)]
  [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.FileWebUploader)]
  [IgnoreSelectionValidation]
  public class DataEntryFileImportController : BaseController
  {
      #region Private Fields

      private readonly IAutoImportRepository _autoImportRepository;
      private readonly ISettings _settings;
      private readonly ITranslationService _translationService;
      private readonly IWebFileUploadManager _webFileUploadManager;

      #endregion Private Fields

      #region Constructors

      public DataEntryFileImportController(IAutoImportRepository autoImportRepository, ISettings settings, ITranslationService translationService,
            IWebFileUploadManager webFileUploadManager)
      {
          _autoImportRepository = autoImportRepository;
          _settings = settings;
          _translationService = translationService;
          _webFileUploadManager = webFileUploadManager;
      }

      #endregion Constructors

      #region Public Methods

      [HttpGet, Route("")]
      public ActionResult Index()
      {
          FileImportViewModel viewModel = new FileImportViewModel();
          // Importers are sorted by name; when there is exactly one, the list page is skipped and
          // the user goes straight to its upload page.
          viewModel.Importers = _autoImportRepository.GetImporters().OrderBy(x => x.sName).ToList<Importer>();
          if(viewModel.Importers.Count == 1)
          {
            return RedirectToAction("Upload", new { id = viewModel.Importers[0].lAutoImportID });
          }

          return View(viewModel);
      }

      [HttpGet, Route("Upload/{id:int}")]
      public ActionResult Upload(int id)
      {
          Importer Importer = null;
          // An id of zero or below skips the lookup, and like an unknown id it sends the user back
          // to the importer list.
          if (id > 0)
              Importer = _autoImportRepository.GetAutoImportFullDetails(id);

          if (Importer == null)
              return RedirectToAction("Index");

          ViewBag.DatabaseId = _settings.CurrentDatabaseID;

          return View(Importer);
      }

      [HttpPost("UploadFile")]
      public async Task<ActionResult> UploadFileAsync(int lAutoImportID, IFormFile file)
      {
          try
          {
              // An empty upload gets a translated message in an OK response, not an error status.
              if (file.Length == 0)
              {
                  return Ok(new { ErrorMessage = _translationService.GetTranslation("ImportProcessor_FileWasEmpty") });
              }

              using (var memoryStream = new System.IO.MemoryStream())
              {
                  await file.CopyToAsync(memoryStream).ConfigureAwait(false);
                  ContentDispositionHeaderValue parsedContentDisposition = ContentDispositionHeaderValue.Parse(file.ContentDisposition);
                  // The name the client sent comes from Content-Disposition with its quotes
                  // removed; FileInfo is used only to split it into a base name and an extension.
                  System.IO.FileInfo ff = new System.IO.FileInfo(HeaderUtilities.RemoveQuotes(parsedContentDisposition.FileName).Value);
                  // Example: report.csv becomes report[yyyy-MM-dd-HH-mm-ss].csv with the server's
                  // local time filled in; a name with no extension just gets the stamp added at
                  // the end.
                  string fileName = $"{ff.Name.Substring(0, ff.Name.Length - ff.Extension.Length)}{System.DateTime.Now.ToString("[yyyy-MM-dd-HH-mm-ss]", CultureInfo.InvariantCulture)}{ff.Extension}";
                  WebFile webFile = new WebFile(fileName, memoryStream.ToArray());
                  await _webFileUploadManager.AddAsync(lAutoImportID, webFile).ConfigureAwait(false);
              }
              return Ok(new { Result = true });
          }
          catch(System.Exception ex)
          {
              // Logs the exception through ElmahCore; the client then gets only a generic
              // translated failure message.
              ex.RaiseError();
              return Ok(new { ErrorMessage = _translationService.GetTranslation("UploadFile_FailedToImportFile") });
          }
      }

      #endregion Public Methods
  }
}
