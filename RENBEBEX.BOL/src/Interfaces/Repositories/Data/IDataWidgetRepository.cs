/*
 * Contract for data widgets: all of them as domain objects, those of one selection as data-layer
 * table rows, and deletion.
 */
using RENBEBEX.BOL.Domain.Dashboards;
using System.Collections.Generic;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IDataWidgetRepository
    {
        IEnumerable<GraphWidgetData> GetAll();

        IEnumerable<tblDataWidget> GetForSelection(int selectionId);

        void Delete(GraphWidgetData widgetData);
    }
}
