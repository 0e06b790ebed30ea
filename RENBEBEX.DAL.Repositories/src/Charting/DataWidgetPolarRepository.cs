/*
 * Stores and reads polar chart settings for a data widget using the tblDataWidget_Polars entity
 * set on the Entity Framework context. SaveAsync builds an entity from the settings and commits
 * it, and GetAsync projects the stored row back into a PolarChartSettings object.
 */
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.DAL.Entities.Dashboards;

using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Charting
{
    public class DataWidgetPolarRepository : BaseRepository, IDataWidgetPolarRepository
    {
        #region Constructors        

        /// <summary>
        /// Initializes a new instance of the <see cref="DataWidgetPolarRepository" /> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public DataWidgetPolarRepository(System.Lazy<DataDBContext> context) : base(context) { }
        #endregion

        /// <summary>
        /// Each call adds a new row for the widget. It does not look up or update an existing row.
        /// </summary>
        public async Task SaveAsync(int dataWidgetId, PolarChartSettings polarChartSettings)
        {
            var polar = new tblDataWidget_Polar
            {
                dMaxRange = polarChartSettings.MaxRange,
                dMinRange = polarChartSettings.MinRange,
                lDataWidgetId = dataWidgetId,
                lSamplePointId = polarChartSettings.SamplePointId,
                lSegments = polarChartSettings.NumberOfSegments,
                lWindDirectionVariableId = polarChartSettings.WindDirectionVariableId,
                lWindDirectionSamplePointId = polarChartSettings.WindDirectionSamplePointId,
                lVariableId = polarChartSettings.VariableId
            };

            Context.tblDataWidget_Polars.Add(polar);

            // Nothing is written to the database until this call commits the added entity.
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        public Task<PolarChartSettings> GetAsync(int dataWidgetId)
        {
            return AsyncHelper.Async(() =>
            {
                // The projection is part of the query, so only the mapped columns are read from
                // the table.
                var t = Context.tblDataWidget_Polars.Where(x => x.lDataWidgetId == dataWidgetId).Select(x =>

                    new PolarChartSettings()
                    {
                        MaxRange = x.dMaxRange,
                        MinRange = x.dMinRange,
                        NumberOfSegments = x.lSegments,
                        SamplePointId = x.lSamplePointId,
                        WindDirectionVariableId = x.lWindDirectionVariableId,
                        WindDirectionSamplePointId = x.lWindDirectionSamplePointId,
                        VariableId = x.lVariableId


                    });

                // The result is the first matching row, or null when the widget has no polar
                // settings.
                return t.FirstOrDefault();
            });
        }
    }
}
