/*
 * Builds the importer log page model and renders the Index view. It fills in the database id, the
 * chosen status and a date range, then adds a translated status dropdown and an import-folder
 * dropdown read from the repository. The three routes let the status and both dates be left out of
 * the URL, and each missing part falls back to a default.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Models;

namespace RENBEBEX.PrinoNex.Controllers
{
    // ReSharper disable once ClassNeverInstantiated.Global
    [Authorize]
    [MvcRoleCheck(Role.AccessRenbebexEnterprise)]
    [MvcFeatureCheck(FeatureCode.SampleImporterSetup)]
    [RoutePrefix("ImporterLog")]
    public class DataEntryImporterLogController : BaseController
    {
        /// <summary>
        /// Source of the import folders listed in the folder dropdown.
        /// </summary>
        private readonly IAutoImportRepository _autoImportRepository;
        private readonly ITranslationService _translationSerivce;
        private readonly ISettings _settings;

        public DataEntryImporterLogController(IAutoImportRepository autoImportRepository, ITranslationService translationService, ISettings settings)
        {
            _autoImportRepository = autoImportRepository;
            _translationSerivce = translationService;
            _settings = settings;
        }

        [Route("")]
        [Route("{datefrom?}/{dateto?}")]
        [Route("status/{status}/{datefrom?}/{dateto?}")]
        public async Task<ActionResult> Index(string datefrom, string dateto, ImportLogStatus? status)
        {
            var viewModel = new DataEntryImporterLogViewModel();

            viewModel.DatabaseId = _settings.CurrentDatabaseID;

            viewModel.Status = status ?? ImportLogStatus.All;

            // Dates from the URL are used only when both are present. If either is missing, both
            // fall back to the last three days, so a lone start date is ignored.
            if (datefrom != null && dateto != null)
            {
                // The en-GB culture reads the day before the month. Text that does not parse makes
                // DateTime.Parse throw a FormatException.
                viewModel.DateFrom = DateTime.Parse(datefrom, CultureInfo.GetCultureInfo("en-GB"));
                viewModel.DateTo = DateTime.Parse(dateto, CultureInfo.GetCultureInfo("en-GB"));
            }
            else
            {
                viewModel.DateFrom = DateTime.Today.AddDays(-3);
                viewModel.DateTo = DateTime.Today;
            }

            // This blank-valued entry stands for every folder. It is put at index 0 after the
            // repository folders have been added.
            var defaultFolder = new SelectListItem
            {
                Value = "",
                Text = _translationSerivce.GetTranslation("AllImportFolders")
            };
            
            // Makes one option per ImportLogStatus value, with the enum's integer as the Id and
            // its name used as the translation key for the label.
            var statuses = Enum.GetValues(typeof(ImportLogStatus)).Cast<ImportLogStatus>().Select(ls => new Item<int, string>((int) ls, _translationSerivce.GetTranslation(ls.ToString())));
            viewModel.ImportStatusList = new SelectList(statuses, "Id", "Name", viewModel.Status);

            var folders = await _autoImportRepository.ListAllAsync().ConfigureAwait(false);
            viewModel.ImportFoldersSelectList = folders.Select(n => new SelectListItem { Value = n.lAutoImportID.ToString(CultureInfo.InvariantCulture), Text = n.sName }).ToList();
            viewModel.ImportFoldersSelectList.Insert(0, defaultFolder);

            return View("Index", viewModel);
        }
    }
}
