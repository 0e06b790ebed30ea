/*
 * Picks a colour for each chart series or pie slice. It prefers a colour stored on the point or in
 * its JSON rows and falls back to a rotating list of default colours. Line series go through
 * GetFromLineDataOrDefault. Summary series go through GetFromBarDataOrDefault or, for pies,
 * SetColourForEachPoint. The paths that read stored colours end in a check that swaps in a default
 * when the candidate is empty or already used by a series on the chart. The default rotation lives
 * in ChartSettings.LastDefaultColourIndexUsed, so the same settings object must be passed for
 * every series of one chart for consecutive defaults to differ.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENBEBEX.BOL.Managers.Charting
{
    public class ChartColourManager : IChartColourManager
    {
        /// <summary>
        /// Rotation order for default colours. GetDefaultColour walks it by index and wraps from
        /// the last entry back to the first, so with its 50 entries a chart needing more defaults
        /// than that repeats colours.
        /// </summary>
        private readonly List<string> _defaultColours = new List<string>
        {
            "#256EFF", "#51CB20", "#FFA630", "#EF271B", "#3DDC97", "#813405", "#7692FF", "#E6B89C", "#E3B505", "#1D3461",
            "#95190C", "#745296", "#ADFCF9", "#F5F749", "#EB8258", "#A2A79E", "#1D1A31", "#DB2B39", "#1F487E", "#2D5252",
            "#4DA1A9", "#4DAA57", "#632A50", "#4DAA57", "#FF5714", "#058ED9", "#88292F", "#91F5AD", "#848586", "#BEEE62",
            "#2E5077", "#067BC2", "#DD4B1A", "#88292F", "#253D5B", "#61E786", "#F24236", "#F96900", "#76B041", "#235789",
            "#AB512D", "#3B1C32", "#87FF65", "#C84630", "#2E86AB", "#F37748", "#F5B700", "#247BA0", "#1C7C54", "#84BCDA"
        };

        /// <summary>
        /// Position of the colour within each JSON data row. In a row such as [x, y, "#AABBCC"] the
        /// colour is the third element. It is used both to read a series colour and to write pie
        /// slice colours.
        /// </summary>
        private const int _dataPointColourIndex = 2;

        public string GetColourForLineSeries(LineChartData chartData, LineChartSettings settings, PointData pointData,
            JArray data)
        {
            // With several sample points on one line chart, stored colours are ignored and each
            // series takes the next default, so consecutive series get consecutive entries of the
            // default list.
            if (settings.GraphSubType == GraphSubType.MultipleSamplePoints)
            {
                return GetDefaultColour(settings);
            }

            return GetFromLineDataOrDefault(chartData, pointData, data, settings);
        }

        public string GetNextColour(ChartSettings settings)
        {
            return GetDefaultColour(settings);
        }

        public string GetColourForThresholdLineSeries(LineChartData chartData, LineChartSettings settings)
        {
            return GetDefaultColour(settings);
        }

        public string GetColourForSummarySeries(SummaryChartData chartData, SummaryChartDataPoint dataPoint,
            SummaryChartSettings settings)
        {
            // Pie colours are per slice, so each row inside the point's JSONData is recoloured in
            // place and no series colour is returned.
            if (settings.GraphType == GraphType.Pie)
            {
                SetColourForEachPoint(dataPoint, settings, chartData);
                return string.Empty;
            }

            // A bar chart whose category is VARIABLE takes the next default regardless of any
            // stored colour, unless its sub-type is Variable. The category comparison is exact and
            // case-sensitive.
            if (settings.GraphType == GraphType.Bar && settings.GraphSubType != GraphSubType.Variable && settings.Category == "VARIABLE")
            {
                return GetDefaultColour(settings);
            }

            return GetFromBarDataOrDefault(chartData, dataPoint, settings);
        }

        /// <summary>
        /// Replaces the colour in every row of a pie point's JSON array and writes the array back
        /// to JSONData. The rows and their order are otherwise kept.
        /// </summary>
        private void SetColourForEachPoint(SummaryChartDataPoint dataPoint, SummaryChartSettings settings,
            SummaryChartData summaryChartData)
        {
            var dataPointArray = JsonConvert.DeserializeObject<JArray>(dataPoint.JSONData);

            // Only an array of arrays is treated as rows. An empty or flat array skips the loop
            // and is serialised back unchanged.
            if (dataPointArray.Type == JTokenType.Array && dataPointArray.Count > 0 &&
                dataPointArray[0].Type == JTokenType.Array)
            {
                foreach (var item in dataPointArray)
                {
                    SetColourOnDataPoint(item, summaryChartData, settings);
                }
            }

            // Writes the array back even when no row changed, so the text of JSONData may be
            // reformatted by the serialiser.
            dataPoint.JSONData = JsonConvert.SerializeObject(dataPointArray);
        }

        private void SetColourOnDataPoint(JToken item, SummaryChartData summaryChartData, ChartSettings settings)
        {
            // The stored slice colour is upper-cased before the duplicate check, which compares
            // strings case-sensitively. A null value stays null and so gets a default.
            var newColour = item[_dataPointColourIndex].Value<string>()?.ToUpperInvariant();
            item[_dataPointColourIndex] = CorrectNewColourForSummary(summaryChartData, newColour, settings);
        }

        /// <summary>
        /// Keeps a candidate colour only when it is non-empty and no entry of SeriesDetails already
        /// has it; otherwise the next default is taken. The default itself is not checked against
        /// SeriesDetails.
        /// </summary>
        private string CorrectNewColourForSummary(SummaryChartData chartData, string newColour,
            ChartSettings settings)
        {
            if (string.IsNullOrEmpty(newColour) ||
                chartData.SeriesDetails.Any(x => x.color == newColour))
            {
                newColour = GetDefaultColour(settings);
            }

            return newColour;
        }

        /// <summary>
        /// Same rule as for summaries, checked against the colours of the line series already in
        /// chartData.Series. For example, a candidate "#AABBCC" already used by one series is
        /// replaced by the next default.
        /// </summary>
        private string CorrectNewColourForLine(LineChartData chartData, string newColour, ChartSettings settings)
        {
            if (string.IsNullOrEmpty(newColour) ||
                chartData.Series.Any(x => x.Colour == newColour))
            {
                newColour = GetDefaultColour(settings);
            }

            return newColour;
        }

        /// <summary>
        /// The point's own Colour, upper-cased, wins; otherwise the colour in the first JSON row is
        /// used; otherwise the result is empty. The choice then goes through
        /// CorrectNewColourForBar.
        /// </summary>
        private string GetFromBarDataOrDefault(SummaryChartData chartData, SummaryChartDataPoint pointData, ChartSettings settings)
        {
            string newColour;

            string dataPointColour = pointData.Colour?.ToUpper(CultureInfo.InvariantCulture);
            // JSONData must hold a JSON array; only its first row is read for the colour.
            string barColour = DataColour(JsonConvert.DeserializeObject<JArray>(pointData.JSONData));

            if (string.IsNullOrEmpty(dataPointColour) && string.IsNullOrEmpty(barColour))
            {
                newColour = string.Empty;
            }
            else if (string.IsNullOrEmpty(dataPointColour))
            {
                newColour = barColour;
            }
            else if (string.IsNullOrEmpty(barColour))
            {
                newColour = dataPointColour;
            }
            else
            {
                // When both colours exist the point's colour wins, so this branch and the one
                // above give the same result.
                newColour = dataPointColour;
            }

            return CorrectNewColourForBar(chartData, newColour, settings);
        }

        private string CorrectNewColourForBar(SummaryChartData chartData, string newColour, ChartSettings settings)
        {
            if (string.IsNullOrEmpty(newColour) ||
                chartData.SeriesDetails.Any(x => x.color == newColour))
            {
                newColour = GetDefaultColour(settings);
            }

            return newColour;
        }

        /// <summary>
        /// Same precedence for line series: the point's VariableColour beats the colour found in
        /// the first row of data. For example, VariableColour "#aabbcc" with row colour "#112233"
        /// gives "#AABBCC", which is replaced by a default only if a series already uses it.
        /// </summary>
        private string GetFromLineDataOrDefault(LineChartData chartData, PointData pointData, JArray data,
            ChartSettings settings)
        {
            string newColour;

            string dataPointColour = pointData.VariableColour?.ToUpper(CultureInfo.InvariantCulture);
            string seriesColour = DataColour(data);

            if (string.IsNullOrEmpty(dataPointColour) && string.IsNullOrEmpty(seriesColour))
            {
                newColour = string.Empty;
            }
            else if (string.IsNullOrEmpty(dataPointColour))
            {
                newColour = seriesColour;
            }
            else if (string.IsNullOrEmpty(seriesColour))
            {
                newColour = dataPointColour;
            }
            else
            {
                newColour = dataPointColour;
            }

            return CorrectNewColourForLine(chartData, newColour, settings);
        }

        /// <summary>
        /// Reads the colour element of the first row only and keeps its case. An empty array or a
        /// null or empty colour gives an empty string. A first row that is not an array, or has
        /// fewer than three elements, makes the indexer throw.
        /// </summary>
        private static string DataColour(JArray data)
        {
            string seriesColour = string.Empty;
            if (data.Count > 0)
            {
                string colour = data[0][_dataPointColourIndex].Value<string>();
                if (!string.IsNullOrEmpty(colour))
                {
                    seriesColour = colour;
                }
            }

            return seriesColour;
        }

        /// <summary>
        /// Advances the shared index in settings and returns that entry, wrapping from the last
        /// index to 0. For example, with the index at 48 this call returns entry 49 and the next
        /// call returns entry 0. Each call uses up a colour even if the caller discards it.
        /// </summary>
        private string GetDefaultColour(ChartSettings settings)
        {
            if (settings.LastDefaultColourIndexUsed == _defaultColours.Count - 1)
            {
                settings.LastDefaultColourIndexUsed = 0;
            }
            else
            {
                settings.LastDefaultColourIndexUsed++;
            }

            return _defaultColours[settings.LastDefaultColourIndexUsed];
        }
    }
}
