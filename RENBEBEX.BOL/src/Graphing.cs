/*
 * Turns stored measurement data into JSON strings for jqPlot charts. GetPlotJson and GetPlotJson2
 * read chart options from a semicolon-separated settings string. They send bar and pie requests to
 * GetSummaryDataSeries and line requests to GetLinePlotJson. The line path reads one result per
 * series and tracks the overall date span and y-range. It can add threshold limit lines through
 * CalculateThresholdLimits and BuildThresholdSeries, which extend the series data, series names
 * and axis bounds through ref parameters. Output is built by string concatenation with trailing
 * commas removed at the end, and either path returns the text "undefined" when no series has data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Managers;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
	public class Graphing
		{
			private readonly ISettings _settings;
			private readonly MPCurrentDB _mp5Db;
			private readonly IOptionsRepository _optionsRepository;
			private readonly GraphDataRepository _graphDataRepository;

			/// <summary>
			/// The database context and both repositories are bound to CurrentDatabaseID as it
			/// reads at construction; other members read _settings again at call time, for the
			/// current selection and for Threshold.
			/// </summary>
			public Graphing(ISettings settings)
			{
				_settings = settings;
				_mp5Db = DalManager.MP5DAL(_settings.CurrentDatabaseID);
				_graphDataRepository = new GraphDataRepository(_settings.CurrentDatabaseID);
				_optionsRepository = new OptionsRepository(_settings.CurrentDatabaseID);
			}

			public List<tblOption> GetMeWEB_VariableLongNameGraph()
			{
				// Returns every option row whose sDefault is WEB_VariableLongNameGraph;
				// GetLinePlotJson reads only the first row's sLocal, where "false" in any letter
				// case means short variable names are shown.
				var options = _mp5Db.tblOptions.Where((Options => Options.sDefault == "WEB_VariableLongNameGraph")).ToList();
				return options;
			}

			public string GetPlotJson(int selectionId,string chartType, string chartTitle, string samplePoints, string variables,
			 string sources, string sampleTypes, DateTime? startDateTime, DateTime? endDateTime, string settings, string lineGraphSubType)
			{
                // A selection id of 0 falls back to the user's current selection.
                if (selectionId == 0) selectionId = _settings.MP5UserCurrentSelection;
				var useThresholds = false;
				var summaryFunction = string.Empty;
				var category = string.Empty;
				var series = string.Empty;
				// settings must not be null. Each ;-separated entry is matched by prefix, and each
				// Substring offset equals its prefix length, so "Threshold:true;Summary:AVG" gives
				// useThresholds true and summaryFunction "AVG". Unknown entries are ignored, and a
				// repeated key keeps its last value.
				var settingsSplit = settings.Split(';');
				foreach (string setting in settingsSplit)
				{
					if (setting.StartsWith("Threshold:"))
					{
						// ToUpper makes "true", "True" and "TRUE" all count as true.
						useThresholds = setting.Substring(10).ToUpper() == "TRUE";
					}
					else if (setting.StartsWith("Category:"))
					{
						category = setting.Substring(9);
					}
					else if (setting.StartsWith("Series:"))
					{
						series = setting.Substring(7);
					}
					else if (setting.StartsWith("Summary:"))
					{
						summaryFunction = setting.Substring(8);
					}
				}
				// Chart type strings are matched exactly; any other value reaches the
				// ArgumentException below.
				if (chartType == "jqPlot_Bar" || chartType == "jqPlot_Pie")
				{
					return GetSummaryDataSeries(selectionId,startDateTime, endDateTime, samplePoints, variables, sources, sampleTypes, summaryFunction, category, series, chartType);
				}
				if (chartType == "jqPlot_Line")
				{
					return GetLinePlotJson(selectionId, startDateTime, endDateTime, samplePoints, variables, sources, sampleTypes,
                        useThresholds, chartTitle, lineGraphSubType: lineGraphSubType);
				}
				throw new System.ArgumentException("Invalid Chart Type");
			}
			/// <summary>
			/// Same parsing and dispatch as GetPlotJson, except that parForLine2 is passed on and
			/// line2Choose fills the lineGraphSubType parameter of GetLinePlotJson by position.
			/// </summary>
			public string GetPlotJson2(int selectionId,string chartType, string chartTitle, string samplePoints, string variables, string sources, string sampleTypes, DateTime? startDateTime, DateTime? endDateTime, string settings, string parForLine2, string line2Choose)
			{
                if (selectionId == 0) selectionId = _settings.MP5UserCurrentSelection;
				var useThresholds = false;
				var summaryFunction = string.Empty;
				var category = string.Empty;
				var series = string.Empty;
				var settingsSplit = settings.Split(';');
				foreach (string setting in settingsSplit)
				{
					if (setting.StartsWith("Threshold:"))
					{
						useThresholds = setting.Substring(10).ToUpper() == "TRUE";
					}
					else if (setting.StartsWith("Category:"))
					{
						category = setting.Substring(9);
					}
					else if (setting.StartsWith("Series:"))
					{
						series = setting.Substring(7);
					}
					else if (setting.StartsWith("Summary:"))
					{
						summaryFunction = setting.Substring(8);
					}
				}
				if (chartType == "jqPlot_Bar" || chartType == "jqPlot_Pie")
				{
					return GetSummaryDataSeries(selectionId, startDateTime, endDateTime, samplePoints, variables, sources, sampleTypes, summaryFunction, category, series, chartType);
				}
				if (chartType == "jqPlot_Line")
				{
					return GetLinePlotJson(selectionId, startDateTime, endDateTime, samplePoints, variables, sources, sampleTypes,
						useThresholds, chartTitle, parForLine2, line2Choose);
				}
				throw new System.ArgumentException("Invalid Chart Type");
			}
			/// <summary>
			/// Builds a line chart JSON object with data, SeriesNames, YAxis, PlotTitle and
			/// DecimalPlaces members: one series per result that has JSON data, plus any threshold
			/// series.
			/// </summary>
			private string GetLinePlotJson(int selectionId, DateTime? starDateTime, DateTime? endDateTime, string samplePoints, string variables,
              string sourceIds, string sampleTypeIds, bool includeThresholdData, string chartTitle = "", string parForLine2 = "", string lineGraphSubType = "")
			{
			    var graphSettings = new GraphSettings
			                            {
			                                SelectionID = selectionId,
			                                EndDate = endDateTime,
			                                StartDate = starDateTime,
			                                SamplePoints = samplePoints,
			                                Variables = variables,
			                                Sources = sourceIds,
			                                SampleTypes = sampleTypeIds
			                            };
			    var listofResults = _graphDataRepository.GetPointData(graphSettings);
				var allSeriesData = "";
				var allSeriesNames = "";
				// The sentinels ensure that the first real MinDate and MaxDate always replace
				// them; the resulting span is later used to fetch threshold limits.
				var dtFirstDate = new DateTime(3000, 1, 1);
				DateTime dtLastDate = default(DateTime);
				var NumberOfRecordsToPlot = 0;
				// Both bounds start at zero and only move outward, so the axis always includes
				// zero. Values between 5 and 20 give a range of 0 to 20 before padding.
				var yAxisLowestLevel = 0.0;
				var yAxisHighestLevel = 0.0;
				var decimalAxisHighestLevels = "";
				var options = this.GetMeWEB_VariableLongNameGraph();
				var useSamplePointLongNameInGraphs = _optionsRepository.UseSamplePointLongNameInGraphs();
				var DecimalPlaces = 0;
			    NumberService numberService;
			    string higherValue;
			    string lowerValue;
			    string strModYAxis;

				if (listofResults.Count > 0)
				{

					foreach (var pointData in listofResults)
					{
                        // Results with empty JSON data are skipped entirely and affect neither the
                        // ranges nor the names.
                        if (!string.IsNullOrEmpty(pointData.JSONData))
                        {
                            if (pointData.MinDate < dtFirstDate) dtFirstDate = Convert.ToDateTime(pointData.MinDate);
                            if (pointData.MaxDate > dtLastDate) dtLastDate = Convert.ToDateTime(pointData.MaxDate);
                            if (NumberOfRecordsToPlot < pointData.RecordCount) NumberOfRecordsToPlot = Convert.ToInt32(pointData.RecordCount);
                            if (yAxisLowestLevel > pointData.MinValue) yAxisLowestLevel = Convert.ToDouble(pointData.MinValue);
                            if (yAxisHighestLevel < pointData.MaxValue) yAxisHighestLevel = Convert.ToDouble(pointData.MaxValue);
                            DecimalPlaces = GraphManager.GetUpdatedDecimalPlaces(DecimalPlaces, pointData);
                            var jsonData = Convert.ToString(pointData.JSONData);

                            var displayShortVariableName = options != null && options.Count > 0 && options[0].sLocal.ToLower() == "false";
                            // Double quotes become single quotes because names are placed inside
                            // JSON string literals.
                            var samplePointName = useSamplePointLongNameInGraphs ? pointData.SPLong.Replace("\"", "'") : pointData.SPShort.Replace("\"", "'");
                            var variableName = displayShortVariableName ? pointData.VarShort.Replace("\"", "'") : pointData.VarLong.Replace("\"", "'");
                            string seriesName;
                            // The singlegraph subtype labels each series by variable, and
                            // singlegraphmultiplesamples labels it by sample point. Any other
                            // subtype uses "variable - sample point".
                            switch (lineGraphSubType)
                            {
                                case "singlegraph":
                                    seriesName = variableName;
                                    break;
                                case "singlegraphmultiplesamples":
                                    seriesName = samplePointName;
                                    break;
                                default:
                                    seriesName = variableName + " - " + samplePointName;
                                    break;
                            }
                            // Without the trailing comma, wrapping the fragment in brackets gives
                            // a valid JSON array.
                            if (jsonData.EndsWith(","))
                            {
                                jsonData = jsonData.Remove(jsonData.Length - 1, 1);
                                NumberOfRecordsToPlot = Convert.ToInt32(pointData.RecordCount) - 1;
                            }
                            allSeriesData = allSeriesData + "[" + jsonData + "],";
                            allSeriesNames = allSeriesNames + "{\"breakOnNull\":true,\"label\":\"" + seriesName + "\", \"lineWidth\": 3, \"showMarker\": true},";
                            // decimalAxisHighestLevels holds the plot title. The first series adds
                            // the shared name as a prefix, and every series adds its label,
                            // comma-separated. With singlegraph, sample point SP1 and variables pH
                            // and Temp, it becomes "SP1 - pH,Temp".
                            if (!string.IsNullOrEmpty(decimalAxisHighestLevels))
                            {
                                decimalAxisHighestLevels += ",";
                            }
                            else
                            {
                                switch (lineGraphSubType)
                                {
                                    case "singlegraph":
                                        decimalAxisHighestLevels = samplePointName + " - ";
                                        break;
                                    case "singlegraphmultiplesamples":
                                        decimalAxisHighestLevels = variableName + " - ";
                                        break;
                                }
                            }
                            decimalAxisHighestLevels += seriesName;
                        }
    }
				}
				// Thresholds are added only when requested and when at least one series had data.
				if (includeThresholdData && !string.IsNullOrEmpty(allSeriesData))
				{
					var samplePointSplit = new List<string>();
					var variableSplit = new List<string>();
					// Ids come from comma-separated lists; a value without a comma is kept as one
					// item.
					if (samplePoints.Contains(","))
					{
						samplePointSplit = samplePoints.Split(',').ToList();
					}
					else
					{
						samplePointSplit.Add(samplePoints);
					}
					if (variables.Contains(","))
					{
						variableSplit = variables.Split(',').ToList();
					}
					else
					{
						variableSplit.Add(variables);
					}
					// Every sample point id is paired with every variable id, and each pair gets
					// its own threshold lines.
					for (var iSamplePointIndex = 0; iSamplePointIndex <= samplePointSplit.Count - 1; iSamplePointIndex++)
					{
						for (var iVariableIndex = 0; iVariableIndex <= variableSplit.Count - 1; iVariableIndex++)
						{
							var variableAndSamplePointName = "";
							int samplePointId;
							// An id that fails to parse becomes 0.
							int.TryParse(samplePointSplit[iSamplePointIndex], out samplePointId);
							int variableId;
							int.TryParse(variableSplit[iVariableIndex], out variableId);
							// The label is set only when more than one sample point or variable
							// was requested and a row matches the pair. The break stops later
							// non-matching rows from resetting it to empty.
							foreach (var pointData in listofResults)
							{
								if (pointData.lVariableID == variableId && pointData.lSamplePointID == samplePointId)
								{
									if (samplePointSplit.Count > 1 || variableSplit.Count > 1)
									{
										variableAndSamplePointName = pointData.VarShort + " - " + pointData.SPShort;
										break;
									}
								}
								else
								{
									variableAndSamplePointName = "";
								}
							}
							// This runs before the axis padding below, so threshold values widen
							// the y-range too.
							CalculateThresholdLimits(selectionId, samplePointSplit[iSamplePointIndex], variableSplit[iVariableIndex], dtFirstDate,
								dtLastDate, ref allSeriesData, ref allSeriesNames, ref yAxisHighestLevel, ref yAxisLowestLevel,
								variableAndSamplePointName);
						}
					}
				}
                // Returns the text undefined rather than JSON when nothing was plotted.
                if (!(allSeriesData.Length > 0)) return "undefined";
                if (allSeriesData.EndsWith(","))
                {
                    allSeriesData = allSeriesData.Remove(allSeriesData.Length - 1, 1);
                }
                if (allSeriesNames.Length > 0)
                {
                    if (allSeriesNames.EndsWith(","))
                    {
                        allSeriesNames = allSeriesNames.Remove(allSeriesNames.Length - 1, 1);
                    }
                }
                // Each bound moves 5% away from zero: -10 becomes -10.5 and 20 becomes 21, while a
                // bound of 0 stays 0.
                if (yAxisLowestLevel < 0)
                {
                    yAxisLowestLevel *= 1.05;
                }
                else
                {
                    yAxisLowestLevel *= .95;
                }
                if (yAxisHighestLevel < 0)
                {
                    yAxisHighestLevel *= .95;
                }
                else
                {
                    yAxisHighestLevel *= 1.05;
                }
                // When both bounds are still about zero, as with all-zero data, the top is set to
                // 10 so the axis has a span.
                if (System.Math.Abs(yAxisLowestLevel) < 0.00001 & System.Math.Abs(yAxisHighestLevel) < 0.00001)
                {
                    yAxisHighestLevel = 10;
                }
                numberService = new NumberService();
                // Both bounds are rounded by NumberService with rounding above and written in
                // invariant culture. Any comma is then replaced by a dot so the numbers stay valid
                // JSON.
                higherValue = System.Convert.ToString(numberService.FindNextWholeNumber(yAxisHighestLevel, NumberFactor.AnyOneSignificantFigure, NumberRoundingLocation.LocationAbove), CultureInfo.InvariantCulture);
                lowerValue = System.Convert.ToString(numberService.FindNextWholeNumber(yAxisLowestLevel, NumberFactor.AnyOneSignificantFigure, NumberRoundingLocation.LocationAbove), CultureInfo.InvariantCulture);
                higherValue = higherValue.Replace(",", ".");
                lowerValue = lowerValue.Replace(",", ".");
                strModYAxis = "{\"min\": " + lowerValue + ", \"max\":" + higherValue + "}";
                // A given chart title replaces the built one and is HTML-encoded; otherwise any
                // trailing comma is removed.
                if (!string.IsNullOrEmpty(chartTitle))
                {
                    decimalAxisHighestLevels = HttpUtility.HtmlEncode(chartTitle);
                }
                else if (decimalAxisHighestLevels.EndsWith(","))
                {
                    decimalAxisHighestLevels = decimalAxisHighestLevels.Remove(decimalAxisHighestLevels.Length - 1, 1);
                }
                // DecimalPlaces is emitted as a JSON string value, not a number.
                return "{\"data\":[" + allSeriesData + "], \"SeriesNames\":[" + allSeriesNames + "],\"YAxis\":" + strModYAxis +
                    ",\"PlotTitle\":\"" + decimalAxisHighestLevels + "\", \"DecimalPlaces\":\"" + DecimalPlaces + "\"}";
			}

			/// <summary>
			/// Fetches threshold limits for one sample point and variable over the plotted date
			/// span. It widens the y-range to cover the highest and lowest limit, then appends
			/// lower and upper limit series.
			/// </summary>
			private void CalculateThresholdLimits(int selectionId, string sSamplePoints, string sVariables, DateTime dtFirstDate, DateTime dtLastDate, ref string strAllSeriesData, ref string strAllSeriesNames, ref double yAxisHighestLevel, ref double yAxisLowestLevel, string variableAndSamplePointName)
			{
				int samplePointId;
				int.TryParse(sSamplePoints, out samplePointId);
				int variableId;
				int.TryParse(sVariables, out variableId);

				var threshold = new Threshold(_settings);
				var listOfThresholdLimits = threshold.ThresholdLimitsForGraphing(selectionId, samplePointId, variableId, dtFirstDate, dtLastDate);
				var maxVal = listOfThresholdLimits.Max(x => x.dLimit);
				if (maxVal > yAxisHighestLevel) yAxisHighestLevel = (double)maxVal;
				maxVal = listOfThresholdLimits.Min(x => x.dLimit);
				if (maxVal < yAxisLowestLevel) yAxisLowestLevel = (double)maxVal;

				// Lower series are built first on both the names side and the data side, so the
				// appended data stays in the same order as the appended labels.
				var lowerSeriesData = BuildThresholdSeries(listOfThresholdLimits, false, ref strAllSeriesNames, variableAndSamplePointName);
				var upperSeriesData = BuildThresholdSeries(listOfThresholdLimits, true, ref strAllSeriesNames, variableAndSamplePointName);
				for (var i = 0; i <= lowerSeriesData.Count - 1; i++)
				{
					strAllSeriesData = strAllSeriesData + lowerSeriesData[i];
				}
				for (var i = 0; i <= upperSeriesData.Count - 1; i++)
				{
					strAllSeriesData = strAllSeriesData + upperSeriesData[i];
				}
			}

			/// <summary>
			/// Turns limit rows into jqPlot series strings. Rows with yType 1 form lower limits and
			/// rows with yType 0 form upper limits. Consecutive rows sharing compliance grid name
			/// and threshold level type form one series. Each returned string ends in "]," so it
			/// can be concatenated with other series, and one label per series is appended to
			/// strAllSeriesNames.
			/// </summary>
			private List<string> BuildThresholdSeries(List<ThresholdLimitsForGraphingResult> thresholdLimitsList, bool isUpper, ref string strAllSeriesNames, string variableAndSamplePointName)
			{
				var retList = new List<string>();
				var prevComplianceGridName = string.Empty;
				string prevThresholdLevelType = null;
				var graphType = 1;
				var LimitName = " LOWERLIMIT_NEEDSTRANSLATION";
				if (isUpper)
				{
					LimitName = " UPPERLIMIT_NEEDSTRANSLATION";
					graphType = 0;
				}
				var foundSingle = false;
				var sb = new StringBuilder();
				sb.Append("[");
				foreach (ThresholdLimitsForGraphingResult data in thresholdLimitsList)
				{
					int? yType = data.yType;
					if (yType == graphType)
					{
						// A change of grid name or level type closes the current series; rows with
						// the same pair that are not adjacent end up in separate series.
						if (foundSingle && prevThresholdLevelType != null && (data.sComplianceGridName != prevComplianceGridName || data.sThresholdLevelType != prevThresholdLevelType))
						{
							// Dropping the last point's comma and adding "]," turns "[[a,1,null],"
							// into "[[a,1,null]],".
							sb.Length -= 1;
							sb.Append("],");
							retList.Add(sb.ToString());
							//Build the series string.....
							strAllSeriesNames = strAllSeriesNames +
													"{\"breakOnNull\":true,\"label\":\"" +
													variableAndSamplePointName.Replace("\"", "'") + " " +
													prevThresholdLevelType.Replace(@"""", "'").Trim() +
													LimitName.Replace(@"""", "'") + @""", ""lineWidth"": 2, ""showMarker"": false},";
							sb = new StringBuilder();
							sb.Append("[");
						}

						prevComplianceGridName = Convert.ToString(data.sComplianceGridName);
						prevThresholdLevelType = Convert.ToString(data.sThresholdLevelType);
						var date = Convert.ToDateTime(data.dtDate).ToString("yyyy-MM-dd HH:mm:ss");
						// Each point is [date, limit, null], with the date as "yyyy-MM-dd
						// HH:mm:ss" and the limit written in invariant culture.
						var builder = new StringBuilder("[").Append("\"").Append(date).Append("\"").Append(", ").Append(Convert.ToString(data.dLimit, CultureInfo.InvariantCulture))
										.Append(",null],");
						foundSingle = true;
						sb.Append(builder);
						var drawLineAfter = data.bDrawLineAfter;
                        // When bDrawLineAfter is false, a null point one second later is added;
                        // with breakOnNull, the line stops there instead of joining the next
                        // point.
                        if (drawLineAfter != null && drawLineAfter == false)
                        {
                            date = Convert.ToDateTime(data.dtDate).AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
                            builder = new StringBuilder("[").Append("\"").Append(date).Append("\"").Append(", ").Append("null")
                                .Append(",null],");
                            sb.Append(builder);
                        }
					}
				}
				// Closes the last series; with no matching rows, nothing is returned or named.
				// This label also includes the compliance grid name.
				if (foundSingle)
				{
					sb.Length -= 1;
					sb.Append("],");
					retList.Add(sb.ToString());
					string newVariableandSamplePointName;
					string newComplianceGridName;
					string newThresholdLevelType;
					string newLImitName;
					// Null parts become empty strings so the label can still be concatenated.
					if (variableAndSamplePointName != null) newVariableandSamplePointName = variableAndSamplePointName.Replace("\"", "'");
					else newVariableandSamplePointName = string.Empty;
					if (prevComplianceGridName != null) newComplianceGridName = prevComplianceGridName.Replace("\"", "'");
					else newComplianceGridName = string.Empty;
					if (prevThresholdLevelType != null) newThresholdLevelType = prevThresholdLevelType.Replace("\"", "'").Trim();
					else newThresholdLevelType = string.Empty;
					newLImitName = LimitName.Replace("\"", "'");

					strAllSeriesNames = strAllSeriesNames +
										"{\"breakOnNull\":true,\"label\":\"" +
										(newVariableandSamplePointName) + " " +
										newComplianceGridName + " " +
										newThresholdLevelType + newLImitName +
										"\", \"lineWidth\": 2, \"showMarker\": false},";
				}
				return retList;
			}

			/// <summary>
			/// Builds bar or pie chart JSON from summary data grouped by category and series. Each
			/// result with JSON data becomes one series, labelled with its HTML-encoded series
			/// name.
			/// </summary>
			public string GetSummaryDataSeries(int selectionId, DateTime? dtFrom, DateTime? dtToDate, string samplePointIds,
			 string variableIds, string sourceIds, string sampleTypeIds, string summaryFunction, string category, string series, string chartType)
			{
                var graphSettings = new GraphSettings
                                        {
                                            SelectionID = selectionId,
                                            StartDate = dtFrom,
                                            EndDate = dtToDate,
                                            SamplePoints = samplePointIds,
                                            Variables = variableIds,
                                            Sources = sourceIds,
                                            SampleTypes = sampleTypeIds,
                                            Category = category,
                                            SummaryFunction = summaryFunction,
                                            Series = series
                                        };
				var listofResults = new GraphDataRepository(_settings.CurrentDatabaseID).GetSummaryData(graphSettings).ToList();
				var strAllSeriesData = "";
				var strAllSeriesNames = "";
				var subTitle = "";
				if (listofResults.Any())
				{
					foreach (var result in listofResults)
					{
						if (result.JSONData == null)
						{ continue; } //bad things happen, so better skipping this one
						if (string.IsNullOrEmpty(subTitle))
						{
							// The subtitle starts once with the translated summary name and then
							// collects series names, e.g. "Average - A, B, ".
							subTitle = SummaryLookup(summaryFunction) + " - ";
						}
						var jsonData = result.JSONData;
						var resultSeriesName = result.SeriesName;
						if (jsonData.EndsWith(","))
						{
							jsonData = jsonData.Remove(jsonData.Length - 1, 1);
						}
						strAllSeriesData = strAllSeriesData + "[" + jsonData + "],";
						strAllSeriesNames = strAllSeriesNames + "{\"label\":\"" + HttpUtility.HtmlEncode(resultSeriesName) + "\"},";
						subTitle = subTitle + HttpUtility.HtmlEncode(result.SeriesName) + ", ";
					}
				}
				if (!(strAllSeriesData.Length > 0)) return "undefined";
				{
					if (strAllSeriesData.EndsWith(","))
					{
						strAllSeriesData = strAllSeriesData.Remove(strAllSeriesData.Length - 1, 1);
					}
					if (strAllSeriesNames.Length > 0)
					{
						if (strAllSeriesNames.EndsWith(","))
						{
							strAllSeriesNames = strAllSeriesNames.Remove(strAllSeriesNames.Length - 1, 1);
						}
					}
					// Removes the final ", ", so the example becomes "Average - A, B"; subTitle
					// always ends that way here because at least one result was added.
					subTitle = subTitle.Substring(0, subTitle.Length - 2);
					if (chartType == "jqPlot_Bar")
					{
						// Bar charts replace the subtitle with summary, series and category
						// resource texts, plus the date range of
						// _settings.MP5UserCurrentSelection; a missing resource adds nothing to
						// the string.
						var _selectionRepo = new SelectionRepository(_settings);
						var dateRangeString = _selectionRepo.DateRangeText(_settings.MP5UserCurrentSelection);
						subTitle = SummaryLookup(summaryFunction) + " - " + HttpContext.GetGlobalResourceObject("String", series) + " " + HttpContext.GetGlobalResourceObject("String", "by") + " " + HttpContext.GetGlobalResourceObject("String", category) + " (" + dateRangeString + ")";
					}
					return "{\"data\":[" + strAllSeriesData + "], \"SeriesNames\":[" + strAllSeriesNames + "],\"PlotTitle\":\"" +
                           subTitle + "\"}";
				}
			}

			/// <summary>
			/// Maps a summary code to a resource key and returns its text from the String global
			/// resources, or the key itself when none is found. AVG gives the resource for Average,
			/// or "Average". Unknown codes are used as the key unchanged.
			/// </summary>
			private static string SummaryLookup(string summaryFunction)
			{
				string retVal;
				switch (summaryFunction)
				{
					case "MAX":
						retVal = "Maximum";
						break;
					case "MIN":
						retVal = "Minimum";
						break;
					case "AVG":
						retVal = "Average";
						break;
					case "SUM":
						retVal = "Sum";
						break;
					case "STDEV":
						retVal = "StandardDeviation";
						break;
					case "COUNT":
						retVal = "Count";
						break;
					default:
						retVal = summaryFunction;
						break;
				}
				return (HttpContext.GetGlobalResourceObject("String", retVal) ?? retVal).ToString();
			}
	}
}
