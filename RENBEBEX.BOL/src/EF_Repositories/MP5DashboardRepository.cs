/*
 * Reads dashboards and data widgets from the per-database context supplied by the base repository.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class MP5DashboardRepository : baseMP5DBRepository
    {
        public MP5DashboardRepository()
        {
            
        }

        public MP5DashboardRepository(int databaseId) : base(databaseId)
        {
        }

        /// <summary>
        /// Returns a deferred query, so it runs only when enumerated and needs the repository still
        /// undisposed at that point.
        /// </summary>
        public IEnumerable<tblDataWidget> GetForSelection(int selectionId)
        {
            return MP5DB.tblDataWidgets.Where(dw=>dw.lSelectionID==selectionId);
        }

        /// <summary>
        /// Materialized with ToList so the result stays usable after the repository is disposed;
        /// only rows with bDeleted 0 are kept.
        /// </summary>
        public IEnumerable<tblDashboard> GetActive()
        {
            return MP5DB.tblDashboards
                 .Where(x => x.bDeleted == 0)
                 .ToList();
        }
    }
}
