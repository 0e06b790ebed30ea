/*
 * Builds the super user page that pairs a database drop-down with the selection reports for the
 * current database. The model lists every data database and marks the current one as selected. It
 * then asks the report manager for that database's configuration and passes it on to fetch the
 * selection reports, which are sorted by display name.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Globalization;

namespace RENBEBEX.PrinoNex.Controllers;

[RoleAuthorize(Role.SuperUser)]
[Route("admin/SelectionsForReports")]
[IgnoreDatabaseValidation]
[IgnoreSelectionValidation]
public class SelectionsForReportsController : BaseLayoutController
{
    private readonly IReportManager _reportManager;
    private readonly ISettings _settings;
    private readonly IDataDatabaseRepository _dataDatabaseRepository;

    public SelectionsForReportsController(
        IReportManager reportManager,
        ISettings settings,
        IDataDatabaseRepository dataDatabaseRepository)
    {
        _reportManager = reportManager;
        _settings = settings;
        _dataDatabaseRepository = dataDatabaseRepository;
    }

    [HttpGet("")]
    public async Task<ActionResult> Index()
    {
        var resultModelView = await GetSelectionsForDBRolesModel().ConfigureAwait(false);
        return View(resultModelView);
    }

    private async Task<SelectionsForReports> GetSelectionsForDBRolesModel()
    {
        var resultModelView = new SelectionsForReports();
        var databases = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);

        // Ids are formatted with the invariant culture so option values stay plain digits whatever
        // the request culture. With no current database the id falls back to 0, so no option is
        // selected unless a database has id 0.
        resultModelView.Databases = databases.Select(r => new SelectListItem
        {
            Value = r.Id.ToString(CultureInfo.InvariantCulture),
            Text = r.DatabaseName,
            Selected = r.Id.Equals(_settings.CurrentDatabaseID.GetValueOrDefault()),
        }).ToList();

        // The configuration is fetched first because GetSelectionReportsAsync takes it as an
        // argument; both calls use the same current database id.
        var dbServices = await _reportManager.GetConfigurationAsync(_settings.CurrentDatabaseID.GetValueOrDefault()).ConfigureAwait(false);
        var selectionReports = await _reportManager.GetSelectionReportsAsync(_settings.CurrentDatabaseID.GetValueOrDefault(), dbServices).ConfigureAwait(false);

        // Each report's Name becomes the option value and its DisplayName the visible text, and
        // ordering is by that text after mapping.
        resultModelView.Reports = selectionReports.Select(x => new SelectListItem { Value = x.Name, Text = x.DisplayName }).OrderBy(x => x.Text).ToList();

        return resultModelView;
    }
}
