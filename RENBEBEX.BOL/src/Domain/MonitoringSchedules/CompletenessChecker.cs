/*
 * A monitoring schedule whose IsCompletenessChecker reads true instead of false.
 */
namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class CompletenessChecker: MonitoringSchedule {
        public override bool IsCompletenessChecker {
            get { return true; }
        }
    }
}
