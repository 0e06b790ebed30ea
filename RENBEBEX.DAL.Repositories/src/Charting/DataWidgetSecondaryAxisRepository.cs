/*
 * Stores and reads secondary Y-axis settings for a line chart data widget, one row per widget in
 * tblDataWidget_SecondaryAxis. The axis limits and flags map to columns one to one. The sample
 * point and variable id lists are stored as comma-separated text: SaveAsync joins the lists into
 * text, and GetAsync splits the text back into integers. SaveAsync inserts a row when the widget
 * has none and otherwise changes the tracked row in place.
 */
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.DAL.Entities.Dashboards;

using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Charting
{
    public class DataWidgetSecondaryAxisRepository : BaseRepository, IDataWidgetSecondaryAxisRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataWidgetSecondaryAxisRepository"/> class.
        /// </summary>
        /// <param name="lazyContext">The lazy context.</param>
        public DataWidgetSecondaryAxisRepository(System.Lazy<DataDBContext> lazyContext) : base(lazyContext) { }

        /// <summary>
        /// Gets the secondary axis settings of a line chart.
        /// </summary>
        /// <param name="dataWidgetId">The data widget identifier.</param>
        /// <returns>The chart settings, or null when none are stored.</returns>
        public Task<LineChartSettings> GetAsync(int dataWidgetId)
        {
            return AsyncHelper.Async(() =>
            {
                var secondaryData = Context.tblDataWidget_SecondaryAxis.Where(x => x.lDataWidgetId == dataWidgetId).FirstOrDefault();

                LineChartSettings chartSettings = null;

                // When the widget has no row, the method returns null, not empty settings.
                if (secondaryData != null)
                {
                    chartSettings = new LineChartSettings
                    {
                        SecondaryYAxisMax = secondaryData.dYAxisMax,
                        SecondaryYAxisMin = secondaryData.dYAxisMin,
                        SecondaryYAxisInvert = secondaryData.bYAxisInvert,
                        SecondaryYAxisLog = secondaryData.bYAxisLog
                    };

                    // Ids are stored as comma-separated text: "3,17,42" gives 3, 17 and 42. A null
                    // or empty string adds nothing, and any piece that is not an integer throws
                    // FormatException when AddRange enumerates the query.
                    if (!string.IsNullOrEmpty(secondaryData.sSamplePointIds))
                    {
                        var ids = secondaryData.sSamplePointIds.Split(',').Select(y => int.Parse(y, CultureInfo.InvariantCulture));

                        chartSettings.SecondarySamplePoints.AddRange(ids);
                    }

                    // Variable ids are parsed the same way as the sample point ids, with invariant
                    // culture.
                    if (!string.IsNullOrEmpty(secondaryData.sVariableIds))
                    {
                        var ids = secondaryData.sVariableIds.Split(',').Select(y => int.Parse(y, CultureInfo.InvariantCulture));

                        chartSettings.SecondaryVariables.AddRange(ids);
                    }
                }

                return chartSettings;
            });
        }

        /// <summary>
        /// Saves the line chart.
        /// </summary>
        /// <param name="dataWidgetId">The data widget identifier.</param>
        /// <param name="chartSettings">The chart settings.</param>
        public async Task SaveAsync(int dataWidgetId, LineChartSettings chartSettings)
        {
            // An existing row is looked up first so that each widget keeps a single settings row,
            // which is then inserted or updated.
            var secondaryData = Context.tblDataWidget_SecondaryAxis.Where(x => x.lDataWidgetId == dataWidgetId).FirstOrDefault();

            if (secondaryData == null)
            {
                // string.Join on an empty list stores an empty string, which GetAsync reads back
                // as no ids.
                secondaryData = new tblDataWidget_SecondaryAxis
                {
                    lDataWidgetId = dataWidgetId,
                    sSamplePointIds = string.Join(",", chartSettings.SecondarySamplePoints),
                    sVariableIds = string.Join(",", chartSettings.SecondaryVariables),
                    dYAxisMax = chartSettings.SecondaryYAxisMax,
                    dYAxisMin = chartSettings.SecondaryYAxisMin,
                    bYAxisInvert = chartSettings.SecondaryYAxisInvert,
                    bYAxisLog = chartSettings.SecondaryYAxisLog
                };

                Context.tblDataWidget_SecondaryAxis.Add(secondaryData);
            }
            else
            {
                // The row loaded above is tracked by the context, so changing its properties is
                // enough for SaveChangesAsync to write the update.
                secondaryData.dYAxisMax = chartSettings.SecondaryYAxisMax;
                secondaryData.dYAxisMin = chartSettings.SecondaryYAxisMin;
                secondaryData.bYAxisInvert = chartSettings.SecondaryYAxisInvert;
                secondaryData.bYAxisLog = chartSettings.SecondaryYAxisLog;

                secondaryData.sSamplePointIds = string.Join(",", chartSettings.SecondarySamplePoints);
                secondaryData.sVariableIds = string.Join(",", chartSettings.SecondaryVariables);
            }

            // A single save commits either the new row or the changed fields.
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }
    }
}
