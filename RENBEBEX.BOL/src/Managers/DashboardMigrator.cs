/*
 * Copies dashboards and their graph widgets from every active source database into gateway tables,
 * then lays the copied widgets out on a grid. MigrateAllDashboardsFromMP5Data walks the databases,
 * and MigrateDashboards walks each database's active dashboards. MigrateDashboard creates or
 * reuses a gateway dashboard, and the private MigrateWidgets then converts each source widget's
 * settings to JSON. New widgets get a negative Column as an ordering placeholder and Row 0, so the
 * public MigrateWidgets must run afterwards to assign real rows and columns. Global and
 * per-database flags make each stage skip work it has already completed.
 */
using System;
using System.Linq;
using RENBEBEX.BOL.ClientData.Dashboard;
using RENBEBEX.BOL.ClientData.Dashboard.GraphWidget;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using Newtonsoft.Json;

namespace RENBEBEX.BOL.Managers
{
    public class DashboardMigrator
    {
        private readonly GatewayDatabaseRepository _databaseRepository;
        private readonly GatewayFlagRepository _gatewayFlagRepository;
        private readonly GatewayDatabaseUpdateFlagRepository _gatewayDatabaseFlagRepository;
        private readonly GatewayUserRepository _gatewayUserRepository;
        private readonly GatewayDashboardRepository _gatewayDashboardRepository;
        private readonly GatewayDashboardWidgetRepository _gatewayDashboardWidgetRepository;
        private readonly IGetEntity<string, ClientData.Dashboard.WidgetType> _getWidgetType;
        /// <summary>
        /// Looked up once here; if the widget type repository returns null for graph, constructing
        /// the migrator throws.
        /// </summary>
        private readonly int _graphWidgetTypeId;

        public DashboardMigrator()
        {
            _databaseRepository = new GatewayDatabaseRepository();
            _gatewayFlagRepository = new GatewayFlagRepository();
            _gatewayDatabaseFlagRepository = new GatewayDatabaseUpdateFlagRepository();
            _gatewayUserRepository = new GatewayUserRepository();
            _gatewayDashboardRepository = new GatewayDashboardRepository();
            _gatewayDashboardWidgetRepository = new GatewayDashboardWidgetRepository();
            _getWidgetType = new WidgetTypeRepository();
            _graphWidgetTypeId = _getWidgetType.Get("graph").Id;
        }

        public void MigrateAllDashboardsFromMP5Data()
        {
            // The global flag is added only after the loop, so a run that throws partway leaves it
            // unset. The next run then retries, with per-database flags skipping databases already
            // finished.
            if (_gatewayFlagRepository.FlagExists(GatewayFlag.DashboardUpgradeComplete))
                return;

            var databases = _databaseRepository.GetActive();

            foreach (var database in databases)
                MigrateDashboards(database);
        
            _gatewayFlagRepository.Add(GatewayFlag.DashboardUpgradeComplete);
        }

        public void MigrateWidgets()
        {
            if (_gatewayFlagRepository.FlagExists(GatewayFlag.WidgetUpgradeComplete))
                return;

            // Despite the loop variable name, each item is a gateway dashboard, and its widgets
            // are fetched by lDashboardID.
            var widgets = _gatewayDashboardRepository.GetAll();

            foreach (var widget in widgets)
            {
                // Placeholders run -1, -2 and so on, so sorting by absolute value restores the
                // order given during migration.
                var dashboardWidgets = _gatewayDashboardWidgetRepository.GetList(widget.lDashboardID).OrderBy(w=>Math.Abs(w.Column)).ToList();
                if (dashboardWidgets.Any())
                {
                    var first = dashboardWidgets.FirstOrDefault();
                    // Only dashboards whose first widget still holds a negative placeholder are
                    // laid out; dashboards already placed are left as they are.
                    if (first?.Column<0)
                    {
                        // A blank widget stands for the position before the first widget, and the
                        // first comparison is made against it.
                        var previous = new DashboardWidget();
                        var maxNextHeight = 0;
                        foreach (var nextWidget in dashboardWidgets)
                        {
                            // Widgets fill a row left to right while the widths fit in 12.
                            // Example: A sits at row 0, column 0, width 6, height 6, and B has
                            // width 6, height 3. Since 6+0+6 = 12 fits, B goes to row 0, column 6,
                            // and the row height stays 6. Then C has width 12: 6+6+12 = 24 exceeds
                            // 12, so C starts a new row at column 0, row 0 + 6 = 6.
                            if (previous.Width + previous.Column + nextWidget.Width <= 12)
                            {
                                maxNextHeight = maxNextHeight > nextWidget.Height ? maxNextHeight : nextWidget.Height;
                                nextWidget.Row = previous.Row;
                                nextWidget.Column = previous.Column + previous.Width;
                            }
                            else
                            {
                                // A new row is pushed down by the tallest height found on the
                                // previous row.
                                nextWidget.Row = maxNextHeight + previous.Row;
                                maxNextHeight = nextWidget.Height;
                                nextWidget.Column = 0;
                            }

                            // Each widget is saved as soon as it is placed and then becomes
                            // previous, so the next one is measured from its new position.
                            _gatewayDashboardWidgetRepository.Update(nextWidget);
                            previous = nextWidget;
                        }
                    }
                }
            }

            // Set once after all dashboards, so later runs skip the layout pass entirely.
            _gatewayFlagRepository.Add(GatewayFlag.WidgetUpgradeComplete);
        }

        public void MigrateDashboards(Database database)
        {
            // A null database is ignored, and a database already flagged is not migrated again.
            if (database == null || _gatewayDatabaseFlagRepository.IsFlagSet(database.Id, GatewayFlag.DashboardUpgradeComplete))
                return;
            // The repository is disposed at the end of the block. GetActive has already
            // materialized the dashboards, and every MigrateDashboard call runs inside the block.
            using (var dashRepo = new MP5DashboardRepository(database.Id))
            {
                var mp5Dashboards = dashRepo.GetActive();

                foreach (var mp5Dashboard in mp5Dashboards)
                {
                    MigrateDashboard(database, mp5Dashboard);
                }
            }

            // Set after every dashboard of the database was visited, including those skipped for
            // lacking widgets or a matching user, so those are not retried later.
            _gatewayDatabaseFlagRepository.Add(database.Id, GatewayFlag.DashboardUpgradeComplete);
        }

        private void MigrateDashboard(Database database, tblDashboard mp5Dashboard)
        {
            using (var widgetRepo = new MP5DashboardWidgetRepository(database.Id))
            {
                var widgets = widgetRepo.GetWidgets(mp5Dashboard.lDashboardID).ToList();

                // Matches the source dashboard's owner to a gateway user by name; with no match
                // the id has no value.
                var userId = _gatewayUserRepository.FindUser(mp5Dashboard.tblUser.sName);

                if (!widgets.Any() || !userId.HasValue)
                    return;

                    // Reusing an existing gateway dashboard means reruns add only the widgets not
                    // yet copied.
                    var gatewayDashboard = _gatewayDashboardRepository.Get(database.Id, mp5Dashboard.lDashboardID);
                
                if(gatewayDashboard == null)
                {
                    gatewayDashboard = new DashboardInfo
                    {
                        IsDefault = false,
                        LastUpdate = DateTime.Now,
                        SourceDashboardId = mp5Dashboard.lDashboardID,
                        SourceDatabaseId = database.Id,
                        OwnerId = userId.Value,
                        Description = mp5Dashboard.sDescription,
                        Name = database.Name + " - " + mp5Dashboard.sName
                    };

                    // The new id must be set before the obligation links and widgets are written,
                    // since both use gatewayDashboard.DashboardId.
                    gatewayDashboard.DashboardId = _gatewayDashboardRepository.Add(gatewayDashboard);
                    // Condition links are moved only when the gateway dashboard is newly created,
                    // not on reruns.
                    UpdateObligationConditionLinks(database, mp5Dashboard, gatewayDashboard);
                }

                MigrateWidgets(database, widgets, gatewayDashboard);
            }
        }

        private void UpdateObligationConditionLinks(Database database, tblDashboard mp5Dashboard, DashboardInfo gatewayDashboard)
        {
            using (var conditionRepo = new ObligationConditionRepository(database.Id))
            {
                conditionRepo.MigrateDashboard(mp5Dashboard.lDashboardID, gatewayDashboard.DashboardId);
            }
        }

        private void MigrateWidgets(Database database, System.Collections.Generic.IEnumerable<tblDashboardWidget> widgets, DashboardInfo gatewayDashboard)
        {
            var widgetOrder = 0;
            // Source order is lOrderID, or the widget id when lOrderID is null.
            foreach (var widget in widgets.OrderBy(w=>w.lOrderID??w.lDashboardWidgetID))
            {
                var gatewayWidget = _gatewayDashboardWidgetRepository.Find(gatewayDashboard.DashboardId, widget.lDashboardWidgetID);
                // Widgets already copied are skipped without decrementing widgetOrder.
                if(gatewayWidget != null)
                    continue;
                // widgetOrder counts down -1, -2 and so on over newly copied widgets and serves as
                // the Column placeholder when lOrderID is null.
                widgetOrder--;
                // sSetting is read as key:value pairs separated by semicolons. Keys match
                // case-insensitively and values are kept as written, while pieces without exactly
                // one colon and unknown keys are ignored.
                string[] parameters = widget.sSetting.Split(';');
                var graphSettings = new GraphWidgetSettings();
                foreach (string param in parameters)
                {
                    string[] keyValue = param.Split(':');
                    if (keyValue.Length == 2)
                    {
                        var key = keyValue[0].ToUpperInvariant();
                        switch (key)
                        {
                            case "THRESHOLD":
                                // Any casing of true sets the flag; any other value clears it.
                                graphSettings.Threshold = keyValue[1].ToUpperInvariant() == "TRUE";
                                break;
                            case "CATEGORY":
                                graphSettings.Category = keyValue[1];
                                break;
                            case "SERIES":
                                graphSettings.Series = keyValue[1];
                                break;
                            case "SUMMARY":
                                graphSettings.Summary = keyValue[1];
                                break;
                        }
                    }
                }

                // Unrecognized chart types fall to the default branch and become advanced line
                // graphs.
                switch (widget.sChartType.ToUpperInvariant())
                {
                    case "JQPLOT_LINE":
                    default:
                        graphSettings.ChartType = GraphType.Line;
                        graphSettings.SubType = GraphSubType.Advanced;
                        break;
                    case "JQPLOT_BAR":
                        graphSettings.ChartType = GraphType.Bar;
                        graphSettings.SubType = GraphSubType.Single;
                        break;
                    case "JQPLOT_PIE":
                        graphSettings.ChartType = GraphType.Pie;
                        // Series is compared as written, so only the upper-case values select
                        // Site, Source or Variable; anything else gives SamplePoint.
                        switch (graphSettings.Series)
                        {
                            case "SAMPLEPOINT":
                            default:
                                graphSettings.SubType = GraphSubType.SamplePoint;
                                break;
                            case "SITE":
                                graphSettings.SubType = GraphSubType.Site;
                                break;
                            case "SOURCE":
                                graphSettings.SubType = GraphSubType.Source;
                                break;
                            case "VARIABLE":
                                graphSettings.SubType = GraphSubType.Variable;
                                break;
                        }
                        break;
                }

                // Column holds a negative placeholder, either -lOrderID or widgetOrder; for
                // example, lOrderID 3 gives -3. The layout pass in the public MigrateWidgets
                // replaces this Column and Row 0.
                var gatewayWidgetNew = new DashboardWidget()
                {
                    Column = widget.lOrderID.HasValue?-widget.lOrderID.Value:widgetOrder,
                    DashboardId = gatewayDashboard.DashboardId,
                    DatabaseId = database.Id,
                    DataWidgetId = widget.lDashboardWidgetID,
                    Row = 0,
                    Settings = JsonConvert.SerializeObject(graphSettings),
                    Title = widget.sChartTitle,
                    UpdateFrequencyInMinutes = 0,
                    WidgetTypeId = _graphWidgetTypeId
                };

                // Source heights are matched as exact strings: 200 gives 3, 425 gives 9, and any
                // other value gives 6.
                switch (widget.sHeight)
                {
                    case "200":
                        gatewayWidgetNew.Height = 3;
                        break;
                    case "425":
                        gatewayWidgetNew.Height = 9;
                        break;
                    default:
                        gatewayWidgetNew.Height = 6;
                        break;
                }

                // Source widths map to units of the 12-wide grid used by the layout pass: 24 or 25
                // give 3, 32 or 33.3333 give 4, 48 or 50 give 6, and anything else gives 12.
                switch (widget.sWidth)
                {
                    case "24":
                    case "25":
                        gatewayWidgetNew.Width = 3;
                        break;
                    case "32":
                    case "33.3333":
                        gatewayWidgetNew.Width = 4;
                        break;
                    case "98":
                    case "100":
                    default:
                        gatewayWidgetNew.Width = 12;
                        break;
                    case "48":
                    case "50":
                        gatewayWidgetNew.Width = 6;
                        break;
                }

                _gatewayDashboardWidgetRepository.Add(gatewayWidgetNew);
            }
        }
    }
}
