/*
 * Builds the series data, labels, plot title and Y-axis range that a chart needs, either for a
 * dashboard widget or for a map hover graph. GetData and GetMapGraphData create a GraphData, fill
 * it through AddPointData or AddSummaryData, and then call AddAxisValues. Point data can add
 * threshold-limit series: AddThresholds queries limits for every sample point and variable pair,
 * BuildThresholdSeries appends them, ConsolidateThresholdSeries merges identical lines, and
 * UpdateThresholdSeriesTitles relabels the series. Throughout, GraphData.Data and
 * GraphData.SeriesNames are parallel lists, so every step adds or removes an entry in both at the
 * same index.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.BOL.ClientData.Dashboard;
using RENBEBEX.BOL.ClientData.Dashboard.GraphWidget;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RENBEBEX.BOL.Managers
{
    /// <summary>
    /// Manager for building data required by a Graph
    /// </summary>
    public class GraphManager : IGraphManager
    {
        /// <summary>
        /// Every repository is created in the constructor for the same databaseId, so a single
        /// instance reads from only one database.
        /// </summary>
        private IGetEntity<int, tblDataWidget> _getDataWidget;
        private GraphDataRepository _graphDataRepository;
        private IOptionsRepository _optionsRepository;
        private ThresholdLimitRepository _thresholdLimitRepository;

        private NumberService _numberService;

        public GraphManager(int databaseId)
        {
            _getDataWidget = new DataWidgetRepository(databaseId);
            _graphDataRepository = new GraphDataRepository(databaseId);
            _optionsRepository = new OptionsRepository(databaseId);
            _thresholdLimitRepository = new ThresholdLimitRepository(databaseId);

            _numberService = new NumberService();
        }

        #region Dashboard Widget

        /// <summary>
        /// Only used for Graphs that are added into a Dashboard
        /// </summary>
        /// <param name="widget"></param>
        /// <returns></returns>
        public GraphData GetData(DashboardWidget widget, GraphWidgetSettings settings)
        {
            //pull the datawidget record
            var dataWidget = _getDataWidget.Get(widget.DataWidgetId.GetValueOrDefault());

            // Stays null when no data widget record is found, and callers receive that null.
            GraphData data = null;

            if (dataWidget != null)
            {
                //Build the settings for the graph we're going to run
                GraphSettings graphSettings = new GraphSettings
                {
                    Category = settings.Category,
                    EndDate = dataWidget.dtEnd,
                    SamplePoints = dataWidget.sSamplePoints,
                    SampleTypes = dataWidget.sSampleTypes,
                    SelectionID = dataWidget.lSelectionID,
                    Series = settings.Series,
                    Sources = dataWidget.sSources,
                    StartDate = dataWidget.dtStart,
                    SummaryFunction = settings.Summary,
                    Variables = dataWidget.sVariables,
                    IncludeThresholdData = settings.Threshold,
                    GraphSubType = settings.SubType
                };

                data = new GraphData();
                data.GraphType = settings.ChartType;
                data.YAxis = new Axis();

                // Only the line chart type is built from individual points; every other chart type
                // shows the summary data.
                if (data.GraphType == "jqplot_line")
                {
                    AddPointData(graphSettings, data);
                }
                else
                {
                    AddSummaryData(graphSettings, data);
                }

                AddAxisValues(data, settings);
            }

            return data;
        }
        #endregion

        #region Map Graph
        /// <summary>
        /// Only used for the MapStatus Hover over, which is intended to render a Graph
        /// Used for the Flash to SVG (rather rhan Highcharts)
        /// </summary>
        /// <param name="graphSettings"></param>
        /// <returns></returns>
        public GraphData GetMapGraphData(GraphSettings graphSettings)
        {
            // The map hover always draws a line chart from point data, with no widget settings, so
            // the axis range is always computed from the data.
            GraphData data = new GraphData();
            data.GraphType = "jqplot_line";
            data.YAxis = new Axis();

            AddPointData(graphSettings, data);
            AddAxisValues(data, null);

            return data;
        }
        #endregion

        /// <summary>
        /// Uses explicit Y-axis bounds only when the settings give both a minimum and a maximum.
        /// Otherwise it pads the data range by 5% away from zero and rounds both ends with
        /// NumberService. It then forces the axis to include zero. For example, a data range from
        /// 3.2 to 47 becomes 3.04 and 49.35 before rounding, and the minimum then drops to 0.
        /// </summary>
        private void AddAxisValues(GraphData data, GraphWidgetSettings settings)
        {
            if (settings != null && settings.YAxisMin != null && settings.YAxisMax != null)
            {
                data.YAxis.Min = settings.YAxisMin.Value;
                data.YAxis.Max = settings.YAxisMax.Value;
            }
            else
            {
                //Get the next whole number above the max on the axis
                if (data.YAxis.Min < 0)
                {
                    // A negative minimum is multiplied by 1.05 so it moves further from zero; for
                    // example, -20 becomes -21.
                    data.YAxis.Min = data.YAxis.Min * 1.05;
                }
                else
                {
                    data.YAxis.Min = data.YAxis.Min * .95;
                }

                if (data.YAxis.Max < 0)
                {
                    // A negative maximum is multiplied by 0.95 so it moves toward zero; for
                    // example, -5 becomes -4.75.
                    data.YAxis.Max = data.YAxis.Max * .95;
                }
                else
                {
                    data.YAxis.Max = data.YAxis.Max * 1.05;
                }

                if (data.YAxis.Min == 0 && data.YAxis.Max == 0)
                {
                    // When there is no data, or all values are zero, the axis is given a range of
                    // 0 to 10 instead of a zero-height range.
                    data.YAxis.Max = 10;
                }

                data.YAxis.Max = _numberService.FindNextWholeNumber(data.YAxis.Max, NumberFactor.AnyOneSignificantFigure, NumberRoundingLocation.LocationAbove);
                data.YAxis.Min = _numberService.FindNextWholeNumber(data.YAxis.Min, NumberFactor.AnyOneSignificantFigure, NumberRoundingLocation.LocationAbove);

                // Clamping after rounding keeps zero on the axis, whether the data is all positive
                // or all negative.
                if (data.YAxis.Min > 0)
                {
                    data.YAxis.Min = 0;
                }

                if (data.YAxis.Max < 0)
                {
                    data.YAxis.Max = 0;
                }
            }
        }

        #region Data
        /// <summary>
        /// Adds the Min/Max/Average Summary Data to the Graph Data Object
        /// </summary>
        /// <param name="summaryData"></param>
        /// <param name="data"></param>
        private void AddSummaryData(GraphSettings graphSettings, GraphData data)
        {
            var summaryData = _graphDataRepository.GetSummaryData(graphSettings);
            foreach (var row in summaryData)
            {
                if (!string.IsNullOrEmpty(row.JSONData))
                {
                    data.SeriesNames.Add(new SeriesDetails
                    {
                        label = row.SeriesName
                    });
                    // Drops the last character of the JSON fragment every time, unlike
                    // AddPointData, which trims only a trailing comma. The remaining list of
                    // values is then wrapped in brackets. Rows with empty JSON add neither a name
                    // nor data, so the two lists stay aligned.
                    data.Data.Add(string.Format("[{0}]", row.JSONData.Substring(0, row.JSONData.Length - 1)));
                }
            }
        }

        /// <summary>
        /// Adds the Points to the Graph Data Object
        /// </summary>
        /// <param name="pointData"></param>
        /// <param name="data"></param>
        private void AddPointData(GraphSettings graphSettings, GraphData data)
        {
            // The options are read once per graph, not once per point row.
            bool blnUseVariableLongName = _optionsRepository.UseVariableLongNamesInGraphs();
            bool blnUseSamplePointLongName = _optionsRepository.UseSamplePointLongNameInGraphs();

            var pointData = _graphDataRepository.GetPointData(graphSettings);
            foreach (var point in pointData)
            {
                // Decimal places are gathered from every row, including rows whose JSON is empty,
                // and the value never decreases across rows.
                data.DecimalPlaces = GetUpdatedDecimalPlaces(data.DecimalPlaces, point);

                if (!string.IsNullOrEmpty(point.JSONData))
                {
                    if (point.JSONData.EndsWith(","))
                    {
                        point.JSONData = point.JSONData.Substring(0, point.JSONData.Length - 1);
                    }

                    //Determine if there are multiple variables or sample points
                    var samplePointSplit = graphSettings.SamplePoints.Split(',');
                    var variableSplit = graphSettings.Variables.Split(',');

                    //Build up the series name
                    string seriesName = string.Empty;

                    // The same long-name or short-name choice is used for both the series label
                    // and the plot title prefix.
                    var variableNameToUse = blnUseVariableLongName ? point.VarLong : point.VarShort;
                    var samplePointNameToUse = blnUseSamplePointLongName ? point.SPLong : point.SPShort;

                    seriesName = GetSeriesName(graphSettings, variableNameToUse, samplePointNameToUse);

                    data.Data.Add(string.Format("[{0}]", point.JSONData));
                    data.SeriesNames.Add(new SeriesDetails
                    {
                        label = seriesName,
                        lineWidth = 3
                    });

                    //Add to the Plot Title
                    if (!string.IsNullOrEmpty(data.PlotTitle))
                    {
                        // After the first series, the title only adds a comma and the next series
                        // name. For a "singlegraph" with the series "pH" and "Temp", the title
                        // becomes "<sample point long name> - pH,Temp".
                        data.PlotTitle += ",";
                    }
                    else
                    {
                        switch (graphSettings.GraphSubType)
                        {
                            case "singlegraph":
                                data.PlotTitle = point.SPLong + " - ";
                                break;

                            case "singlegraphmultiplesamples":
                                data.PlotTitle = variableNameToUse + " - ";
                                break;

                            default:
                                break;
                        }
                    }
                    data.PlotTitle += seriesName;
                }
            }
            // Taken from the point rows before any thresholds are added. On an empty result the
            // LINQ nullable Min and Max return null, so the axis falls back to 0.
            data.YAxis.Min = pointData.Min(x => x.MinValue) ?? 0;
            data.YAxis.Max = pointData.Max(x => x.MaxValue) ?? 0;

            // Thresholds are added only when at least one point series exists. This also ensures
            // that the points list used for the threshold date window is not empty.
            if (data.Data.Count > 0)
            {
                if (graphSettings.IncludeThresholdData)
                {
                    AddThresholds(graphSettings, pointData, data);
                }
            }
        }

        /// <summary>
        /// Picks the part of the label that differs between series. In "singlegraph" mode the
        /// sample point is already in the title, so the label is the variable. In
        /// "singlegraphmultiplesamples" mode the variable is in the title, so the label is the
        /// sample point. Any other subtype uses "variable,samplepoint".
        /// </summary>
        private static string GetSeriesName(GraphSettings graphSettings, string variableNameToUse, string samplePointNameToUse)
        {
            string result;
            switch (graphSettings.GraphSubType)
            {
                case "singlegraph":
                    result = variableNameToUse;
                    break;

                case "singlegraphmultiplesamples":
                    result = samplePointNameToUse;
                    break;

                default:
                    result = variableNameToUse + "," + samplePointNameToUse;
                    break;
            }
            return result;
        }

        /// <summary>
        /// An explicit lDecimalPlaces on the row is used as given. Otherwise the count is derived
        /// from the row's value spread: the code multiplies a spread below 1 by 10 until it reaches
        /// 1, then adds one place. For example, a spread of 0.05 goes to 0.5 and then 5, which
        /// gives 2 + 1 = 3 places. In either case the result is the larger of that value and
        /// currentDecimalPlaces.
        /// </summary>
        public static int GetUpdatedDecimalPlaces(int currentDecimalPlaces, sproc_WEB_Graphing_FilteredDataPoints_Json_Result point)
        {
            var decimalPlaces = currentDecimalPlaces;
            if (point.lDecimalPlaces != null)
            {
                decimalPlaces = point.lDecimalPlaces.Value;
            }
            else
            {
                //Update the axis to be the larger of the 2
                double min = point.MinValue.GetValueOrDefault();
                double max = point.MaxValue.GetValueOrDefault();
                double axisDifference = max - min;
                // A zero spread, a spread of 1 or more, or a reversed min and max leaves the
                // decimal places unchanged. Checking for a non-zero spread also keeps the multiply
                // loop from running forever.
                if ((axisDifference != 0) && (axisDifference < 1) && (min < max))
                {
                    int count = 0;
                    while (axisDifference < 1)
                    {
                        count += 1;
                        axisDifference *= 10;
                    }
                    // Add one just to make sure we've got enough space. Format ensures that does not dispaly extra zeroes.
                    count += 1;

                    if (decimalPlaces < count)
                    {
                        decimalPlaces = count;
                    }
                }
            }

            if (decimalPlaces > currentDecimalPlaces)
            {
                currentDecimalPlaces = decimalPlaces;
            }

            return currentDecimalPlaces;
        }

        /// <summary>
        /// Adds in any Threshold Data
        /// </summary>
        /// <param name="graphSettings"></param>
        /// <param name="points"></param>
        /// <param name="data"></param>
        private void AddThresholds(GraphSettings graphSettings, List<sproc_WEB_Graphing_FilteredDataPoints_Json_Result> points, GraphData data)
        {
            var samplePoints = new List<string>();
            var variables = new List<string>();

            if (!string.IsNullOrEmpty(graphSettings.SamplePoints))
            {
                samplePoints.AddRange(graphSettings.SamplePoints.Split(','));
            }

            if (!string.IsNullOrEmpty(graphSettings.Variables))
            {
                variables.AddRange(graphSettings.Variables.Split(','));
            }

            // Thresholds are requested for every pairing of sample point and variable, so 2 sample
            // points and 3 variables give 6 lookups. Entries that do not parse as integers are
            // skipped.
            var spId = 0;
            var variableId = 0;

            // The limit query is limited to the span of the plotted points. If no row has a date,
            // the default DateTime is used.
            var firstDate = points.Min(x => x.MinDate).GetValueOrDefault();
            var lastDate = points.Max(x => x.MaxDate).GetValueOrDefault();

            foreach (var spIdStr in samplePoints)
            {
                foreach (var varIdStr in variables)
                {
                    if (int.TryParse(spIdStr, out spId) && int.TryParse(varIdStr, out variableId))
                    {
                        CalculateThresholdLimits(graphSettings.SelectionID, spId, variableId, firstDate, lastDate, data);
                    }
                }
            }

            // Merging must happen before relabelling, so that each merged series gets all of its
            // sample point names in its label.
            ConsolidateThresholdSeries(data);
            UpdateThresholdSeriesTitles(data.SeriesNames, points);
        }

        /// <summary>
        /// Rebuilds labels as "variable sample-points threshold-name level upper/lower". For
        /// example, a series for variable "pH" and sample points B and A becomes "pH A,B
        /// &lt;grid&gt; &lt;level&gt; UPPERLIMIT_NEEDSTRANSLATION". Double quotes are replaced with
        /// apostrophes so that the labels do not break the JSON they are placed in.
        /// </summary>
        private void UpdateThresholdSeriesTitles(List<SeriesDetails> seriesDetails, List<sproc_WEB_Graphing_FilteredDataPoints_Json_Result> points)
        {
            foreach (var seriesDetail in seriesDetails)
            {
                //Get the Variable Name
                var varName = points.Where(x => x.lVariableID == seriesDetail.variableId)?.FirstOrDefault()?.VarShort ?? string.Empty;
                //Adjust the Name to avoid breaking the json
                varName = varName.Replace("\"", "\'");

                // Only threshold series carry a thresholdName. Other series keep their existing
                // label and still get the variable and sample point prefixes.
                if (seriesDetail.thresholdName != null)
                {
                    seriesDetail.label = seriesDetail.thresholdName + " " + seriesDetail.thresholdLevel + " " + seriesDetail.upperLower;
                }

                //Build up the sample points logic
                var samplePointIds = seriesDetail.samplePointIds;
                if(samplePointIds != null)
                {
                    // Sample point names are deduplicated and sorted, so the label reads the same
                    // however the ids were merged.
                    var spNames = points.Where(x => samplePointIds.Contains(x.lSamplePointID)).OrderBy(x => x.SPShort).Select(x => x.SPShort).Distinct().OrderBy(x => x).ToList();
                    if (spNames.Count > 0)
                    {
                        string spName = string.Join(",", spNames.ToArray());
                        spName = spName.Replace("\"", "\'");
                        seriesDetail.label = spName + " " + seriesDetail.label;
                    }
                }

                seriesDetail.label = varName + " " + seriesDetail.label;
            }
        }

        /// <summary>
        /// Looks through the Series Details and Data arrays looking for Threshold Series that have the same values, sample points, variables, etc. 
        /// Searches and finds any identical series pairs, then adds in any sample points and removes the identical line
        /// Everything remains sequenced properly
        /// </summary>
        /// <param name="graphData"></param>
        private void ConsolidateThresholdSeries(GraphData graphData)
        {
            //We need to look through everything in GraphData and consolidate any duplicates because of sample points (as they increase the count)
            var updatedSeriesNames = new List<SeriesDetails>();
            var updatedData = new List<string>();

            var seriesCount = graphData.SeriesNames.Count() - 1;
            for (int i = 0; i <= seriesCount; i++)
            {
                //Look for series with the same values other than the index for the pair
                var existingSeries = updatedSeriesNames.Select((value, index) => new { value, index })
                    .Where(pair => pair.value.thresholdName == graphData.SeriesNames[i].thresholdName && pair.value.thresholdLevel == graphData.SeriesNames[i].thresholdLevel && pair.value.upperLower == graphData.SeriesNames[i].upperLower && pair.index != i)
                    .Select(pair => pair.index);

                //Nothing else in the list, so add it
                if (existingSeries.Count() == 0)
                {
                    updatedSeriesNames.Add(graphData.SeriesNames[i]);
                    updatedData.Add(graphData.Data[i]);
                }
                else
                {
                    bool added = false;
                    foreach (var seriesId in existingSeries)
                    {
                        // The data strings must match exactly, so the same threshold with
                        // different limit values stays as separate lines.
                        if(graphData.Data[i] == updatedData[seriesId])
                        {
                            updatedSeriesNames[seriesId].samplePointIds.AddRange(graphData.SeriesNames[i].samplePointIds);
                            added = true;
                        }
                    }

                    if(!added)
                    {
                        updatedSeriesNames.Add(graphData.SeriesNames[i]);
                        updatedData.Add(graphData.Data[i]);
                    }

                }

            }    

            // Both lists are replaced together, so that each series name and its data keep the
            // same index.
            graphData.SeriesNames = updatedSeriesNames;
            graphData.Data = updatedData;
        }

        private void CalculateThresholdLimits(int selectionId, int samplePointId, int variableId, DateTime firstDate, DateTime lastDate, 
            GraphData data)
        {
            // Each call appends zero or more series to data; see BuildThresholdSeries.
            var thresholdLimitsList = _thresholdLimitRepository.ThresholdLimitsForGraphing(selectionId, samplePointId, variableId, firstDate, lastDate);

            BuildThresholdSeries(thresholdLimitsList, samplePointId, variableId, data);
        }

        private void BuildThresholdSeries(List<ThresholdLimitsForGraphingResult> thresholdLimitsList, int samplePointId, int variableId, GraphData data)
        {
            StringBuilder jsonData = new StringBuilder();

            //Break into groups, each group will be a series
            var thresholdLimitsGroupedList = thresholdLimitsList.GroupBy(x => new { x.yType, x.sComplianceGridName, x.sThresholdLevelType });
            foreach (var series in thresholdLimitsGroupedList)
            {
                // The builder is reused, so it is cleared before each group starts.
                jsonData.Length = 0;
                jsonData.Append("[");
                //The results are already ordered by date by the stored procedure, no need to do more sorting
                foreach (var row in series)
                {
                    var date = row.dtDate.GetValueOrDefault();
                    // Each row becomes a [date, limit, null] point. When bDrawLineAfter is false,
                    // a null point one second later is added as well, which breaks the line after
                    // that limit because the series sets breakOnNull.
                    jsonData.AppendFormat(@"[""{0:yyyy-MM-dd HH:mm:ss}"",{1},null],", date, row.dLimit);
                    if (row.bDrawLineAfter == false)
                    {
                        date = date.AddSeconds(1);
                        jsonData.AppendFormat(@"[""{0:yyyy-MM-dd HH:mm:ss}"",null,null],", date, row.dLimit);
                    }
                }
                // Removes the comma after the last point. A group always has at least one row, so
                // in practice there is always a comma to remove.
                if(jsonData.Length > 1)
                {
                    jsonData.Remove(jsonData.Length - 1, 1);
                }
                jsonData.Append("]");

                data.Data.Add(jsonData.ToString());

                string complianceGridName = series.Key.sComplianceGridName?.Replace("\"", "'") ?? "";
                string thresholdLevelName = series.Key.sThresholdLevelType?.Replace("\"", "'").Trim() ?? "";
                // A yType of 0 marks an upper limit. Any other value is treated as a lower limit.
                string ucltype = series.Key.yType == 0
                    ? "UPPERLIMIT_NEEDSTRANSLATION"
                    : "LOWERLIMIT_NEEDSTRANSLATION";

                data.SeriesNames.Add(new SeriesDetails
                {
                    breakOnNull = true,
                    lineWidth = 2,
                    showMarker = false,
                    thresholdName = complianceGridName,
                    thresholdLevel = thresholdLevelName,
                    variableId = variableId,
                    samplePointIds = new List<int>() { samplePointId },
                    upperLower = ucltype
                });

                // The Y axis is widened so that every threshold line is visible. AddAxisValues
                // then pads and rounds this wider range.
                var min = series.Min(x => x.dLimit).GetValueOrDefault();
                var max = series.Max(x => x.dLimit).GetValueOrDefault();

                if (min < data.YAxis.Min)
                {
                    data.YAxis.Min = min;
                }

                if (max > data.YAxis.Max)
                {
                    data.YAxis.Max = max;
                }
            }
        }
        #endregion
    }
}
