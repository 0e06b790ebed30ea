/*
 * Serves list widgets on dashboards. It renders a table whose columns, icons and messages come
 * from the JSON configuration of the widget type, and whose rows come from the list data
 * retriever. For each row it also builds dialog JSON, and it raises errors when there is no data
 * or when widget type 4 rows meet fixed status conditions. The settings actions let the user pick
 * a database and title. After saving, the widget is re-rendered through CreateWidget.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.ViewModelData.Dashboard;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Route("ListWidget")]
    [IgnoreSelectionValidation]
    public class ListWidgetController : BaseWidgetController
    {
        /// <summary>
        /// Supplies the table rows for a widget from that widget and its type's configuration.
        /// </summary>
        private readonly IRetrieveListWidgetDataRows _listWidgetDataCreator;
        
        private readonly GatewayDashboardRepository _dashboardRepository;
        private readonly IDatabaseRepository _databaseRepository;
        private readonly ISaveEntity<DashboardWidget> _widgetSaver;
        
        public ListWidgetController(IRetrieveListWidgetDataRows listWidgetDataCreator, IGetEntity<int, DashboardWidget> getDashboardWidget, IGetEntity<int, WidgetType> getWidgetType, ISaveEntity<DashboardWidget> widgetSaver, IRoleChecker roleChecker, GatewayDashboardRepository dashboardRepository, IDatabaseRepository databaseRepository)
            : base("ListWidget", getDashboardWidget, getWidgetType, roleChecker)
        {
            _listWidgetDataCreator = listWidgetDataCreator;
            _dashboardRepository = dashboardRepository;
            _databaseRepository = databaseRepository;
            _widgetSaver = widgetSaver;
        }

        /// <summary>
        /// The configuration comes from the widget type, not the widget. If it is missing or fails
        /// IsValid, the result is 400 before any rows are fetched.
        /// </summary>
        protected override ActionResult CreateWidget(DashboardWidget widget, WidgetType widgetType)
        {
            ListWidgetViewModel viewModel = new ListWidgetViewModel();   
            if (string.IsNullOrEmpty(widgetType.Configuration))
            {
                return StatusCode((int)HttpStatusCode.BadRequest, "List Widget Configuration Missing");
            }

            ListWidgetConfiguration configuration = JsonConvert.DeserializeObject<ListWidgetConfiguration>(widgetType.Configuration);
            if (!configuration.IsValid())
            {
                return StatusCode((int)HttpStatusCode.BadRequest, "List Widget Configuration Error");
            }

            viewModel.RowHighlighter = configuration.StatusRowHighlight;
            viewModel.ColumnDetails = configuration.Columns;
            viewModel.ColumnTools = configuration.ColumnTools;
            viewModel.NoDataMessageTranslationKey = configuration.NoDataMessageTranslationKey;
            viewModel.NoDataIconPath = configuration.NoDataIconPath;
            viewModel.IsIconText = configuration.IsIconText;

            viewModel.List = _listWidgetDataCreator.GetList(widget, configuration)
                .ToList();

            List<string> widgetDialogDetails = new List<string>();
            // Each row becomes a JSON array of name/content pairs, with each column's name taken
            // by index from the configured columns. Every row therefore needs no more columns than
            // are configured, and values are HTML-encoded first.
            foreach (ListWidgetDataRow dataRow in viewModel.List)
            {
                List<WidgetDialog> widgetDialog = new List<WidgetDialog>();
                for (int i = 0; i < dataRow.Columns.Count; i++)
                {
                    widgetDialog.Add(new WidgetDialog
                    {
                        Name = viewModel.ColumnDetails[i].Name,
                        Content = WebUtility.HtmlEncode(dataRow.Columns[i].Value)
                    });
                }
                widgetDialogDetails.Add(JsonConvert.SerializeObject(widgetDialog));
            }

            // Errors are computed from the rows that were just fetched, after the dialog details
            // are built.
            viewModel.WidgetError = GetWidgetErrors(widgetType, viewModel.List, configuration);
            viewModel.WidgetDialogDetails = new List<string>();
            viewModel.WidgetDialogDetails = widgetDialogDetails;
            viewModel.WidgetDetails = widget;
            return PartialView("Index", viewModel);
        }

        /// <summary>
        /// The result always carries the configured icon settings. An empty row list sets the
        /// no-data error and returns early, so the index-based checks below never run on empty
        /// input.
        /// </summary>
        private WidgetError GetWidgetErrors(WidgetType widgetType, List<ListWidgetDataRow> dataRows, ListWidgetConfiguration configuration)
        {
            WidgetError result = new WidgetError();
            result.IsIconText = configuration.IsIconText;
            result.MessageImagePath = configuration.NoDataIconPath;
            
            if (dataRows.Count <= 0)
            {
                result.Error = true;
                result.ErrorMessage = configuration.NoDataMessageTranslationKey;
                return result;
            }

            // For widget type 4, row values are read at fixed column positions, so those rows must
            // have at least 11 columns.
            if (widgetType.Id == 4)
            {
                int count = 0;
                foreach (ListWidgetDataRow dataRow in dataRows)
                {
                    // A row counts when its column 8 text equals the decimal form of
                    // ServiceStatusType.FailedCompletion. The error is set only when every row
                    // counts.
                    if (dataRow.Columns[8].Value == ((int)ServiceStatusType.FailedCompletion).ToString("D"))
                    {
                        count++;
                    }
                }
                if (count == dataRows.Count)
                {
                    result.Error = true;
                    result.ErrorMessage = "AllServicesFailedComplete";
                }

                int count2 = 0;
                foreach (ListWidgetDataRow dataRow in dataRows)
                {
                    if (dataRow.Columns[0].Value != "FileImporter")
                    {
                        // For each row except FileImporter, column 4 is parsed as an
                        // invariant-culture date and column 10 is added as minutes. For example,
                        // 10:00 plus 15 gives 10:15, and the row counts once that time, in UTC,
                        // has passed.
                        DateTime time = Convert.ToDateTime(dataRow.Columns[4].Value, CultureInfo.InvariantCulture);
                        time = time.AddMinutes(Int32.Parse(dataRow.Columns[10].Value, CultureInfo.InvariantCulture));
                        if (time.ToUniversalTime() < DateTime.UtcNow)
                        {
                            count2++;
                        }
                    }
                }

                // Compares against one less than the row count. With 5 rows, one of them
                // FileImporter, and the other 4 all overdue, this error is set and replaces any
                // earlier message.
                if (count2 == dataRows.Count-1)
                {
                    result.Error = true;
                    result.ErrorMessage = "AllServicesFailedToRun";
                }
            }

            return result;
        }

        /// <summary>
        /// Lists the user's databases for selection. UseDbName is set when the current title equals
        /// one of their names, and it is always set for widget type 4.
        /// </summary>
        protected override ActionResult CreateSettings(DashboardWidget widget, WidgetType widgetType)
        {
            UserPrincipalities principalities = UserPrincipalityFactory.GetPrincipalities();

            ListWidgetSettingsViewModel viewModel = new ListWidgetSettingsViewModel();
            viewModel.Widget = widget;
            viewModel.Databases = _databaseRepository
                .ListDatabasesForUser(principalities)
                .Select(db => new SelectListItem
                {
                    Text = db.Name,
                    Value = db.Id.ToString(CultureInfo.InvariantCulture)
                })
                .ToList();

            foreach (SelectListItem db in viewModel.Databases)
            {
                if (widget.Title == db.Text)
                {
                    viewModel.UseDbName = true;
                }
            }
            if (widgetType.Id == 4)
            {
                viewModel.UseDbName = true;
            }

            return PartialView("Settings", viewModel);
        }

        /// <summary>
        /// Save the widgets settings page and return the widget to the dashboard for viewing.
        /// </summary>
        /// <param name="model">The viewmodel to handle.</param>
        /// <returns>The widget with the set table details</returns>
        [HttpPost]
        [Route("SaveSettings")]
        public ActionResult SaveSettings([FromForm]ListWidgetSettingsViewModel model)
        {
            // Works from the stored widget found by the posted id. Access is checked against its
            // stored dashboard before anything changes.
            DashboardWidget entity = _getDashboardWidget.Get(model.Widget.Id);
            if (entity != null)
            {
                var principality = UserPrincipalityFactory.GetPrincipalities();
                var dashboard = _dashboardRepository.GetDashboardForUser(entity.DashboardId, principality.GetUserId());
                if (dashboard != null)
                {
                    var widgetType = _getWidgetType.Get(entity.WidgetTypeId);
                    // A changed database must be one listed for the user. Leaving the database
                    // unchanged skips that check.
                    if (entity.DatabaseId != model.Widget.DatabaseId && !_databaseRepository.ListDatabasesForUser(principality).Any(db => db.Id == model.Widget.DatabaseId))
                    {
                        return StatusCode((int)HttpStatusCode.Forbidden, "Unauthorized access");
                    }
                    entity.DatabaseId = model.Widget.DatabaseId;
                    entity.Title = model.Widget.Title;
                    _widgetSaver.Update(entity, principality.GetUserId());
                    // Re-renders the widget with its stored type, using the database and title
                    // that were just saved.
                    return CreateWidget(entity, widgetType);
                }

                return StatusCode((int)HttpStatusCode.Forbidden, "Unauthorized access");
            }

            return StatusCode((int)HttpStatusCode.BadRequest, "Requested Widget Data Invalid");
        }
    }
}
