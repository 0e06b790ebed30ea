/*
 * Implements the generic get, list and save interfaces for DashboardWidget over the Gateway
 * object. Reads go through the tblDashboardWidgets set and convert each row with FromDb, while Add
 * and Update both go through SaveDashboardWidget and differ only in the id they send. Delete
 * removes the tracked entity and saves changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    public class GatewayDashboardWidgetRepository : BaseRepository,
        IGetEntities<int, DashboardWidget>,
        ISaveEntity<DashboardWidget>,
        IGetEntity<int, DashboardWidget>
    {
        /// <summary>
        /// Copies each column to the matching property; a null row gives null, and the widget type
        /// id is cast straight to the WidgetType enum, so stored ids must line up with the enum's
        /// numbering.
        /// </summary>
        private static DashboardWidget FromDb(tblDashboardWidget db)
        {
            if (db == null)
            {
                return null;
            }

            return new DashboardWidget
            {
                Id = db.lDashboardWidgetId,
                Title = db.sTitle,
                Width = db.lWidth,
                Height = db.lHeight,
                Column = db.lColumn,
                Row = db.lRow,
                WidgetType = (WidgetType)db.lWidgetTypeId,
                DashboardId = db.lDashboardId,
                DatabaseId = db.lDatabaseId,
                DataWidgetId = db.lDataWidgetId,
                Settings = db.sSetting,
                UpdateFrequencyInMinutes = db.lUpdateFrequencyMinutes,
                IsSetup = db.bSetup
            };
        }

        public int Add(DashboardWidget newItem)
        {
            // An id of 0 is sent to SaveDashboardWidget, whereas Update sends the item's own Id;
            // Height and Width go through unchanged here, including 0.
            var widgetId = 0;

            var result = Gateway.SaveDashboardWidget(
                widgetId,
                newItem.DashboardId,
                newItem.DatabaseId,
                (int)newItem.WidgetType,
                newItem.Title,
                newItem.Height,
                newItem.Width,
                newItem.Row,
                newItem.Column,
                newItem.Settings,
                newItem.UpdateFrequencyInMinutes,
                newItem.DataWidgetId,
                newItem.IsSetup);

            return result;
        }

        public void Delete(DashboardWidget item)
        {
            var entity = Gateway.tblDashboardWidgets.FirstOrDefault(x => x.lDashboardWidgetId == item.Id);
            // When no row has the item's Id, nothing is removed and SaveChanges is not called.
            if (entity != null)
            {
                Gateway.tblDashboardWidgets.Remove(entity);
                Gateway.SaveChanges();
            }
        }

        public DashboardWidget Get(int id)
        {
            var entity = Gateway.tblDashboardWidgets.FirstOrDefault(x => x.lDashboardWidgetId == id);
            return FromDb(entity);
        }

        public IEnumerable<DashboardWidget> GetList(int key)
        {
            // Keeps widgets on the dashboard whose database id is null or whose linked database is
            // not flagged deleted; AsEnumerable ends the database query, so FromDb runs in memory
            // on the loaded rows when the caller enumerates.
            return Gateway.tblDashboardWidgets
            .Where(w => w.lDashboardId == key && (w.lDatabaseId == null || w.tblDatabase.bDeleted == false))
            .AsEnumerable()
            .Select(c => FromDb(c));
        }

        public void Update(DashboardWidget item, Guid userId)
        {
            Gateway.SaveDashboardWidget(
                item.Id,
                item.DashboardId,
                item.DatabaseId,
                (int)item.WidgetType,
                item.Title,
                item.Height,
                item.Width,
                item.Row,
                item.Column,
                item.Settings,
                item.UpdateFrequencyInMinutes,
                item.DataWidgetId,
                item.IsSetup);
        }
    }
}
