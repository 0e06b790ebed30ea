/*
 * Returns threshold level types by calling a stored procedure through the MP5DB context of the
 * given database id.
 */
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.DAL;
using System.Collections.Generic;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class ThresholdLevelRepository : baseMP5DBRepository
    {
        public ThresholdLevelRepository(int databaseId)
            : base(databaseId)
        {
        }

        public IEnumerable<sproc_WEB_ThresholdLevelType_Select_Result> GetThresholdLevelTypes()
        {
            // Returns the procedure result unwrapped.
            return MP5DB.sproc_WEB_ThresholdLevelType_Select();
        }
    }
}
