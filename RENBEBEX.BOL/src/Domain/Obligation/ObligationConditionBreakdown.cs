/*
 * Holds per-condition counts for compliance data, schedules and tasks, and works out three
 * fractions from them afresh on every read. Each helper returns null when either count is missing
 * or the divisor is 0, apart from one short-circuit case each.
 */
namespace RENBEBEX.BOL.Domain.Obligation
{
    public class ObligationConditionBreakdown
    {
        public int ObligationID { get; set; }
        public string ObligationName { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string ObligationTypeName { get; set; }
        public string IssuingAuthorityName { get; set; }

        public int? ComplianceDataPoints { get; set; }
        public int? ComplianceBreaches { get; set; }
        public int? ExpectedSchedules { get; set; }
        public int? ObtainedSchedules { get; set; }

        public int? TasksRun { get; set; }
        public int? TasksCompleted { get; set; }
        public double? CompliantPercent =>
            CalculateInversePercent(ComplianceBreaches, ComplianceDataPoints);
        public double? SchedulesCompletePercent =>
            CalculatePercent(ObtainedSchedules, ExpectedSchedules);
        public double? TasksCompletePercent =>
            CalculatePercent(TasksCompleted, TasksRun);


        /// <summary>
        /// Calculates a percentage based on the number and divisor submitted
        /// </summary>
        /// <param name="number">The number to be compared to the divisor</param>
        /// <param name="divisor">The number to divide with</param>
        /// <returns>Percent value</returns>
        private static double? CalculatePercent(int? number, int? divisor)
        {
            if (!number.HasValue || !divisor.HasValue)
                return null;

            // Equal counts return 1.0 before the divisor check, so 0 tasks completed out of 0 run
            // gives 1.0, not null.
            if (number == divisor)
            {
                return 1.0;
            }

            // The result is a fraction, not scaled by 100: 3 of 4 gives 0.75, and a count above
            // the divisor gives more than 1.
            return divisor == 0 ? (double?)null : number.Value / (double)divisor.Value;
        }

        private static double? CalculateInversePercent(int? number, int? divisor)
        {
            if (!number.HasValue || !divisor.HasValue)
                return null;

            // Only two zeros short-circuit here. Otherwise 2 breaches in 8 points gives 1 - 2/8 =
            // 0.75, 0 in 5 gives 1.0, and 3 in 0 gives null.
            if (number == 0 && divisor == 0)
            {
                return 1.0;
            }

            return divisor == 0 ? (double?)null : 1.0- number.Value / (double)divisor.Value;
        }

    }
}
