/*
 * Manages dashboards and their widgets on top of a set of repositories. Reads load a dashboard row
 * and then attach its widgets, user-group owners, user groups, users and roles. Writes save the
 * dashboard first and then sync each association list against the returned id. Deletes clear each
 * widget's linked data before removing rows. Data-widget, secondary-axis and table-builder
 * repositories are obtained per database through delegates keyed by a database id. Graph and table
 * widgets get a camel-cased JSON string in AdditionalSettings when a dashboard is read.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Dashboards
{
  public class DashboardManager : IDashboardManager
  {
    private readonly IDashboardRepository _dashboardRepository;
    private readonly IDashboardWidgetRepository _dashboardWidgetRepository;
    /// <summary>
    /// Each call with a database id yields the data-widget repository for that database, so graph
    /// data is read from and deleted in the widget's own database.
    /// </summary>
    private readonly Func<int, IDataWidgetRepository> _funcDataWidgetRepository;
    private readonly Func<int, IDataWidgetSecondaryAxisRepository> _funcDataWidgetSecondaryRepository;
    private readonly IDashboardUserGroupOwnerRepository _dashboardUserGroupOwnerRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly IDashboardUserGroupRepository _dashboardUserGroupRepository;
    private readonly IDashboardUserRepository _dashboardUserRepository;
    private readonly IDashboardRoleRepository _dashboardRoleRepository;
    private readonly IWidgetTypeRepository _widgetTypeRepository;
    private readonly ITranslationService _translationService;
    private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
    private readonly IChartManagerFactory _chartManagerFactory;
    /// <summary>
    /// Like the data-widget delegate, but for table-builder records; GetAsync passes 0 here when a
    /// table widget has no DatabaseId.
    /// </summary>
    private readonly Func<int, ITableBuilderWidgetRepository> _tableBuilderWidgetRepositoryFunc;

    public DashboardManager(
      IDashboardRepository dashboardRepository,
      IDashboardWidgetRepository dashboardWidgetRepository,
      Func<int, IDataWidgetRepository> funcDataWidgetRepository,
      Func<int, IDataWidgetSecondaryAxisRepository> funcDataWidgetSecondaryRepository,
      IDashboardUserGroupOwnerRepository dashboardUserGroupOwnerRepository,
      IAssociatedObjectUpdateService associatedObjectUpdateService,
      IDashboardUserGroupRepository dashboardUserGroupRepository,
      IDashboardUserRepository dashboardUserRepository,
      IDashboardRoleRepository dashboardRoleRepository,
      IWidgetTypeRepository widgetTypeRepository,
      ITranslationService translationService,
      IUserPersonalSettingsRepository userPersonalSettingsRepository,
      IChartManagerFactory chartManagerFactory,
      Func<int, ITableBuilderWidgetRepository> tableBuilderWidgetRepositoryFunc
    )
    {
      _dashboardRepository = dashboardRepository;
      _dashboardWidgetRepository = dashboardWidgetRepository;
      _funcDataWidgetRepository = funcDataWidgetRepository;
      _funcDataWidgetSecondaryRepository = funcDataWidgetSecondaryRepository;
      _dashboardUserGroupOwnerRepository = dashboardUserGroupOwnerRepository;
      _associatedObjectUpdateService = associatedObjectUpdateService;
      _dashboardUserGroupRepository = dashboardUserGroupRepository;
      _dashboardUserRepository = dashboardUserRepository;
      _dashboardRoleRepository = dashboardRoleRepository;
      _widgetTypeRepository = widgetTypeRepository;
      _translationService = translationService;
      _userPersonalSettingsRepository = userPersonalSettingsRepository;
      _chartManagerFactory = chartManagerFactory;
      _tableBuilderWidgetRepositoryFunc = tableBuilderWidgetRepositoryFunc;
    }

    public Task<int> AddAsync(UserPrincipalities userPrincipalities, string name) => _dashboardRepository.AddAsync(userPrincipalities, name);

    public Task<Dashboard> GetByNameAsync(UserPrincipalities userPrincipalities, string name) => _dashboardRepository.GetByNameAsync(userPrincipalities, name);

    public Task<IEnumerable<Dashboard>> GetForUserAsync(UserPrincipalities userPrincipalities) => _dashboardRepository.GetAllForUserAsync(userPrincipalities);

    /// <summary>
    /// Returns null when the repository finds no dashboard. IsEditable is only computed when
    /// principalities are given; otherwise it keeps whatever value the repository returned.
    /// </summary>
    public async Task<Dashboard?> GetAsync(UserPrincipalities userPrincipalities, int dashboardId)
    {
      var dashboard = await _dashboardRepository.GetAsync(userPrincipalities, dashboardId).ConfigureAwait(false);

      if (dashboard != null)
      {
        if (userPrincipalities != null)
        {
          dashboard.IsEditable = await _dashboardRepository.CanEditAsync(userPrincipalities, dashboardId).ConfigureAwait(false);
        }

        // Widgets are appended to the list that came back with the dashboard row, and then each
        // one is enriched in place.
        dashboard.Widgets.AddRange(
          await _dashboardWidgetRepository.GetForDashboardAsync(dashboardId).ConfigureAwait(false)
        );

        foreach (var widget in dashboard.Widgets)
        {
          // A widget linked to both a data widget and a database is only enriched if it is a
          // graph. The continue means a table widget with both ids set skips the table branch and
          // gets no AdditionalSettings.
          if (widget.DataWidgetId.HasValue && widget.DatabaseId.HasValue)
          {
            if (widget.WidgetType != WidgetType.Graph) continue;

            var graphWidgetData = await _funcDataWidgetRepository(widget.DatabaseId.Value).GetAsync(widget.DataWidgetId.Value).ConfigureAwait(false);

            widget.AdditionalSettings = await GetGraphWidgetConfigurationAsync(graphWidgetData, widget).ConfigureAwait(false);
          }
          else if (widget.WidgetType == WidgetType.Table)
          {
            // Table-builder records are looked up by the dashboard widget's own Id, not by
            // DataWidgetId.
            var tableBuilderWidget = await _tableBuilderWidgetRepositoryFunc(widget.DatabaseId.GetValueOrDefault()).GetAsync(widget.Id).ConfigureAwait(false);

            // When no record exists, AdditionalSettings is left as loaded.
            if (tableBuilderWidget != null)
              widget.AdditionalSettings = JsonConvert.SerializeObject(tableBuilderWidget, new JsonSerializerSettings
              {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
              });
          }
        }

        // The four association lists are loaded one after another, each keyed only by dashboardId.
        dashboard.UserGroupOwners.AddRange(
          await _dashboardUserGroupOwnerRepository.GetForAsync(dashboardId).ConfigureAwait(false)
        );

        dashboard.UserGroups.AddRange(
          await _dashboardUserGroupRepository.GetForAsync(dashboardId).ConfigureAwait(false)
        );

        dashboard.Users.AddRange(
          await _dashboardUserRepository.GetForAsync(dashboardId).ConfigureAwait(false)
        );

        dashboard.Roles.AddRange(
          await _dashboardRoleRepository.GetForAsync(dashboardId).ConfigureAwait(false)
        );
      }

      return dashboard;
    }

    public async Task UpdateLayoutAsync(UserPrincipalities userPrincipalities, Dashboard dashboard)
    {
      // Saves widgets one at a time, in list order; an empty list writes nothing.
      foreach (var widget in dashboard.Widgets)
      {
        await _dashboardWidgetRepository.SaveAsync(dashboard.Id, widget).ConfigureAwait(false);
      }
    }

    public async Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Dashboard dashboard)
    {
      // The id returned here, not dashboard.Id, keys the four association syncs, so the dashboard
      // row must be written before them.
      var dashboardId = await _dashboardRepository.UpdateAsync(userPrincipalities, dashboard).ConfigureAwait(false);
      await _associatedObjectUpdateService.UpdateAsync(_dashboardUserGroupOwnerRepository, dashboardId, dashboard.UserGroupOwners).ConfigureAwait(false);
      await _associatedObjectUpdateService.UpdateAsync(_dashboardUserGroupRepository, dashboardId, dashboard.UserGroups).ConfigureAwait(false);
      await _associatedObjectUpdateService.UpdateAsync(_dashboardUserRepository, dashboardId, dashboard.Users).ConfigureAwait(false);
      await _associatedObjectUpdateService.UpdateAsync(_dashboardRoleRepository, dashboardId, dashboard.Roles).ConfigureAwait(false);
      return dashboardId;
    }

    /// <summary>
    /// The target dashboard is taken from the widget's own DashboardId.
    /// </summary>
    public Task<int> UpdateAsync(DashboardWidget widget) => _dashboardWidgetRepository.SaveAsync(widget.DashboardId, widget);

    public async Task DeleteAsync(int dashboardId)
    {
      // Linked data is cleaned up for every widget before the dashboard row is deleted.
      var widgets = await _dashboardWidgetRepository.GetForDashboardAsync(dashboardId).ConfigureAwait(false);

      foreach (var widget in widgets)
      {
        await CleanUpAssociatedDataAsync(widget).ConfigureAwait(false);
      }

      await _dashboardRepository.DeleteAsync(dashboardId).ConfigureAwait(false);
    }

    public async Task DeleteAsync(int dashboardId, int widgetId)
    {
      var widget = await _dashboardWidgetRepository.GetAsync(widgetId).ConfigureAwait(false);
      // Cleanup must run before the widget row is deleted, because CountAsync counts current
      // usages including this widget. A count of 1 means this widget is the last user. After the
      // delete the count would be 0, and the shared data widget would never be removed.
      await CleanUpAssociatedDataAsync(widget).ConfigureAwait(false);
      await _dashboardWidgetRepository.DeleteAsync(widgetId).ConfigureAwait(false);
    }

    public Task<bool> CanViewAsync(UserPrincipalities userPrincipalities, int dashboardId) => _dashboardRepository.CanViewAsync(userPrincipalities, dashboardId);

    public async Task<DashboardWidget?> AddWidgetAsync(DashboardWidget widget)
    {
      // SaveAsync returns the stored id, and the widget is then re-read so the caller gets the
      // persisted form.
      var id = await _dashboardWidgetRepository.SaveAsync(widget.DashboardId, widget).ConfigureAwait(false);
      return await _dashboardWidgetRepository.GetAsync(id).ConfigureAwait(false);
    }

    public async Task<DashboardWidget?> AddWidgetAsync(int dashboardId, WidgetType widgetType, UserPrincipalities userPrincipalities)
    {
      // The new widget is placed in the user's current database, taken from their personal
      // settings.
      var userPersonalSettings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
      var id = await _dashboardWidgetRepository.AddAsync(dashboardId, widgetType, userPersonalSettings.CurrentDatabaseId).ConfigureAwait(false);
      return await _dashboardWidgetRepository.GetAsync(id).ConfigureAwait(false);
    }

    public Task<DashboardWidget> GetWidgetAsync(int widgetId) => _dashboardWidgetRepository.GetAsync(widgetId);

    public async Task<IEnumerable<KeyValuePair<WidgetType, string>>> GetWidgetTypesAsync(UserPrincipalities userPrincipalities)
    {
      var widgetTypes = await _widgetTypeRepository.GetAllAsync(userPrincipalities).ConfigureAwait(false);

      var widgetTypesWithName = new List<KeyValuePair<WidgetType, string>>();
      foreach (var widgetType in widgetTypes)
      {
        // Each widget type's stored name is passed through the translation service, so the label
        // follows the current language.
        widgetTypesWithName.Add(new KeyValuePair<WidgetType, string>(widgetType.Key, _translationService.GetTranslation(widgetType.Value)));
      }

      // The result is sorted by translated label, so the order can differ between languages.
      return widgetTypesWithName.OrderBy(x => x.Value);
    }

    /// <summary>
    /// Secondary-axis line-chart settings live in the data widget's database, so the repository is
    /// picked by databaseId.
    /// </summary>
    public Task<LineChartSettings> GetSecondarySettingsAsync(int databaseId, int dataWidgetId)
      => _funcDataWidgetSecondaryRepository(databaseId).GetAsync(dataWidgetId);

    public Task SaveSecondarySettingsAsync(int databaseId, int dataWidgetId, LineChartSettings settings)
      => _funcDataWidgetSecondaryRepository(databaseId).SaveAsync(dataWidgetId, settings);

    /// <summary>
    /// Build the graph configuration for a graph widget.
    /// </summary>
    private async Task<string?> GetGraphWidgetConfigurationAsync(GraphWidgetData? graphWidgetData, DashboardWidget? widget)
    {
      // A null Settings string becomes an empty string, which Json.NET deserialises to null. In
      // that case the method returns null and the widget gets no configuration.
      var widgetSettings = JsonConvert.DeserializeObject<GraphWidgetSettings>(widget.Settings ?? string.Empty);

      if (widgetSettings != null)
      {
        // The ids are checked again here even though GetAsync only calls this method when both are
        // set.
        if (widget.DataWidgetId.HasValue && widget.DatabaseId.HasValue)
        {
          // The chart manager is chosen by the chart type stored in the widget's settings, and it
          // supplies the chart-specific Setting.
          var chartManager = _chartManagerFactory.GetManager(widgetSettings.ChartType);

          GraphWidgetConfiguration graphWidgetConfiguration = new()
          {
            Url = GetGraphDataUrl(widgetSettings.ChartType, widget.DatabaseId.Value, graphWidgetData.SelectionID),
            ObjectId = graphWidgetData.SelectionID,
            Setting = await chartManager.LoadSettingsAsync(widget).ConfigureAwait(false)
          };

          // The camel-case resolver writes names such as ObjectId as objectId, matching the
          // table-widget serialisation in GetAsync.
          return JsonConvert.SerializeObject(graphWidgetConfiguration, new JsonSerializerSettings
          {
            ContractResolver = new CamelCasePropertyNamesContractResolver()
          });
        }
      }

      return null;
    }

    /// <summary>
    /// Builds the data endpoint from the chart type. For example, Line with databaseId 3 and
    /// selectionId 42 gives "/api/3/selections/42/chart/line".
    /// </summary>
    private string GetGraphDataUrl(GraphType graphType, int databaseId, int selectionId)
    {
      switch (graphType)
      {
        case GraphType.Line:
          return $"/api/{databaseId}/selections/{selectionId}/chart/line";
        case GraphType.Scatter:
          return $"/api/{databaseId}/selections/{selectionId}/chart/scatter";
        case GraphType.Polar:
          return $"/api/{databaseId}/selections/{selectionId}/chart/polar";
        case GraphType.Pie:
          return $"/api/{databaseId}/selections/{selectionId}/chart/pie";
        case GraphType.Bar:
          return $"/api/{databaseId}/selections/{selectionId}/chart/bar";
        case GraphType.Combo:
          return $"/api/{databaseId}/selections/{selectionId}/chart/combo";
        case GraphType.Seasonal:
          return $"/api/{databaseId}/selections/{selectionId}/chart/seasonal";
        case GraphType.CrossSection:
          return $"/api/{databaseId}/selections/{selectionId}/chart/crosssection";
        // Gauge has no data endpoint here, and it shares the empty result with any enum value not
        // listed.
        case GraphType.Gauge:
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Cleans up associated data for a specific widget.
    /// If a data widget is associated and it is the last usage, delete it.
    /// </summary>
    /// <param name="widget">Widget that is about to be/was deleted.</param>
    private async Task CleanUpAssociatedDataAsync(DashboardWidget? widget)
    {
      // Only widgets linked to both a data widget and a database can share a data widget, so only
      // those take part in the usage count.
      if (widget.DataWidgetId.HasValue && widget.DatabaseId.HasValue)
      {
        // CountAsync counts widgets that reference the same data widget in the same database. If
        // two dashboards share one, the count is 2 and the data widget is kept; only the last
        // user's deletion removes it.
        if (await _dashboardWidgetRepository.CountAsync(widget.DataWidgetId.Value, widget.DatabaseId.Value).ConfigureAwait(false) == 1)
        {
          await _funcDataWidgetRepository(widget.DatabaseId.Value).DeleteAsync(widget.DataWidgetId.Value).ConfigureAwait(false);
        }
      }

      // Table cleanup is separate from the data-widget check, so a table widget with linked ids
      // can trigger both deletions.
      if (widget.WidgetType == WidgetType.Table)
      {
        if (widget.DatabaseId.HasValue)
        {
          // The table-builder record is keyed by the widget's own Id, as in GetAsync, and is
          // skipped when the widget has no database.
          await _tableBuilderWidgetRepositoryFunc(widget.DatabaseId.Value).DeleteAsync(widget.Id).ConfigureAwait(false);
        }
      }
    }
  }
}
