/*
 * Reads, adds and removes the shortcut rows that make up a report widget, through the inherited
 * Gateway context. Reads map each row to a ReportWidgetItem. Saving and removing each commit at
 * once with SaveChanges.
 */
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL.Gateway;
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using System;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class ReportRepository : BaseGatewayRepository, IReportRepository
    {
        public List<ReportWidgetItem> GetReportWidgetItems(int widgetId)
        {
            // Order is filled from lShortcutDataId. No OrderBy is applied, so the list comes back
            // in whatever order the query returns.
            return Gateway.tblWidgetShortcutDatas.Where(x => x.lDashboardWidgetId == widgetId).Select(wi =>
                new ReportWidgetItem()
                {
                    Name = wi.sName,
                    DatabaseId = wi.lDatabaseId,
                    DatasetId = wi.lDatasetId,
                    LatestFile = wi.sLatestFile,
                    Order = wi.lShortcutDataId
                }).ToList();
        }

        public bool SaveReportWidgetData(List<tblWidgetShortcutData> tblWidgetShortcuts)
        {
            try
            {
                Gateway.tblWidgetShortcutDatas.AddRange(tblWidgetShortcuts);

                // Returns true only when at least one row was written, so an empty list yields
                // false.
                if (Gateway.SaveChanges() > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Any exception, including one from SaveChanges, is caught here and reported only
                // as false.
                return false;
            }
        }

        public void RemoveReportsForWidget(int id)
        {
            // Deletes every row for the widget and commits. When no rows match, SaveChanges still
            // runs and writes nothing.
            Gateway.tblWidgetShortcutDatas.RemoveRange(Gateway.tblWidgetShortcutDatas.Where(x => x.lDashboardWidgetId == id));
            Gateway.SaveChanges();
        }
    }
}
