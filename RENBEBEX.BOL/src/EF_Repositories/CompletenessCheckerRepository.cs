/*
 * Lists completeness checkers as ID and name pairs. It reads them through the MP5DB context for
 * the database ID given to the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class CompletenessCheckerRepository :baseMP5DBRepository
    {
        public CompletenessCheckerRepository(int databaseId)
            : base(databaseId)
        {
        }

        public IReadOnlyList<IDAndName> GetCompletenessCheckers()
        {
            // The thread's UI culture name is passed to the procedure. Each ID is taken from the
            // row's lMonitoringScheduleID column.
            return MP5DB.usp_CompletenessChecker_List(System.Threading.Thread.CurrentThread.CurrentUICulture.Name)
                .Select(x => new IDAndName
                {
                    ID = x.lMonitoringScheduleID,
                    Name = x.sName
                }).ToList();
        }
    }
}
