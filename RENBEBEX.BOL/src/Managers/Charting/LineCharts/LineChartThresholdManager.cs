/*
 * Adds threshold limit lines to a line chart whose data series already exist. For each selected
 * sample point and variable pair, it fetches limits for the chart's date span from a repository
 * chosen by database id. It can narrow those limits to custom threshold rule ids, then groups them
 * into series by limit type, grid name and level type. Series with the same name and identical
 * points are merged, so one line can carry several variable and sample point names. Titles are set
 * only after all merging, and then the threshold series are appended to the chart data.
 */
using System.Globalization;
using System.Text;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Charting.LineCharts;

public class LineChartThresholdManager : ILineChartThresholdManager
{
    private readonly Func<int, IThresholdLimitRepository> _thresholdLimitRepositoryFactory;
    private readonly ITranslationService _translationService;
    private readonly IChartColourManager _chartColourManager;

    public LineChartThresholdManager(Func<int, IThresholdLimitRepository> thresholdLimitRepositoryFactory, ITranslationService translationService, IChartColourManager chartColourManager)
    {
        _thresholdLimitRepositoryFactory = thresholdLimitRepositoryFactory;
        _translationService = translationService;
        _chartColourManager = chartColourManager;
    }

    /// <summary>
    /// Nothing is added when thresholds are not requested or the chart has no series. The empty
    /// check also keeps the Min and Max over series in AddThresholdDataAsync from running on an
    /// empty sequence.
    /// </summary>
    public async Task GenerateChartDataAsync(Domain.Charting.LineChartSettings settings, LineChartData chartData)
    {
        if (settings.IncludeThresholdData && chartData.Series.Any())
        {
            await AddThresholdDataAsync(settings, chartData).ConfigureAwait(false);
        }
    }

    private async Task AddThresholdDataAsync(Domain.Charting.LineChartSettings settings, LineChartData chartData)
    {
        // The query window runs from the earliest to the latest point date across all existing
        // data series.
        var firstDate = chartData.Series.Min(x => x.Points.Min(y => y.Date));
        var lastDate = chartData.Series.Max(x => x.Points.Max(y => y.Date));

        // One repository is created per call and reused for every sample point and variable pair.
        var repository = _thresholdLimitRepositoryFactory.Invoke(settings.DatabaseId);

        var thresholdSeries = new List<LineChartSeries>();

        // There is one awaited query per pair, run one after another. For example, 3 sample points
        // and 2 variables give 6 repository calls.
        foreach (var samplePointId in settings.SamplePoints)
        {
            foreach (var variableId in settings.Variables)
            {
                var result = await repository.GetAssociatedLimitsAsync(settings.SelectionId, firstDate, lastDate, samplePointId, variableId).ConfigureAwait(false);
                // An empty custom threshold list means no filtering. Otherwise a limit with no
                // rule id is tested as rule id 0.
                if (settings.CustomThresholds.Any())
                {
                    result = result.Where(x => settings.CustomThresholds.Contains(x.ThresholdRuleId.GetValueOrDefault()));
                }

                // The query is materialised once, so the Any check and the series build do not
                // enumerate it twice.
                var thresholdLimitsList = result.ToList();

                if (thresholdLimitsList.Any())
                {
                    var series = BuildThresholdSeries(settings, thresholdLimitsList, chartData, samplePointId, variableId);

                    // Series are merged into the shared list rather than appended, so identical
                    // lines coming from different pairs collapse into one.
                    AddToThresholdList(series, thresholdSeries);
                }
            }
        }

        // Titles are applied only here, after all merging. AddToThresholdList matches on the raw
        // grouping name, so renaming earlier would stop later series from matching.
        foreach (var series in thresholdSeries)
        {
            UpdateSeriesTitle(series, settings);
            chartData.Series.Add(series);
        }
    }

    /// <summary>
    /// The name is built from the sorted variable names, then the sorted sample point names if
    /// there are any, then the grouping name, then an axis tag. For example, variables {"pH","Cl"},
    /// sample point "SP1" and name "G L Upper" on axis 2 give "Cl,pH SP1 G L Upper (Secondary
    /// text)". The Main tag appears only when the chart has a secondary axis and the series number
    /// is 1 or less.
    /// </summary>
    private void UpdateSeriesTitle(LineChartSeries chartSeries, Domain.Charting.LineChartSettings settings)
    {
        var buffer = new StringBuilder();
        // The grouping name is read here, before Name is overwritten at the end of the method.
        var suffix = chartSeries.Name;

        buffer.Append(string.Join(",", chartSeries.VariableNames.OrderBy(x => x)));

        if (chartSeries.SamplePointNames.Any())
        {
            buffer.Append(" ");
            buffer.Append(string.Join(",", chartSeries.SamplePointNames.OrderBy(x => x)));
        }

        buffer.Append(" ");
        buffer.Append(suffix);

        if (chartSeries.AxisNumber > 1)
        {
            buffer.Append(CultureInfo.InvariantCulture, $" ({_translationService.GetTranslation("Secondary")})");
        }
        else if(settings.HasSecondaryAxis)
        {
            buffer.Append(CultureInfo.InvariantCulture, $" ({_translationService.GetTranslation("Main")})");
        }

        chartSeries.Name = buffer.ToString();
    }

    /// <summary>
    /// A new series matches an existing one when the names are equal and the points are equal date
    /// by date and value by value, by index. The same points in a different order therefore do not
    /// match. The first match absorbs the new series' names; otherwise the new series is added.
    /// </summary>
    private static void AddToThresholdList(List<LineChartSeries> series, List<LineChartSeries> thresholdSeries)
    {
        foreach (var newSeries in series)
        {
            var possibleMatches = thresholdSeries.Where(x => x.Name == newSeries.Name).ToList();

            LineChartSeries foundMatch = null;

            // The loop stops at the first matching candidate.
            for (var count = 0; foundMatch == null && count < possibleMatches.Count; count++)
            {
                // Equal point counts are checked before the indexed comparison, which also keeps
                // newSeries.Points[i] in range.
                if (possibleMatches[count].Points.Count == newSeries.Points.Count)
                {
                    var match = true;
                    for (var i = 0; match && i < possibleMatches[count].Points.Count; i++)
                    {
                        if (possibleMatches[count].Points[i].Date != newSeries.Points[i].Date
                            || possibleMatches[count].Points[i].Value != newSeries.Points[i].Value)
                        {
                            match = false;
                        }
                    }
                    if (match)
                    {
                        foundMatch = possibleMatches[count];
                    }
                }
            }


            if (foundMatch == null)
            {
                thresholdSeries.Add(newSeries);
            }
            else
            {
                // The matched series keeps its own points, colour, ids and axis. Only variable and
                // sample point names are merged, and duplicates are skipped.
                foreach (var v in newSeries.VariableNames)
                {
                    if (!foundMatch.VariableNames.Contains(v))
                    {
                        foundMatch.VariableNames.Add(v);
                    }
                }
                foreach (var sp in newSeries.SamplePointNames)
                {
                    if (!foundMatch.SamplePointNames.Contains(sp))
                    {
                        foundMatch.SamplePointNames.Add(sp);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns one series per distinct key of limit type, grid name and level type, in the order
    /// the keys first appear. Each series keeps its points in repository order. The minimum and
    /// maximum are tracked across all groups together to decide whether the axis stays flat.
    /// </summary>
    private List<LineChartSeries> BuildThresholdSeries(Domain.Charting.LineChartSettings settings, List<RENBEBEX.BOL.Domain.Thresholds.ThresholdLimitPoint> thresholdLimitsList, LineChartData chartData, int samplePointId, int variableId)
    {
        var listOfSeries = new List<LineChartSeries>();

        // These sentinel values let the first non-null limit set both bounds. If every limit is
        // null, they stay unequal, so a flat axis is marked not flat.
        var minValue = double.MaxValue;
        var maxValue = double.MinValue;

        // GroupBy relies on ThresholdGrouping's Equals and GetHashCode overrides. Without them,
        // each new key object would count as distinct and every limit would form its own series.
        foreach (var thresholdGrouping in thresholdLimitsList.GroupBy(x => new ThresholdGrouping
        {
            LimitType = x.LimitType,
            ThresholdGridName = x.ThresholdGridName,
            LevelTypeName = x.LevelTypeName
        }))
        {
            var chartSeries = new LineChartSeries();
            chartSeries.IsThreshold = true;

            chartSeries.Name = GenerateSeriesName(thresholdGrouping.Key);
            chartSeries.SamplePointIds.Add(samplePointId);
            chartSeries.AxisNumber = settings.AxisNumber;
            // Names are copied from the first existing data series that contains this sample point
            // id. The variable names below are found the same way by variable id.
            chartSeries.SamplePointNames.AddRange(chartData.Series.FirstOrDefault(x => x.SamplePointIds.Contains(samplePointId))?.SamplePointNames);
            chartSeries.VariableIds.Add(variableId);
            chartSeries.VariableNames.AddRange(chartData.Series.FirstOrDefault(x => x.VariableIds.Contains(variableId))?.VariableNames);

            chartSeries.Colour = _chartColourManager.GetColourForThresholdLineSeries(chartData, settings);

            foreach (var item in thresholdGrouping)
            {
                // A missing limit date becomes the type's default date.
                var date = item.LimitDate.GetValueOrDefault();

                var coordinate = new ChartCoordinate
                {
                    Date = date,
                    Value = item.Limit,
                    CulturedText = item.CulturedLimit,
                };

                // A null limit still becomes a point, but it does not affect the min and max.
                if (coordinate.Value != null)
                {
                    if (coordinate.Value > maxValue)
                    {
                        maxValue = coordinate.Value.GetValueOrDefault();
                    }
                    if (coordinate.Value < minValue)
                    {
                        minValue = coordinate.Value.GetValueOrDefault();
                    }
                }

                chartSeries.Points.Add(coordinate);

                // Only an explicit false adds an empty point one second later. That point breaks
                // the line instead of joining it to the next limit.
                if (item.DrawLineAfter == false)
                {
                    date = date.AddSeconds(1);
                    coordinate = new ChartCoordinate
                    {
                        Date = date,
                        IsEmpty = true,
                    };

                    chartSeries.Points.Add(coordinate);

                }
            }
            listOfSeries.Add(chartSeries);
        }

        // Axis number 1 selects the primary Y axis, and any other number selects the secondary
        // one.
        var axis = settings.AxisNumber == 1 ? chartData.YAxis : chartData.SecondaryYAxis;

        // A flat axis stays flat only when all non-null limits are equal and equal half of
        // FlatValue. For example, with FlatValue 10, limits all equal to 5 keep it flat, while
        // limits of 5 and 6, or a single limit of 4, clear it.
        if (axis.IsFlat)
        {
            if (minValue == maxValue)
            {
                if ((axis.FlatValue / 2) != minValue)
                {
                    axis.IsFlat = false;
                }
            }
            else
            {
                axis.IsFlat = false;
            }
        }

        return listOfSeries;
    }

    private class ThresholdGrouping
    {
        public int? LimitType { get; set; }
        public string ThresholdGridName { get; set; }
        public string LevelTypeName { get; set; }

        public override bool Equals(object? obj)
        {
            if (obj is ThresholdGrouping item)
            {
                return LimitType == item.LimitType && LevelTypeName == item.LevelTypeName && ThresholdGridName == item.ThresholdGridName;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // The key is hashed from the concatenated text. Different keys can produce the same
            // text, such as LimitType 1 with level "2A" and LimitType 12 with level "A", but
            // Equals still tells them apart.
            return $"{LimitType}{LevelTypeName}{ThresholdGridName}".GetHashCode();
        }
    }


    /// <summary>
    /// Double quotes become single quotes, null names become empty, and only the level type is
    /// trimmed. LimitType 0 maps to the upper limit text, and any other value, including null, maps
    /// to the lower limit text. For example, grid "G", level " L1 " and type 0 give "G L1 Upper".
    /// </summary>
    private string GenerateSeriesName(ThresholdGrouping seriesGrouing)
    {
        var thresholdGridName = seriesGrouing.ThresholdGridName?.Replace("\"", "'") ?? string.Empty;
        var levelTypeName = seriesGrouing.LevelTypeName?.Replace("\"", "'").Trim() ?? string.Empty;
        var limitType = seriesGrouing.LimitType == 0 ? _translationService.GetTranslation("ComplexCompliance_UpperLimit") : _translationService.GetTranslation("ComplexCompliance_LowerLimit");

        return $"{thresholdGridName} {levelTypeName} {limitType}";
    }
}
