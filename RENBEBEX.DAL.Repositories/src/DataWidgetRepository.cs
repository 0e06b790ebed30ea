/*
 * Reads data-widget rows from the shared context and maps them to GraphWidgetData, exposes the raw
 * rows for one selection, and deletes a widget together with its linked wind-rose and
 * secondary-axis rows. Delete stages every removal before a single SaveChanges, so the linked rows
 * and the widget are committed together.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.DAL.Repositories
{
    public class DataWidgetRepository : BaseRepository, IDataWidgetRepository
    {
        private readonly IMapper _mapper;
        public DataWidgetRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context)
        {
            _mapper = mapper;
        }

        public IEnumerable<GraphWidgetData> GetAll()
        {
            var result = Context.tblDataWidgets.ToList();
            return _mapper.Map<List<GraphWidgetData>>(result);
        }

        public IEnumerable<tblDataWidget> GetForSelection(int selectionId)
        {
            // Returns an unmapped, deferred query that runs only when enumerated, so the caller
            // must enumerate it while the context is still alive.
            return Context.tblDataWidgets.Where(dw => dw.lSelectionID == selectionId);
        }

        public void Delete(GraphWidgetData widgetData)
        {
            // When no widget matches the Id, nothing is removed, not even the linked rows.
            var result = Context.tblDataWidgets.FirstOrDefault(x => x.lWidgetID == widgetData.Id);
            if (result != null)
            {
                //get associated wind rose/secondary axis data
                var windrose = Context.tblDataWidget_WindRoses.FirstOrDefault(x => x.lDataWidgetId == widgetData.Id);
                if (windrose != null)
                {
                    Context.tblDataWidget_WindRoses.Remove(windrose);
                }

                // Only the first matching row is removed.
                var secondaryAxis = Context.tblDataWidget_SecondaryAxis.FirstOrDefault(x => x.lDataWidgetId == widgetData.Id);
                if (secondaryAxis != null)
                {
                    Context.tblDataWidget_SecondaryAxis.Remove(secondaryAxis);
                }


                Context.tblDataWidgets.Remove(result);
                Context.SaveChanges();
            }

        }
    }
}
