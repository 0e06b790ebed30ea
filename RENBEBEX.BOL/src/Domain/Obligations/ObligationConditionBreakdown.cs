/*
 * Holds the counts for one condition of an obligation and derives three nullable percentages from
 * them: compliance from breaches over data points, schedules obtained over expected, and tasks
 * completed over run. A null count on either side makes that percentage null.
 */
namespace RENBEBEX.BOL.Domain.Obligations
{
    public class ObligationConditionBreakdown
    {
        public int ObligationID { get; set; }
        public string ObligationName { get; set; }

        public int Id { get; set; }
        
        public string Name { get; set; }

        public string ObligationTypeName { get; set; }

        public string IssuingAuthorityName { get; set; }

        public long? ComplianceDataPoints { get; set; }

        public long? ComplianceBreaches { get; set; }

        public long? ExpectedSchedules { get; set; }

        public long? ObtainedSchedules { get; set; }

        public long? TasksRun { get; set; }

        public long? TasksCompleted { get; set; }

        /// <summary>
        /// Uses the inverse form: 1 breach out of 4 data points gives 100 × (1 − 0.25) = 75.
        /// </summary>
        public double? CompliantPercent => CalculateInversePercent(this.ComplianceBreaches, this.ComplianceDataPoints);

        public double? SchedulesCompletePercent => CalculatePercent(this.ObtainedSchedules, this.ExpectedSchedules);

        public double? TasksCompletePercent => CalculatePercent(this.TasksCompleted, this.TasksRun);

        /// <summary>
        /// Equal counts return 100 before the zero check, so 0 of 0 gives 100 while 5 of 0 gives
        /// null. Otherwise 3 of 4 gives 75.0. The result is not capped, so 6 of 4 gives 150.
        /// </summary>
        private static double? CalculatePercent(long? number, long? divisor)
        {
            if (number == null || divisor == null)
            {
                return null;
            }
            if (number == divisor)
            {
                return 100.0;
            }
            if (divisor == 0)
            {
                return null;
            }
            return 100.0 * number.Value / divisor.Value;
        }

        /// <summary>
        /// Only 0 breaches over 0 data points returns 100 early. Equal non-zero counts fall
        /// through, so 3 of 3 gives 0. Any other zero divisor gives null, and more breaches than
        /// data points gives a negative value, such as 5 of 4 giving −25.
        /// </summary>
        private static double? CalculateInversePercent(long? number, long? divisor)
        {
            if (number == null || divisor == null)
            {
                return null;
            }
            if (number == 0 && divisor == 0)
            {
                return 100.0;
            }

            if (divisor == 0)
            {
                return null;
            }
            return 100.0 * (1.0 - ((double)number.Value / (double)divisor.Value));
        }
    }
}
