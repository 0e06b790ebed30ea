/*
 * A Visit whose IsCompletenessCheckerVisit always reads true; any assignment throws
 * NotSupportedException, even one that sets true, including one inside an object initialiser.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class CompletenessSummary : Visit
    {
        public override bool IsCompletenessCheckerVisit
        {
            get
            {
                return true;
            }
            set
            {
                throw new NotSupportedException("Can't alter a completeness summary IsCompletenessChecker value");
            }
        }
    }
}
