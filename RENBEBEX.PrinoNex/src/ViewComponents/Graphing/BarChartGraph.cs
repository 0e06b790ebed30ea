/*
 * Builds the grouped series the bar chart plots, then renders the graph partial with the same
 * model. SetGroupData reads the chosen axis grouping and replaces BarChartGraphValues with
 * GraphValues grouped by that key. Each group becomes an IGroupingData labelled from its first
 * element. Only the five grouping names in the switch are handled, and any other value leaves
 * BarChartGraphValues unchanged.
 */
using RENBEBEX.BOL;
using RENBEBEX.PrinoNex.Models.ViewModels.Graphing;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using System.Linq;

namespace RENBEBEX.PrinoNex.ViewComponents.Graphing
{
    [ViewComponent(Name = "BarChartGraph")]
    public class BarChartGraph : BaseViewComponent
    {
        public ViewViewComponentResult Invoke(GraphingViewModel viewModel)
        {
            // Grouping must run before rendering because the partial reads BarChartGraphValues.
            SetGroupData(viewModel);

            return View("/Views/Graphing/_BarChartGraphPartial.cshtml", viewModel);
        }

        private void SetGroupData(GraphingViewModel viewModel)
        {
            // In the SAMPLEPOINT case the grouping is never SITE, so there this reduces to
            // SingleSite alone.
            var forLocation = viewModel.SelectionDetails.SingleSite || viewModel.BarChartSelectionDetails.AxisGrouping == "SITE";

            // Every case sorts header sample points first, because false sorts before true. LINQ
            // GroupBy keeps groups in the order their first element appears, so that sort also
            // sets the bar order.
            switch (viewModel.BarChartSelectionDetails.AxisGrouping)
            {
                case "VARIABLE":
                    // Unlike the other cases, this one does not sort by CollectionDate, and it
                    // groups by sample point name.
                    viewModel.BarChartGraphValues = viewModel.GraphValues.OrderBy(x => !x.SamplePoint.Header).ThenBy(x => x.SamplePoint.SortKey).ThenBy(x => x.ExternalID).GroupBy(x => x.SamplePoint.Name).Select(x => new IGroupingData(x.FirstOrDefault().SamplePoint.Name, x));
                    break;
                case "SAMPLEPOINT":
                    // Groups by point key. For a single site the label is the sample point name;
                    // otherwise it is the ExternalID, so two points sharing an ExternalID show the
                    // same label.
                    viewModel.BarChartGraphValues = viewModel.GraphValues.OrderBy(x => !x.SamplePoint.Header).ThenBy(x => x.SamplePoint.SortKey).ThenBy(x => x.ExternalID).ThenBy(x => x.CollectionDate).GroupBy(x => x.Header.PointKey).Select(x => new IGroupingData(forLocation ? x.FirstOrDefault().SamplePoint.Name : x.FirstOrDefault().ExternalID, x));
                    break;
                case "SOURCE":
                    viewModel.BarChartGraphValues = viewModel.GraphValues.OrderBy(x => !x.SamplePoint.Header).ThenBy(x => x.SamplePoint.SortKey).ThenBy(x => x.ExternalID).ThenBy(x => x.CollectionDate).GroupBy(x => x.SamplePoint.SourceName).Select(x => new IGroupingData(x.FirstOrDefault().SamplePoint.SourceName, x));
                    break;
                case "SITE":
                    viewModel.BarChartGraphValues = viewModel.GraphValues.OrderBy(x => !x.SamplePoint.Header).ThenBy(x => x.SamplePoint.SortKey).ThenBy(x => x.ExternalID).ThenBy(x => x.CollectionDate).GroupBy(x => x.SamplePoint.OrganizationName).Select(x => new IGroupingData(x.FirstOrDefault().SamplePoint.OrganizationName, x));
                    break;
                case "SAMPLETYPE":
                    viewModel.BarChartGraphValues = viewModel.GraphValues.OrderBy(x => !x.SamplePoint.Header).ThenBy(x => x.SamplePoint.SortKey).ThenBy(x => x.ExternalID).ThenBy(x => x.CollectionDate).GroupBy(x => x.Sample.SampleTypeName).Select(x => new IGroupingData(x.FirstOrDefault().Sample.SampleTypeName, x));
                    break;
            }
        }
    }
}
