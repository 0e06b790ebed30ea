/*
 * Produces pie chart titles from summary chart settings and passes its other dependencies to the
 * summary base class. The graph subtype selects which helper lookup supplies the names. Each title
 * is the summary type text, then " - ", then the names for the chosen sample points, variables,
 * sources or sites.
 */
using System.Text;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.PieCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;

namespace RENBEBEX.BOL.Managers.Charting.PieCharts;

public class PieChartManager : BaseSummaryChartManager, IPieChartManager
{
    private readonly IChartTitleHelper _chartTitleHelper;

    public PieChartManager(ISummaryDataManager summaryDataManager, IChartTitleHelper chartTitleHelper, Func<int, IDataWidgetRepository> getDataWidgetFactory, IChartColourManager chartColourManager) :
        base(summaryDataManager, getDataWidgetFactory, chartColourManager)
    {
        _chartTitleHelper = chartTitleHelper;
    }

    /// <summary>
    /// Null settings and any subtype other than SamplePoint, Variable, Source or Site yield a
    /// completed task holding null. Each title method awaits a name lookup against the settings'
    /// DatabaseId.
    /// </summary>
    public override Task<ChartTitle> GenerateChartTitleAsync(ChartSettings? settings, BaseChartData? data)
    {
        var summarySettings = settings as SummaryChartSettings;
        if (settings != null)
            return settings.GraphSubType switch
            {
                GraphSubType.SamplePoint => GeneratePieSamplePointTitleAsync(summarySettings!),
                GraphSubType.Variable => GeneratePieVariableTitleAsync(summarySettings!),
                GraphSubType.Source => GeneratePieSourceTitleAsync(summarySettings!),
                GraphSubType.Site => GeneratePieSiteTitleAsync(summarySettings!),
                _ => Task.FromResult<ChartTitle?>(null)
            };

        return Task.FromResult<ChartTitle?>(null);
    }

    /// <summary>
    /// With a summary text of Mean, the title is "Mean - " followed by whatever
    /// SamplePointNamesAsync returns for the settings' sample point ids.
    /// </summary>
    private async Task<ChartTitle> GeneratePieSamplePointTitleAsync(SummaryChartSettings settings)
    {
        var details = new StringBuilder();
        details.Append(_chartTitleHelper.GetSummaryTypeText(settings.SummaryFunction));
        details.Append(" - ");
        details.Append(await _chartTitleHelper.SamplePointNamesAsync(settings.DatabaseId, settings.SamplePoints).ConfigureAwait(false));

        return new ChartTitle { Title = details.ToString() };
    }

    private async Task<ChartTitle> GeneratePieVariableTitleAsync(SummaryChartSettings settings)
    {
        var details = new StringBuilder();
        details.Append(_chartTitleHelper.GetSummaryTypeText(settings.SummaryFunction));
        details.Append(" - ");
        // Unlike the other lookups, VariableNamesAsync also receives a true argument.
        details.Append(await _chartTitleHelper.VariableNamesAsync(settings.DatabaseId, settings.Variables, true).ConfigureAwait(false));

        return new ChartTitle { Title = details.ToString() };
    }

    private async Task<ChartTitle> GeneratePieSourceTitleAsync(SummaryChartSettings settings)
    {
        var details = new StringBuilder();
        details.Append(_chartTitleHelper.GetSummaryTypeText(settings.SummaryFunction));
        details.Append(" - ");
        details.Append(await _chartTitleHelper.DataSourceNamesAsync(settings.DatabaseId, settings.Sources).ConfigureAwait(false));

        return new ChartTitle { Title = details.ToString() };
    }

    private async Task<ChartTitle> GeneratePieSiteTitleAsync(SummaryChartSettings settings)
    {
        var details = new StringBuilder();
        details.Append(_chartTitleHelper.GetSummaryTypeText(settings.SummaryFunction));
        details.Append(" - ");
        details.Append(await _chartTitleHelper.SiteNamesAsync(settings.DatabaseId, settings.Sites).ConfigureAwait(false));

        return new ChartTitle { Title = details.ToString() };
    }
}
