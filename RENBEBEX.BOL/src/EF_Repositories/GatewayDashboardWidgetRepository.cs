/*
 * Maps dashboard widget rows in the gateway context to DashboardWidget objects and back. Reads go
 * through the context's tblDashboardWidgets set and are converted by FromDb. Add and Update both
 * hand every field to Gateway.SaveDashboardWidget and differ only in the id they pass. Delete
 * removes the tracked row and saves straight away.
 */
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL.Gateway;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class GatewayDashboardWidgetRepository : BaseGatewayRepository,
        IGetEntities<int, DashboardWidget>,
        ISaveEntity<DashboardWidget>,
        IGetEntity<int, DashboardWidget>
    {
        /// <summary>
        /// Copies each column onto the client object one to one; a null row gives null, so Get
        /// yields null for an unknown id.
        /// </summary>
        private static DashboardWidget FromDb(tblDashboardWidget db)
        {
            return db == null
                ? null
                : new DashboardWidget
                {
                    Id = db.lDashboardWidgetId,
                    Title = db.sTitle,
                    Width = db.lWidth,
                    Height = db.lHeight,
                    Column = db.lColumn,
                    Row = db.lRow,
                    WidgetTypeId = db.lWidgetTypeId,
                    DashboardId = db.lDashboardId,
                    DatabaseId = db.lDatabaseId,
                    DataWidgetId = db.lDataWidgetId,
                    Settings = db.sSetting,
                    UpdateFrequencyInMinutes = db.lUpdateFrequencyMinutes,
                    Setup = db.bSetup
                };
        }

        public int Add(DashboardWidget newItem)
        {
            // An id of zero is what separates this call from Update, which passes the existing
            // widget's id; whatever SaveDashboardWidget returns is handed back unchanged.
            const int Id = 0;
            return Gateway.SaveDashboardWidget(
                Id,
                newItem.DashboardId,
                newItem.DatabaseId,
                newItem.WidgetTypeId,
                0,
                newItem.Title,
                newItem.Height,
                newItem.Width,
                newItem.Row,
                newItem.Column,
                newItem.Settings,
                newItem.UpdateFrequencyInMinutes,
                newItem.DataWidgetId,
                newItem.Setup);
        }

        public void Delete(DashboardWidget item)
        {
            var dashboardWidget = Gateway.tblDashboardWidgets.FirstOrDefault(x => x.lDashboardWidgetId == item.Id);

            // An id with no matching row does nothing, and SaveChanges runs only when a row was
            // removed.
            if (dashboardWidget != null)
            {
                Gateway.tblDashboardWidgets.Remove(dashboardWidget);
                Gateway.SaveChanges();
            }
        }

        public DashboardWidget Get(int id)
        {
            return FromDb(Gateway.tblDashboardWidgets.FirstOrDefault(x => x.lDashboardWidgetId == id));
        }

        public IEnumerable<DashboardWidget> GetList(int key)
        {
            // Keeps a dashboard's widgets that have no database, or whose database has bDeleted
            // equal to false; a database flagged deleted, or with a null flag, hides its widgets.
            // The query is deferred and runs only when the caller enumerates it.
            return
                Gateway.tblDashboardWidgets.Where(w => w.lDashboardId == key && (w.lDatabaseId == null || w.tblDatabase.bDeleted == false))
                       .Select(FromDb);
        }

        public void Update(DashboardWidget item, System.Guid userId)
        {
            Gateway.SaveDashboardWidget(
                item.Id,
                item.DashboardId,
                item.DatabaseId,
                item.WidgetTypeId,
                0,
                item.Title,
                item.Height,
                item.Width,
                item.Row,
                item.Column,
                item.Settings,
                item.UpdateFrequencyInMinutes,
                item.DataWidgetId,
                item.Setup);
        }
    }
}
