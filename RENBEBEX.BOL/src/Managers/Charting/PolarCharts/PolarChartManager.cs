/*
 * Builds polar chart data, titles and settings for a dashboard widget. Each step gets its
 * repositories from factories keyed by the database id in the settings or widget.
 * LoadSettingsAsync turns a stored data widget, the widget's JSON settings and its polar record
 * into PolarChartSettings. GenerateChartDataAsync and GenerateChartTitleAsync then take those
 * settings. Settings of any other ChartSettings type give null data and an empty title rather than
 * an exception.
 */
namespace RENBEBEX.BOL.Managers.Charting.PolarCharts;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.PolarCharts;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using Newtonsoft.Json;

/// <summary>
/// Polar chart 
/// </summary>
public class PolarChartManager : IPolarChartManager
{
    /// <summary>
    /// Each factory takes a database id and returns a repository for that database, so every call
    /// below passes the id taken from the settings or the widget.
    /// </summary>
    private readonly Func<int, IDataWidgetPolarRepository> _dataWidgetPolarRepositoryFactory;
    private readonly Func<int, IDataWidgetRepository> _getDataWidgetFactory;
    private readonly Func<int, IChartingDataRepository> _chartingDataRepositoryFactory;
    private readonly IChartTitleHelper _chartTitleHelper;
    private readonly ITranslationService _translationService;
    private readonly ISelectionDateRangeManager _selectionDateRangeManager;

    /// <summary>
    /// Initializes a new instance of the <see cref="PolarChartManager"/> class.
    /// </summary>
    /// <param name="dataWidgetPolarRepositoryFactory">polar data factory</param>
    /// <param name="getDataWidgetFactory">data widget factory method</param>
    /// <param name="chartingDataRepositoryFactory">repository factory method</param>
    /// <param name="selectionDateRangeManager">Selection date range manager</param>
    /// <param name="chartTitleHelper">Chart title helper service</param>
    /// <param name="translationService">Translation service</param>
    public PolarChartManager(
        Func<int, IDataWidgetPolarRepository> dataWidgetPolarRepositoryFactory,
        Func<int, IDataWidgetRepository> getDataWidgetFactory,
        Func<int, IChartingDataRepository> chartingDataRepositoryFactory,
        ISelectionDateRangeManager selectionDateRangeManager,
        IChartTitleHelper chartTitleHelper,
        ITranslationService translationService)
    {
        _dataWidgetPolarRepositoryFactory = dataWidgetPolarRepositoryFactory;
        _getDataWidgetFactory = getDataWidgetFactory;
        _chartingDataRepositoryFactory = chartingDataRepositoryFactory;
        _selectionDateRangeManager = selectionDateRangeManager;
        _chartTitleHelper = chartTitleHelper;
        _translationService = translationService;
    }

    /// <summary>
    /// Generates the chart data for the settings.
    /// </summary>
    /// <param name="settings">The chart settings.</param>
    /// <returns>Chart data for the settings.</returns>
    public async Task<BaseChartData> GenerateChartDataAsync(ChartSettings settings)
    {
        // The as-cast yields null for non-polar settings, which skips the block so the method
        // returns null.
        var polarSettings = settings as PolarChartSettings;
        PolarChartData data = null;
        if (polarSettings != null)
        {
            // One query fetches every point, and ToList materialises it so the loop below walks it
            // once.
            var dataPoints = (await _chartingDataRepositoryFactory(polarSettings.DatabaseId).GetPolarDataAsync(polarSettings).ConfigureAwait(false)).ToList();

            data = new PolarChartData();
            data.GraphSubType = polarSettings.GraphSubType;
            foreach (var point in dataPoints)
            {
                // DecimalPlaces is a running maximum, and each label uses the largest precision
                // seen so far. A later point with more places does not reformat earlier labels,
                // and points with empty Data still raise it.
                if (point.DecimalPlaces > data.DecimalPlaces)
                {
                    data.DecimalPlaces = point.DecimalPlaces;
                }

                // Points without Data add neither a label nor a data entry, so SeriesDetails and
                // Data stay the same length and line up by index.
                if (!string.IsNullOrEmpty(point.Data))
                {
                    string value;
                    // A point with an upper bound is labelled "< max" and any other point "> min",
                    // in the current culture. With DecimalPlaces 2 the pattern is "0.##", so a max
                    // of 3.456 gives "< 3.46" and 3.5 gives "< 3.5".
                    if (point.VariableMaxValue.HasValue)
                    {
                        value = string.Format(CultureInfo.CurrentCulture, "< {0:0." + new string('#', data.DecimalPlaces) + "}", point.VariableMaxValue);
                    }
                    else
                    {
                        value = string.Format(CultureInfo.CurrentCulture, "> {0:0." + new string('#', data.DecimalPlaces) + "}", point.VariableMinValue);
                    }

                    data.SeriesDetails.Add(new SeriesDetail { label = value, MinValue = point.VariableMinValue, MaxValue = point.VariableMaxValue });
                    // Drops the last character of Data and wraps the rest in brackets, so "1,2,3,"
                    // becomes "[1,2,3]". The empty check above guarantees Length is at least 1.
                    data.Data.Add(string.Format(CultureInfo.InvariantCulture, "[{0}]", point.Data.Substring(0, point.Data.Length - 1)));
                }
            }
        }

        return data;
    }

    /// <summary>
    /// Generates the chart title.
    /// </summary>
    /// <param name="settings">The chart settings.</param>
    /// <param name="data">The chart data.</param>
    /// <returns>Title for the chart.</returns>
    public async Task<ChartTitle> GenerateChartTitleAsync(ChartSettings settings, BaseChartData data)
    {
        // The title reads "sites - sample points - variables For selection", with "For"
        // translated. Non-polar settings leave the builder empty, giving an empty title.
        var details = new StringBuilder();
        var polarSettings = settings as PolarChartSettings;
        if (polarSettings != null)
        {
            var siteNames = await _chartTitleHelper.SiteNamesAsync(polarSettings.DatabaseId, new int[] { polarSettings.SiteId }).ConfigureAwait(false);
            details.Append(siteNames);
            details.Append(" - ");

            var samplePointNames = await _chartTitleHelper.SamplePointNamesAsync(polarSettings.DatabaseId, [polarSettings.SamplePointId]).ConfigureAwait(false);
            details.Append(samplePointNames);
            details.Append(" - ");

            var variableNames = await _chartTitleHelper.VariableNamesAsync(polarSettings.DatabaseId, [polarSettings.VariableId], true).ConfigureAwait(false);
            details.Append(variableNames);

            // The period text comes from the date range manager for the stored SelectionId and
            // database, not from the StartDate and EndDate on the settings.
            var selection = _selectionDateRangeManager.Generate(polarSettings.SelectionId, polarSettings.DatabaseId);
            details.AppendFormat(CultureInfo.CurrentCulture, " {0} {1}", _translationService.GetTranslation("For"), selection);
        }

        return new ChartTitle { Title = details.ToString() };
    }

    /// <summary>
    /// Loads the settings for the db id and data widget.
    /// </summary>
    /// <param name="dashboardWidget">The data id.</param>
    /// <returns>The chart settings.</returns>
    public async Task<ChartSettings> LoadSettingsAsync(DashboardWidget dashboardWidget)
    {
        // A missing DatabaseId or DataWidgetId becomes 0 through GetValueOrDefault. If no data
        // widget is found, the method returns null.
        var databaseId = dashboardWidget.DatabaseId.GetValueOrDefault();
        var widgetData = await _getDataWidgetFactory(databaseId).GetAsync(dashboardWidget.DataWidgetId.GetValueOrDefault()).ConfigureAwait(false);
        PolarChartSettings polarSettings = null;
        if (widgetData != null)
        {
            // Chart type, sub type and match flags come from the dashboard widget's JSON Settings,
            // while selection, dates and site come from the stored data widget.
            var chartSettings = JsonConvert.DeserializeObject<GraphWidgetSettings>(dashboardWidget.Settings);

            // Sites must hold a single integer in invariant format, because int.Parse throws
            // FormatException for a list such as "1,2" or an empty string. Unset match flags
            // default to false for data source and sample type, but to true for time.
            polarSettings = new PolarChartSettings
            {
                Id = dashboardWidget.Id,
                DatabaseId = databaseId,
                GraphSubType = chartSettings.SubType,
                GraphType = chartSettings.ChartType,
                SelectionId = widgetData.SelectionID,
                StartDate = widgetData.Start,
                EndDate = widgetData.End,
                SiteId = int.Parse(widgetData.Sites, CultureInfo.InvariantCulture),
                MatchByDataSource = chartSettings.MatchDataSource ?? false,
                MatchBySampleType = chartSettings.MatchSampleType ?? false,
                MatchByTime = chartSettings.MatchTime ?? true,
            };

            // The polar record is found by the data widget's Id. It supplies the range, the
            // segment count and the measured and wind-direction sample points and variables, which
            // are copied onto the settings built above.
            var polarData = await _dataWidgetPolarRepositoryFactory(databaseId).GetAsync(widgetData.Id).ConfigureAwait(false);

            polarSettings.MaxRange = polarData.MaxRange;
            polarSettings.MinRange = polarData.MinRange;
            polarSettings.NumberOfSegments = polarData.NumberOfSegments;
            polarSettings.SamplePointId = polarData.SamplePointId;
            polarSettings.VariableId = polarData.VariableId;
            polarSettings.WindDirectionSamplePointId = polarData.WindDirectionSamplePointId;
            polarSettings.WindDirectionVariableId = polarData.WindDirectionVariableId;
        }

        return polarSettings;
    }

    /// <summary>
    /// Drills down the specified chart.
    /// </summary>
    /// <param name="drillDownDetails">drill down on this point</param>
    /// <param name="originalSettings">Settings for the original chart</param>
    /// <returns>The chart settings from the drill down</returns>
    public Task<ChartSettings> DrillDownAsync(IDrillDownDetails drillDownDetails, ChartSettings originalSettings)
    {
        throw new NotImplementedException();
    }
}
