/*
 * Serves the tab contents of a selection page under selection/{selectionId}: calendar and tables
 * partials, the available exports, an export download and the report list. CreateModel groups the
 * exports by running AddToExports first on exports that are their own parent, then on the rest, so
 * each child format joins the group its parent started. ExportData builds the whole export in a
 * memory stream and returns it as an attachment named after the selection and the export.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Exports;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Extensions;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.ViewModels.Selection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Net.Http.Headers;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Route("selection")]
    public class SelectionController : BaseController
    {
        private readonly ISettings _settings;
        private readonly IExportManager _exportManager;
        private readonly IReportManager _reportManager;
        private readonly ISelectionRepository _selectionRepository;
        private readonly IOptionsManager _optionsManager;

        public SelectionController(ISettings settings, IExportManager exportManager,
            IReportManager reportManager, ISelectionRepository selectionRepository, IOptionsManager optionsManager)
        {
            _settings = settings;
            _exportManager = exportManager;
            _reportManager = reportManager;
            _selectionRepository = selectionRepository;
            _optionsManager = optionsManager;
        }

        /// <summary>
        /// NoStore with zero duration sends a no-store cache header, so each request for this tab
        /// reaches the server.
        /// </summary>
        [HttpGet("{selectionId:int}/calendar")]
        [ResponseCache(NoStore = true, Duration = 0)]
        public ActionResult Calendar()
        {
            return PartialView("_Calendar");
        }


        [HttpGet("{selectionId:int}/tables")]
        [ResponseCache(NoStore = true, Duration = 0)]
        public ActionResult Tables()
        {
            // The current database id can be null and is passed to the view as it is.
            ViewBag.DatabaseId = _settings.CurrentDatabaseID;
            return PartialView("_Tables");
        }

        [HttpGet("{selectionId:int}/exports")]
        [ResponseCache(NoStore = true, Duration = 0)]
        public async Task<ActionResult> Exports()
        {
            // The export list is requested without the route's selection id.
            var exports = await _exportManager.GetSelectionExportsAsync().ConfigureAwait(false);

            return PartialView("_Exports", CreateModel(exports));
        }

        [HttpGet("{selectionId:int}/exports/{exportId:int}")]
        [ObjectAuthorize(ObjectType.Selection, "selectionId", RedirectToHome = false, RedirectPath = "/NoAccess")]
        public async Task<ActionResult> ExportData(int exportId, int selectionId)
        {
            var configuration = await _exportManager.GetExportAsync(exportId).ConfigureAwait(false);

            // Only exports whose parameter type is a selection proceed; a missing export or any
            // other parameter type redirects to the error page.
            if (configuration == null ||
                configuration.ExportParameters != ExportParameterType.ExportSelection)
            {
                return RedirectToAction("Error", "Error");
            }

            // Output uses the system's default culture; CultureInfo.GetCultureInfo throws
            // CultureNotFoundException for an unknown code.
            var language = await _optionsManager.GetDefaultSystemCultureCodeAsync().ConfigureAwait(false);
            configuration.CultureInfo = System.Globalization.CultureInfo.GetCultureInfo(language);

            // An export whose parent is another export takes the parent's name, so export 12 under
            // parent 10 named Contacts downloads as the selection name, then -Contacts, then the
            // extension.
            if (configuration.ParentExportId > 0 && configuration.ParentExportId != configuration.ExportId)
            {
                var parentExport = await _exportManager.GetExportAsync(configuration.ParentExportId).ConfigureAwait(false);
                if (parentExport != null)
                {
                    configuration.Name = parentExport.Name;
                }
            }

            var selection = await _selectionRepository.GetAsync(selectionId).ConfigureAwait(false);

            if (selection == null)
            {
                return RedirectToAction("Error", "Error");
            }

            Response.StatusCode = 200;
            // WebUtility.UrlEncode turns spaces into '+', and Replace turns them back, so "My
            // List-Contacts.csv" keeps its spaces while quotes and non-ASCII characters stay
            // percent-encoded.
            var downloadFileName = $"{selection.Name}-{configuration.Name}.{configuration.FileExtension}";
            Response.Headers.Add(HeaderNames.ContentDisposition,
                "attachment; filename=\"" + WebUtility.UrlEncode(downloadFileName).Replace('+', ' ') + "\"");

            // The whole export is buffered in memory before any of it is sent.
            var outputStream = new System.IO.MemoryStream();
            await _exportManager.ExportAsync(configuration, outputStream, new object[] { selectionId })
                .ConfigureAwait(false);
            // Rewinding lets the result read from the first byte written rather than from the end
            // of the stream.
            outputStream.Seek(0, System.IO.SeekOrigin.Begin);
            return new PushStreamResult(outputStream, "application/octet-stream");
        }

        [Route("{selectionId:int}/reports")]
        [HttpGet]
        [ResponseCache(NoStore = true, Duration = 0)]
        public async Task<ActionResult> Reports(int selectionId)
        {
            // With no current database, the id falls back to 0.
            var databaseId = _settings.CurrentDatabaseID ?? default;
            var reportConfiguration = await _reportManager.GetConfigurationAsync(databaseId).ConfigureAwait(false);
            var reports = await _reportManager.GetReportsForSelectionAsync(databaseId, reportConfiguration, selectionId).ConfigureAwait(false);

            // Reports are listed in order of display name.
            var model = new ReportsViewModel(reports.OrderBy(x => x.DisplayName));
            return PartialView("_Reports", model);
        }

        /// <summary>
        /// Groups come out with standard ones first, each block ordered by name; exports 10 (parent
        /// 10, CSV) and 11 (parent 10, XLSX) form one group named after export 10 holding both
        /// formats.
        /// </summary>
        private static ExportsViewModel CreateModel(System.Collections.Generic.IEnumerable<ExportConfiguration> exports)
        {
            var exportDetails = new System.Collections.ObjectModel.Collection<ExportDetails>();

            // Root exports go first so their groups exist before any child looks for one.
            AddToExports(exports.Where(x => x.ParentExportId == x.ExportId), exportDetails);
            AddToExports(exports.Where(x => !(x.ParentExportId == x.ExportId)), exportDetails);

            return new ExportsViewModel
            {
                Exports = exportDetails.OrderByDescending(x => x.IsStandard).ThenBy(x => x.Name)
            };
        }

        private static void AddToExports(System.Collections.Generic.IEnumerable<ExportConfiguration> exports, System.Collections.ObjectModel.Collection<ExportDetails> exportDetails)
        {
            foreach (var export in exports)
            {
                // A group matches when one of its formats has this export's parent id; otherwise a
                // new group takes this export's name and standard flag, which also happens to a
                // child whose parent is not in the list.
                var exportGroup = exportDetails.FirstOrDefault(x => x.ExportFormats.FirstOrDefault(y => y.Id == export.ParentExportId) != null);

                if (exportGroup == null)
                {
                    exportGroup = new ExportDetails { Name = export.Name, IsStandard = export.IsStandard };
                    exportDetails.Add(exportGroup);
                }

                exportGroup.ExportFormats.Add(new ExportFormat { Id = export.ExportId, Format = export.Format });
            }
        }

    }
}
