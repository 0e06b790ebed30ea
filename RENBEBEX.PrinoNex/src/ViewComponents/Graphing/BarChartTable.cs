/*
 * Prepares the bar chart's data table and renders it. The table gets three things: row grouping
 * levels built from the selection, one BarChartTableRowData per graph value, and, in hierarchy
 * mode, the list of hierarchy headings. GetRowGroupings adds levels in a fixed order from broadest
 * to narrowest. Each level's Parents is built from the grouping functions of the levels added
 * before it, so the view can nest rows under earlier groupings. Groupings are closures over the
 * view model and run when the view evaluates them.
 */
using RENBEBEX.BOL;
using RENBEBEX.PrinoNex.Models.ViewModels.Graphing;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.PrinoNex.ViewComponents.Graphing
{
    [ViewComponent(Name = "BarChartTable")]
    public class BarChartTable : BaseViewComponent
    {
        public ViewViewComponentResult Invoke(GraphingViewModel viewModel)
        {
            viewModel.BarChartTableData.RowGroups = BarChartTableRowGrouping.GetRowGroupings(viewModel);
            viewModel.BarChartTableData.RowData = viewModel.GraphValues.Select(x => new BarChartTableRowData(x)).ToList();

            // Stays null unless hierarchy grouping is selected, so the view must handle a missing
            // list.
            var heirarchyValues = default(List<string>);

            if (viewModel.BarChartSelectionDetails.TableVariableRowGrouping == "Heirarchy")
            {
                // Only selected variables that appear in at least one graph value count, so
                // hierarchies with no data produce no heading.
                var variables = viewModel.SelectionDetails.SelectedVariables.Where(x => viewModel.GraphValues.Any(y => y.Variable.VariableName == x.VariableName));
                var heirarchy = variables.Select(x => string.IsNullOrWhiteSpace(x.HeirarchyTree) ? "Uncategorized" : x.HeirarchyTree).Distinct();

                // "Uncategorized" sorts first because !(true) is false, and the rest follow
                // alphabetically. For example, {"Metals", "Uncategorized", "Anions"} becomes
                // Uncategorized, Anions, Metals.
                heirarchyValues = heirarchy.OrderBy(x => !(x == "Uncategorized")).ThenBy(x => x).ToList();
            }

            return View("/Views/Graphing/_BarChartTablePartial.cshtml", new BarChartTableViewModel { ViewModel = viewModel, HeirarchyValues = heirarchyValues });
        }

        public static class BarChartTableRowGrouping
        {
            /// <summary>
            /// A level's Parents are the Parents of every earlier level joined together, followed
            /// by the last level's GroupingFunction. Levels are added only when their condition
            /// holds, so which ones appear depends on the selection.
            /// </summary>
            public static List<BarChartTableRowGroup> GetRowGroupings(GraphingViewModel viewModel)
            {
                var result = new List<BarChartTableRowGroup>();

                // A per-variable level is added only when several variables are selected and the
                // interval is "All".
                if (viewModel.SelectionDetails.MultiVariable && viewModel.TimeIntervalOptions.Interval == "All")
                {
                    result.Add(new BarChartTableRowGroup
                    {
                        Name = "Variable",
                        GroupingFunction = x => x.Variable.VariableName,
                        Parents = new List<Func<BarChartTableRowData, string>>()
                    });
                }

                // This tests TableVariableRowGrouping on the view model itself, while Invoke reads
                // the one on BarChartSelectionDetails.
                if (viewModel.SelectionDetails.MultiVariable && viewModel.TableVariableRowGrouping == "Heirarchy")
                {
                    result.Add(new BarChartTableRowGroup
                    {
                        Name = "Heirarchy",
                        GroupingFunction = x => x.Variable.HeirarchyTree,
                        Parents = result.Any() ? result.SelectMany(x => x.Parents).Append(result.Last().GroupingFunction) : new List<Func<BarChartTableRowData, string>>()
                    });
                }

                if (viewModel.GraphValues.Any(x => !x.SamplePoint.Header))
                {
                    var samplePointKeysAndNames = viewModel.GraphValues.Where(x => !x.SamplePoint.Header).Select(x => new { x.SamplePoint.PointKey, x.SamplePoint.Name, x.ExternalID }).Distinct();
                    // Compares distinct names with distinct ExternalIDs. Two points "Inlet" and
                    // "Outlet" at ExternalID "L1" give 2 against 1, so rows group by sample point;
                    // one point per location gives equal counts, so rows group by ExternalID as
                    // "Location".
                    var isMultiPoint = samplePointKeysAndNames.Select(x => x.Name).Distinct().Count() != samplePointKeysAndNames.Select(x => x.ExternalID).Distinct().Count();

                    result.Add(new BarChartTableRowGroup
                    {
                        Name = (isMultiPoint ? "Sample Point" : "Location"),
                        GroupingFunction = x => (isMultiPoint ? x.SamplePoint.Name : x.ExternalID),
                        Parents = result.Any() ? result.SelectMany(x => x.Parents).Append(result.Last().GroupingFunction) : new List<Func<BarChartTableRowData, string>>()
                    });
                }

                if (viewModel.GraphValues.Any(x => !x.SamplePoint.Header))
                {
                    // The condition matches the block above, which has just added a level, so
                    // result.Last() has an element here.
                    result.Add(new BarChartTableRowGroup
                    {
                        Name = "Source",
                        GroupingFunction = x => x.SamplePoint.SourceName,
                        Parents = result.SelectMany(x => x.Parents).Append(result.Last().GroupingFunction)
                    });
                }

                if (viewModel.GraphValues.Any(x => x.SamplePoint.Header))
                {
                    result.Add(new BarChartTableRowGroup
                    {
                        Name = "Location Type",
                        GroupingFunction = x => x.SamplePoint.LocationTypeName,
                        Parents = result.SelectMany(x => x.Parents).Append(result.Last().GroupingFunction)
                    });
                }

                if (!viewModel.SelectionDetails.SingleSite && viewModel.SelectionDetails.Organization.IncludeChildOrganizations)
                {
                    result.Add(new BarChartTableRowGroup
                    {
                        Name = "Site",
                        GroupingFunction = x => x.SamplePoint.OrganizationName,
                        Parents = result.SelectMany(x => x.Parents).Append(result.Last().GroupingFunction)
                    });
                }

                if (viewModel.SelectionDetails.MultiSampleType)
                {
                    result.Add(new BarChartTableRowGroup
                    {
                        Name = "Sample Type",
                        GroupingFunction = x => (x.Sample.SampleTypeName ?? (viewModel.SelectionDetails.SelectedSampleTypes.Any(y => y.SampleTypeId == 0) ? "Other" : "No Samples")),
                        Parents = result.SelectMany(x => x.Parents).Append(result.Last().GroupingFunction)
                    });
                }

                if (viewModel.TimeIntervalOptions.Interval == "All")
                {
                    result.Add(new BarChartTableRowGroup
                    {
                        Name = "Series",
                        GroupingFunction = x => viewModel.GraphValues.Where(m => m.SeriesIndex == x.SeriesIndex).FirstOrDefault().Label.Wrap(30) + " " + viewModel.GraphValues.Where(m => m.SeriesIndex == x.SeriesIndex).FirstOrDefault().TimeFrame.Wrap(20),
                        Parents = result.SelectMany(x => x.Parents).Append(result.Last().GroupingFunction)
                    });
                }
                else if (viewModel.TimeIntervalOptions.Interval != "Annual")
                {
                    result.Add(new BarChartTableRowGroup
                    {
                        Name = "Time Interval",
                        GroupingFunction = x => x.GroupValue,
                        Parents = result.SelectMany(x => x.Parents).Append(result.Last().GroupingFunction)
                    });
                }

                return result;
            }
        }
    }
}
