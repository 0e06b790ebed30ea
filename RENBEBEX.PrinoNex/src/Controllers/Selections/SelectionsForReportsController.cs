/*
 * Builds the administrator page for choosing reports for selections: a database dropdown with the
 * current database marked as selected, and the selection reports of the current database sorted by
 * display name. Both lists are keyed on the current database id from settings, and 0 stands in
 * when it is null. The report configuration is loaded first and passed in when reading the
 * reports.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels.Selections;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Globalization;

namespace RENBEBEX.PrinoNex.Controllers.Selections
{
    [RoleAuthorize(Role.Administrator)]
    [Route("admin/SelectionsForReports")]
    [IgnoreDatabaseValidation]
    [IgnoreSelectionValidation]
    public class SelectionsForReportsController : BaseLayoutController
    {
        private readonly IReportManager _reportManager;
        private readonly ISettings _settings;
        private readonly IDataDatabaseRepository _dataDatabaseRepository;

        public SelectionsForReportsController(IReportManager reportManager, ISettings settings, IDataDatabaseRepository dataDatabaseRepository)
        {
            _reportManager = reportManager;
            _settings = settings;
            _dataDatabaseRepository = dataDatabaseRepository;
        }

        [HttpGet("")]
        public async Task<ActionResult> IndexAsync()
        {
            var result = await GetSelectionsForDBRolesModelAsync().ConfigureAwait(false);

            return View(result);
        }

        private async Task<SelectionsForReports> GetSelectionsForDBRolesModelAsync()
        {
            var resultModelView = new SelectionsForReports();

            // List of Databases
            var databases = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);

            // Values use the invariant culture so ids keep one text form; with no current database
            // the id becomes 0, so no entry is selected unless a database has id 0.
            resultModelView.Databases = databases.Select(r => new SelectListItem
            {
                Value = r.Id.ToString(CultureInfo.InvariantCulture),
                Text = r.DatabaseName,
                Selected = r.Id.Equals(_settings.CurrentDatabaseID.GetValueOrDefault())
            }).ToList();

            // List of Selections
            var config = await _reportManager.GetConfigurationAsync(_settings.CurrentDatabaseID.GetValueOrDefault()).ConfigureAwait(false);
            var reports = await _reportManager.GetSelectionReportsAsync(_settings.CurrentDatabaseID.GetValueOrDefault(), config).ConfigureAwait(false);

            // Each report's Name is the posted value and its DisplayName is the visible text;
            // sorting is by that text.
            resultModelView.Reports = reports.Select(x => new SelectListItem { Value = x.Name, Text = x.DisplayName })
                .OrderBy(x => x.Text).ToList();

            return resultModelView;
        }
    }
}
