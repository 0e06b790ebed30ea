/*
 * Moves obligation conditions from one dashboard to another in the MP5 database chosen by the
 * constructor's database id, changing each row's lDashboardID and saving once.
 */
using RENBEBEX.DAL;
using System.Data.Entity;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class ObligationConditionRepository : baseMP5DBRepository
    {
        public ObligationConditionRepository(int databaseId) : base(databaseId)
        {
        }

        public void MigrateDashboard(int fromDashboardId, int toDashboardId)
        {
            var localConditions = MP5DB.tblObligation_Condition.Where(x => x.lDashboardID == fromDashboardId);
            foreach (var localCondition in localConditions)
            {
                localCondition.lDashboardID = toDashboardId;
            }
            // One save after the loop writes every move; with no matching rows nothing is written.
            MP5DB.SaveChanges();
        }
    }
}
