/*
 * Renders a dashboard widget that lists saved report shortcuts, along with its settings form and
 * the action that saves those settings. CreateWidget reads the widget type's JSON configuration
 * and fetches the rows. It then walks each row to swap in the latest report file name, add a
 * selection-name cell at index 1, and flag report, selection and database access. Data for each
 * database comes from the injected factories, which are called with that row's database id.
 * SaveSettings updates the widget, replaces its stored report entries, then calls CreateWidget so
 * the response is the refreshed widget.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Interfaces.Services.Reporting;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Newtonsoft.Json;

namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// Routes sit under the ReportWidget prefix; the widget and settings views come from the
    /// CreateWidget and CreateSettings overrides, while SaveSettings declares its own route below.
    /// </summary>
    [Route("ReportWidget")]
    [IgnoreSelectionValidation]
    public class ReportWidgetController : BaseWidgetController
    {
        private readonly IRetrieveReportWidgetDataRows _reportWidgetDataCreator;
        private readonly GatewayDashboardRepository _dashboardRepository;
        private readonly ISaveEntity<DashboardWidget> _widgetSaver;
        private readonly ReportRepository _reportRepository;
        private readonly IReportManager _reportManager;
        private readonly IReportFileService _reportFileService;
        /// <summary>
        /// This factory and the two others taking an int are each called with a database id and
        /// yield a manager or repository for that database.
        /// </summary>
        private readonly Func<int, ISelectionFolderManager> _funcSelectionFolderManager;
        private readonly Func<int, ISelectionRepository> _funcSelectionRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IDatabaseRepository _databaseRepository;
        private readonly Func<int, ISelectionOutputFilterRepository> _funcSelectionOutputRepository;

        public ReportWidgetController(IRetrieveReportWidgetDataRows reportWidgetDataCreator,
            IGetEntity<int, DashboardWidget> getDashboardWidget,
            IGetEntity<int, WidgetType> getWidgetType,
            ISaveEntity<DashboardWidget> widgetSaver,
            IRoleChecker roleChecker,
            GatewayDashboardRepository dashboardRepository,
            ReportRepository reportRepository,
            IReportManager reportManager,
            IReportFileService reportFileService,
            Func<int, ISelectionOutputFilterRepository> funcSelectionOutputRepository,
            Func<int, ISelectionFolderManager> funcSelectionFolderManager,
            Func<int, ISelectionRepository> funcSelectionRepository,
            IUserPrincipalityFactory userPrincipalityFactory,
            IDatabaseRepository databaseRepository)
            : base("ReportWidget", getDashboardWidget, getWidgetType, roleChecker)
        {
            _reportWidgetDataCreator = reportWidgetDataCreator;
            _dashboardRepository = dashboardRepository;
            _widgetSaver = widgetSaver;
            _reportRepository = reportRepository;
            _reportManager = reportManager;
            _reportFileService = reportFileService;
            _funcSelectionFolderManager = funcSelectionFolderManager;
            _funcSelectionRepository = funcSelectionRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _databaseRepository = databaseRepository;
            _funcSelectionOutputRepository = funcSelectionOutputRepository;
        }

        protected override ActionResult CreateWidget(DashboardWidget widget, WidgetType widgetType)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var returnValue = new ReportWidgetViewModel();

            // A widget type with no configuration text returns 400 before any deserialization is
            // attempted.
            if (string.IsNullOrEmpty(widgetType.Configuration))
            {
                return StatusCode(400, "Report Widget Configuration Missing");
            }

            var config =
                JsonConvert.DeserializeObject<ReportWidgetConfiguration>(
                    widgetType.Configuration);
            // IsValid runs before any configuration field is used, so an invalid configuration
            // returns 400 and no rows are loaded.
            if (!config.IsValid())
            {
                return StatusCode(400, "Report Widget Configuration Error");
            }

            returnValue.RowHighlighter = config.StatusRowHighlight;
            returnValue.ColumnDetails = config.Columns;
            returnValue.ColumnTools = config.ColumnTools;
            returnValue.NoDataMessageTranslationKey = config.NoDataMessageTranslationKey;
            returnValue.NoDataIconPath = config.NoDataIconPath;
            returnValue.IsIconText = config.IsIconText;

            // ToList materializes the rows so the loop below can change each row's column list in
            // place.
            returnValue.List = _reportWidgetDataCreator.GetList(widget, config, widget.Id).ToList();
            // The extra header at index 1 matches the selection-name cell GetSelectionAccess adds
            // to each row, so headers [A, B, C] become [A, Dataset, B, C].
            returnValue.ColumnDetails.Insert(1, new ListWidgetConfigurationColumn { Name = "Dataset" });

            // The user's permitted databases are loaded once and checked for every row in
            // GetDatabaseAccess.
            var availableDatabases = _databaseRepository.ListDatabasesForUser(userPrincipalities);
            // Caches, per database id, the selections the user can reach, so rows from databases
            // 3, 3 and 7 cause two folder lookups rather than three.
            var databaseSelections = new Dictionary<int, IEnumerable<KeyValuePair<int, string>>>();

            // The order inside this loop matters: columns 1, 5 and 6 are read before
            // GetSelectionAccess inserts at index 1, and that insert shifts every later column.
            foreach (var item in returnValue.List)
            {
                // Column 6 holds the database id and column 5 the selection id; Convert.ToInt32
                // throws FormatException on a non-numeric value and turns a null value into 0.
                var databaseId = Convert.ToInt32(item.Columns[6].Value, CultureInfo.InvariantCulture);
                var selectionId = Convert.ToInt32(item.Columns[5].Value, CultureInfo.InvariantCulture);

                if (!databaseSelections.ContainsKey(databaseId))
                {
                    var folders = _funcSelectionFolderManager(databaseId).GetForUserAsync(userPrincipalities)
                        .GetAwaiter()
                        .GetResult();
                    // SelectMany is deferred, so the stored sequence flattens the folders'
                    // selections again each time GetSelectionAccess searches it.
                    var selections = folders.SelectMany(x => x.Selections);
                    databaseSelections.Add(databaseId, selections);
                }

                // A file name that cannot be parsed yields null and marks the row unavailable
                // without any report lookup.
                var reportFile = _reportFileService.ParseReportFileName(item.Columns[1].Value);
                if (reportFile != null)
                {
                    // The report configuration is fetched anew for each row whose file name
                    // parsed.
                    var reportConfiguration = _reportManager.GetConfigurationAsync(databaseId).GetAwaiter().GetResult();
                    var report = _reportManager.GetReportAsync(databaseId, reportConfiguration, reportFile.Name)
                        .GetAwaiter()
                        .GetResult();
                    if (report != null)
                    {
                        // Column 1 takes the report's latest file name here, before
                        // GetSelectionAccess shifts it to index 2.
                        item.Columns[1].Value = report.GetLatestFileName();
                        // GetReportAccess sets ReportUnavailable either way, so a report that
                        // exists can still be flagged unavailable for this selection.
                        GetReportAccess(item, databaseId, selectionId, report);
                    }
                    else
                    {
                        item.ReportUnavailable = true;
                    }
                }
                else
                {
                    item.ReportUnavailable = true;
                }

                // These run for every row, including unavailable reports. A row in a database the
                // user cannot access shows the database name at index 1 in place of the selection
                // name, so the row keeps the same length as the header.
                GetSelectionAccess(item, databaseId, selectionId, databaseSelections[databaseId]);
                GetDatabaseAccess(availableDatabases, item, databaseId);
            }

            // WidgetDialogDetails ends up as this empty list.
            var dialogDetails = new List<string>();
            // The widget error reports the empty-list case, using the configured no-data message
            // and icon.
            returnValue.WidgetError = GetWidgetErrors(widgetType, returnValue.List, config);
            returnValue.WidgetDialogDetails = new List<string>();
            returnValue.WidgetDialogDetails = dialogDetails;
            returnValue.WidgetDetails = widget;
            return PartialView("Index", returnValue);
        }

        /// <summary>
        /// Rows in a permitted database are left untouched; for any other row the database is
        /// loaded by id only to read its name, and AllowedDatabaseAccess is set false.
        /// </summary>
        private void GetDatabaseAccess(IEnumerable<RENBEBEX.BOL.Domain.Database> databases, ReportWidgetDataRow item,
            int databaseId)
        {
            // SingleOrDefault throws if the list holds two databases with the same id.
            var permittedDatabase = databases.Where(x => x.Id == databaseId).SingleOrDefault();

            if (permittedDatabase == null)
            {
                var database = _databaseRepository.GetDatabase(databaseId);

                item.Columns[1].Value = database.DatabaseName;
                item.AllowedDatabaseAccess = false;
            }
        }

        /// <summary>
        /// Looks up the selection name among the user's reachable selections and inserts it as a
        /// new cell at index 1, moving every later column up by one.
        /// </summary>
        private void GetSelectionAccess(ReportWidgetDataRow item, int databaseId, int selectionId,
            IEnumerable<KeyValuePair<int, string>> selections)
        {
            string selectionName = string.Empty;
            KeyValuePair<int, string> selectionDetail = selections.FirstOrDefault(x => x.Key == selectionId);
            // When nothing matches, FirstOrDefault returns a default pair, so comparing its Key
            // with the requested id tells a real match from a miss.
            if (selectionDetail.Key == selectionId)
            {
                selectionName = selectionDetail.Value;
            }
            else
            {
                // A selection outside the user's folders still gets a name, loaded directly from
                // that database's repository, but the row is flagged as not accessible.
                item.AllowedAccess = false;

                var selection = _funcSelectionRepository(databaseId).GetAsync(selectionId).GetAwaiter()
                    .GetResult();
                selectionName = selection.Name;
            }

            item.Columns.Insert(1, new ListWidgetDataColumn { Value = selectionName });
        }

        private void GetReportAccess(ReportWidgetDataRow item, int databaseId, int selectionId, ReportFile report)
        {
            // Fetches the names of reports barred from this selection; the row is unavailable only
            // when one of them equals this report's name, and available otherwise.
            var restrictedSelectionReports = _funcSelectionOutputRepository(databaseId)
                .ReportsNotAvailableInSelectionAsync(selectionId)
                .GetAwaiter()
                .GetResult();
            item.ReportUnavailable = restrictedSelectionReports.Any(x => report.Name == x);
        }

        private WidgetError GetWidgetErrors(WidgetType widgetType, List<ReportWidgetDataRow> dataRows,
            ReportWidgetConfiguration configuration)
        {
            // Icon settings are copied into every result, but Error is set only when there are no
            // rows, with the no-data translation key as its message.
            var returnValue = new WidgetError();
            returnValue.IsIconText = configuration.IsIconText;
            returnValue.MessageImagePath = configuration.NoDataIconPath;

            if (dataRows.Count <= 0)
            {
                returnValue.Error = true;
                returnValue.ErrorMessage = configuration.NoDataMessageTranslationKey;
                return returnValue;
            }

            return returnValue;
        }

        protected override ActionResult CreateSettings(DashboardWidget widget, WidgetType widgetType)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The user's databases become drop-down items whose values are their ids written in
            // invariant culture.
            var returnValue = new ListWidgetSettingsViewModel();
            returnValue.Widget = widget;
            returnValue.Databases =
                _databaseRepository.ListDatabasesForUser(userPrincipalities).Select(db =>
                    new SelectListItem
                        { Text = db.Name, Value = db.Id.ToString(CultureInfo.InvariantCulture) }).ToList();

            // UseDbName becomes true when the widget title exactly equals the name of any
            // permitted database.
            foreach (var database in returnValue.Databases)
            {
                if (widget.Title == database.Text)
                {
                    returnValue.UseDbName = true;
                }
            }

            return PartialView("Settings", returnValue);
        }


        /// <summary>
        /// Accepts the settings as JSON, stores the title and report list, and answers with the
        /// re-rendered widget.
        /// </summary>
        [HttpPost]
        [Route("SaveSettings")]
        public ActionResult SaveSettings([FromBody] ReportWidgetSettingsViewModel model)
        {
            var widget = _getDashboardWidget.Get(model.WidgetId);
            // An unknown widget id returns 400; if no dashboard with this id exists for the
            // current user, the action returns Forbid.
            if (widget != null)
            {
                var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
                var dashboard = _dashboardRepository.GetDashboardForUser(widget.DashboardId, userPrincipalities.GetUserId());
                if (dashboard != null)
                {
                    var widgetType = _getWidgetType.Get(widget.WidgetTypeId);
                    widget.Title = model.WidgetTitle;
                    widget.Setup = true;

                    // The widget is updated before the reports are written, so a failed report
                    // save returns 400 with the new title already stored.
                    _widgetSaver.Update(widget, userPrincipalities.GetUserId());

                    // A null Reports list makes this comparison false, so both a null list and an
                    // empty list fall to the else branch and clear the widget's reports.
                    if (model.Reports?.Count > 0)
                    {
                        // Existing entries are removed first; each incoming report then becomes
                        // one row carrying the widget id, dataset, database, order, name and
                        // latest file.
                        _reportRepository.RemoveReportsForWidget(widget.Id);
                        var newReports = new List<RENBEBEX.DAL.Gateway.tblWidgetShortcutData>();

                        foreach (var report in model.Reports)
                        {
                            var widgetReport = new RENBEBEX.DAL.Gateway.tblWidgetShortcutData();
                            widgetReport.lDashboardWidgetId = widget.Id;
                            widgetReport.lDatasetId = report.DatasetId;
                            widgetReport.lDatabaseId = report.DatabaseId;
                            widgetReport.lOrder = report.Order;
                            widgetReport.sName = report.Name;
                            widgetReport.sLatestFile = report.LatestFile;

                            newReports.Add(widgetReport);
                        }

                        var saved = _reportRepository.SaveReportWidgetData(newReports);
                        if (!saved)
                        {
                            return StatusCode(400, "Unable to save Reports");
                        }
                    }
                    else
                    {
                        _reportRepository.RemoveReportsForWidget(widget.Id);
                    }

                    // Re-renders the widget so the response shows the saved state.
                    return CreateWidget(widget, widgetType);
                }

                return Forbid();
            }

            return StatusCode(400, "Requested Widget Data Invalid");
        }
    }
}
