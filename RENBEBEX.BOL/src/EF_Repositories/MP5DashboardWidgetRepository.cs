/*
 * Loads the non-deleted widget rows of one dashboard from the database chosen by databaseId.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class MP5DashboardWidgetRepository : baseMP5DBRepository
    {
        public MP5DashboardWidgetRepository(int databaseId) : base(databaseId)
        {
        }

        /// <summary>
        /// ToList runs the query immediately, so callers can keep using the list after disposing
        /// this repository.
        /// </summary>
        public IEnumerable<tblDashboardWidget> GetWidgets(int dashboardId)
        {
            return MP5DB.tblDashboardWidgets
                .Where(x => x.bDeleted == 0 && x.lDashboardID == dashboardId)
                .ToList();
        }
    }
}
