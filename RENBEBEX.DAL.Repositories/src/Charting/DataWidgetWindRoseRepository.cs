/*
 * Stores and reads the wind rose chart settings attached to a data widget, one table row per save,
 * keyed by the widget id. SaveAsync copies each setting into a new row and commits it. GetAsync
 * filters on the widget id and projects a row back into settings. Saving always inserts and never
 * updates, so a widget saved twice has two rows.
 */
namespace RENBEBEX.DAL.Repositories.Charting
{
    using RENBEBEX.BOL.Domain.Charting;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
    using RENBEBEX.DAL.Entities;
    using Microsoft.EntityFrameworkCore;
    using System.Linq;
    using System.Threading.Tasks;

    public class DataWidgetWindRoseRepository : BaseRepository, IDataWidgetWindRoseRepository
    {
        public DataWidgetWindRoseRepository(System.Lazy<DataDBContext> context)
            : base(context)
        {
        }

        public async Task SaveAsync(int dataWidgetId, WindRoseChartSettings windRoseChartSettings)
        {
            var record = new tblDataWidget_WindRose
            {
                dMaxSpeed = windRoseChartSettings.MaxSpeed,
                dMinSpeed = windRoseChartSettings.MinSpeed,
                lDataWidgetId = dataWidgetId,
                lSamplePointId = windRoseChartSettings.SamplePointId,
                lSegments = windRoseChartSettings.NumberOfSegments,
                lWindDirectionVariableId = windRoseChartSettings.WindDirectionVariableId,
                lWindSpeedVariableId = windRoseChartSettings.WindSpeedVariableId
            };

            // Add only stages the row; nothing reaches the database until SaveChangesAsync on the
            // next line commits it.
            Context.tblDataWidget_WindRoses.Add(record);
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        public Task<WindRoseChartSettings> GetAsync(int dataWidgetId)
        {
            // Filtering and projection run in the database query, and FirstOrDefault yields null
            // when the widget has no row. With several rows there is no ordering, so which one is
            // returned is not fixed.
            return AsyncHelper.Async(() => Context.tblDataWidget_WindRoses.Where(x => x.lDataWidgetId == dataWidgetId).Select(x => new WindRoseChartSettings
            {
                MaxSpeed = x.dMaxSpeed,
                MinSpeed = x.dMinSpeed,
                NumberOfSegments = x.lSegments,
                SamplePointId = x.lSamplePointId,
                WindDirectionVariableId = x.lWindDirectionVariableId,
                WindSpeedVariableId = x.lWindSpeedVariableId
            }).FirstOrDefault());
        }
    }
}
