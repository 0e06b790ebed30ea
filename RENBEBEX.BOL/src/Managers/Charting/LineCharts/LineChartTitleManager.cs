/*
 * Builds the title and postfix text for a line chart. It loads the selection's ordered sample
 * points and variables for the settings' database, then picks a layout by graph sub type.
 * All-variables and single graphs list sample points before variables, multiple-sample-point
 * graphs list variables first, and advanced graphs join the names of the non-threshold series. The
 * title ends with split-by text, and the postfix holds the summary description when the chart is
 * summarised.
 */
using System.Globalization;
using System.Text;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Charting.LineCharts;

public class LineChartTitleManager : ILineChartTitleManager
{
    /// <summary>
    /// These codes are compared with settings.SplitBy. Any other value adds no split text.
    /// </summary>
    private const int _splitByDataSource = 1;
    private const int _splitBySampleType = 2;

    private readonly IChartTitleHelper _chartTitleHelper;
    private readonly ITranslationService _translationService;
    private readonly Func<int, ISamplePointRepository> _samplePointRepositoryFunc;
    private readonly Func<int, IVariableRepository> _variableRepositoryFunc;

    public LineChartTitleManager(IChartTitleHelper chartTitleHelper,
        ITranslationService translationService,
        Func<int, ISamplePointRepository> samplePointRepositoryFunc,
        Func<int, IVariableRepository> variableRepositoryFunc
        )
    {
        _chartTitleHelper = chartTitleHelper;
        _translationService = translationService;
        _samplePointRepositoryFunc = samplePointRepositoryFunc;
        _variableRepositoryFunc = variableRepositoryFunc;
    }

    public async Task<ChartTitle> GenerateTitleAsync(Domain.Charting.LineChartSettings settings, LineChartData chartData)
    {
        // Both ordered lists are loaded for every sub type, including Advanced, which reads only
        // the chart data.
        var samplePointRepository = _samplePointRepositoryFunc.Invoke(settings.DatabaseId);
        var samplePoints = await samplePointRepository.GetForSelectionAsync(settings.SelectionId).ConfigureAwait(false);

        var variableRepository = _variableRepositoryFunc.Invoke(settings.DatabaseId);
        var variables = await variableRepository.GetForSelectionAsync(settings.SelectionId).ConfigureAwait(false);

        // Any sub type not listed here throws NotImplementedException.
        return settings.GraphSubType switch
        {
            GraphSubType.AllVariables => await SamplePointFirstTitleAsync(settings, samplePoints, variables).ConfigureAwait(false),
            GraphSubType.MultipleSamplePoints => await VariableFirstTitleAsync(settings, samplePoints, variables).ConfigureAwait(false),
            GraphSubType.SingleGraph => await SamplePointFirstTitleAsync(settings, samplePoints, variables).ConfigureAwait(false),
            GraphSubType.Advanced => await FromSeriesTitlesAsync(chartData, settings).ConfigureAwait(false),
            _ => throw new NotImplementedException("Line Chart Sub Type not supported"),
        };
    }
    
    /// <summary>
    /// Produces "&lt;sample points&gt; - &lt;variables&gt;", followed by a space and the split-by
    /// text when one applies.
    /// </summary>
    private async Task<ChartTitle> SamplePointFirstTitleAsync(
        Domain.Charting.LineChartSettings settings,
        IEnumerable<OrderedItem> samplePoints,
        IEnumerable<OrderedItem> variables)
    {
        var details = new StringBuilder();

        await AddSamplePointsAsync(settings, details, samplePoints).ConfigureAwait(false);

        details.Append(" - ");

        await AddVariablesAsync(settings, details, variables).ConfigureAwait(false);

        var postFix = new StringBuilder();
        AddSummarisedTag(postFix, settings);

        // The split text goes into the title after the variables; the summary text goes into the
        // separate postfix.
        if (settings.SplitBy == _splitByDataSource)
        {
            details.Append(" ");
            details.Append(_translationService.GetTranslation("SplitByDataSource"));
        }
        else if (settings.SplitBy == _splitBySampleType)
        {
            details.Append(" ");
            details.Append(_translationService.GetTranslation("SplitBySampleType"));
        }
        
        var title = new ChartTitle
        {
            Title = details.ToString(),
            PostFix = postFix.ToString()
        };

        return title;
    }

    /// <summary>
    /// Uses the same parts as SamplePointFirstTitleAsync in reverse order. The postfix is built
    /// after the split text, but the result is the same because the two builders are separate.
    /// </summary>
    private async Task<ChartTitle> VariableFirstTitleAsync(
        Domain.Charting.LineChartSettings settings,
        IEnumerable<OrderedItem> samplePoints,
        IEnumerable<OrderedItem> variables)
    {
        var details = new StringBuilder();

        await AddVariablesAsync(settings, details, variables).ConfigureAwait(false);

        details.Append(" - ");

        await AddSamplePointsAsync(settings, details, samplePoints).ConfigureAwait(false);

        if (settings.SplitBy == _splitByDataSource)
        {
            details.Append(" ");
            details.Append(_translationService.GetTranslation("SplitByDataSource"));
        }
        else if (settings.SplitBy == _splitBySampleType)
        {
            details.Append(" ");
            details.Append(_translationService.GetTranslation("SplitBySampleType"));
        }

        var postFix = new StringBuilder();
        AddSummarisedTag(postFix, settings);

        var title = new ChartTitle
        {
            Title = details.ToString(),
            PostFix = postFix.ToString()
        };

        return title;
    }

    /// <summary>
    /// When summarised, appends " (&lt;Summarised&gt; - &lt;period&gt; &lt;function&gt;)" with a
    /// leading space. Otherwise nothing is appended and the postfix stays empty.
    /// </summary>
    private void AddSummarisedTag(StringBuilder builder, Domain.Charting.LineChartSettings settings)
    {
        if (settings.IsSummarised)
        {
            builder.AppendFormat(CultureInfo.InvariantCulture, " ({0} - {1} {2})", _translationService.GetTranslation("Summarised"), _chartTitleHelper.GetSummaryPeriod(settings.SummaryPeriod), _chartTitleHelper.GetSummaryTypeText(settings.SummaryFunction));
        }
    }

    /// <summary>
    /// Threshold series are excluded, so the title lists only data series, in chart order and
    /// separated by commas. No work is awaited, so the result is returned as a completed task.
    /// </summary>
    private Task<ChartTitle> FromSeriesTitlesAsync(
        LineChartData graphData,
        Domain.Charting.LineChartSettings settings)
    {
        var details = string.Join(", ", graphData.Series.Where(s => s.IsThreshold == false).Select(s => s.Name));
        
        var postFix = new StringBuilder();
        AddSummarisedTag(postFix, settings);
        
        var title = new ChartTitle
        {
            Title = details,
            PostFix = postFix.ToString()
        };

        return Task.FromResult(title);
    }

    /// <summary>
    /// Append the summarised text to the name if the chart is summarised
    /// </summary>
    /// <param name="graphSettings"></param>
    /// <param name="name"></param>
    public string UpdateSeriesName(Domain.Charting.LineChartSettings graphSettings, string name)
    {
        // Unlike AddSummarisedTag, only the translated word is appended, with no period or
        // function.
        if (graphSettings.IsSummarised)
        {
            name += " (" + _translationService.GetTranslation("Summarised") + ")";
        }

        return name;
    }

    private async Task AddSamplePointsAsync(Domain.Charting.LineChartSettings settings, StringBuilder builder, IEnumerable<OrderedItem> orderedSamplePoints)
    {
        // The settings list is copied, so adding the secondary ids does not change
        // settings.SamplePoints.
        var samplePoints = new List<int>(settings.SamplePoints);
        if (settings.SecondarySamplePoints != null)
        {
            samplePoints.AddRange(settings.SecondarySamplePoints);
        }

        // Ids not in the selection's ordered items are dropped. An id in both the primary and
        // secondary lists is still emitted once per ordered item. For example, (Id 7, Ordering 1),
        // (Id 3, Ordering 1) and (Id 5, Ordering 0) give 5, 3, 7.
        var selectedSamplePoints = orderedSamplePoints
            .Where(x => samplePoints.Contains(x.Id))
            .OrderBy(x => x.Ordering)
                .ThenBy(x => x.Id)
                .Select(x => x.Id);

        builder.Append(await _chartTitleHelper.SamplePointNamesAsync(settings.DatabaseId, selectedSamplePoints).ConfigureAwait(false));
    }

    private async Task AddVariablesAsync(Domain.Charting.LineChartSettings settings, StringBuilder builder, IEnumerable<OrderedItem> orderedVariables)
    {
        // Works like AddSamplePointsAsync, but over the variables, including secondary variables
        // when they are present.
        var variables = new List<int>(settings.Variables);
        if (settings.SecondaryVariables != null)
        {
            variables.AddRange(settings.SecondaryVariables);
        }

        var selectedVariables = orderedVariables
            .Where(x => variables.Contains(x.Id))
            .OrderBy(x => x.Ordering)
                .ThenBy(x => x.Id)
                .Select(x => x.Id);

        builder.Append(await _chartTitleHelper.VariableNamesAsync(settings.DatabaseId, selectedVariables, true).ConfigureAwait(false));
    }
}
