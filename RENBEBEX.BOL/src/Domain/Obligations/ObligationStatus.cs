/*
 * Holds one obligation status report covering a From-to-To period, and rolls its condition
 * breakdowns up into three whole-number percentages: compliance, monitoring and tasks. Each total
 * sums the raw counts across all breakdowns, skipping nulls, and divides once. The result is
 * therefore weighted by count rather than being an average of each breakdown's own percentage. For
 * example, 1 of 2 and 9 of 10 obtained schedules pool to 10 of 12, which gives 83, not 70.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Obligations
{
    public class ObligationStatus
    {
        public int Id { get; set; }

        public int ObligationId { get; set; }

        public int DatabaseId { get; set; }

        public string FullTitle { get; set; } = string.Empty;

        public string ReportName { get; set; } = string.Empty;

        public DateTime From { get; set; }

        public DateTime To { get; set; }

        public bool IsSetup { get; set; }

        public ICollection<ObligationConditionBreakdown> Breakdowns { get; } = [];
        public long TotalCompliantPercentage
        {
            get
            {
                // Both totals start null rather than 0, so the code can tell "no breakdown
                // reported a count" apart from counts that sum to zero.
                var totalDataPoints = (long?)null;
                var totalExceedances = (long?)null;
                foreach (var breakdown in this.Breakdowns)
                {
                    // A breakdown's breaches are added even when its data points are null, so the
                    // two totals can draw on different breakdowns.
                    if (breakdown.ComplianceBreaches != null)
                    {
                        totalExceedances = (totalExceedances ?? 0) + breakdown.ComplianceBreaches;
                    }

                    if (breakdown.ComplianceDataPoints != null)
                    {
                        totalDataPoints = (totalDataPoints ?? 0) + breakdown.ComplianceDataPoints;
                    }
                }

                // Breaches are not looked at when totalDataPoints is null, so breaches reported
                // with no data points at all still read as 100.
                if (totalDataPoints == null || ((totalExceedances ?? 0) == 0 && totalDataPoints == 0))
                {
                    return 100;
                }

                // Convert.ToInt64 rounds to the nearest whole number, with halves going to the
                // even number. For example, 2 breaches over 20 data points gives 100 × 0.9 = 90,
                // and 1 breach over 3 gives 66.67, which becomes 67.
                return global::System.Convert.ToInt64((100.0 * (1.0 - (double)(totalExceedances ?? 0) / (double)totalDataPoints)));
            }
        }

        public long TotalMonitoringPercentage
        {
            get
            {
                // A total that stays null means no breakdown reported that count. A null obtained
                // total is read as 0 in the division below.
                var totalObtainedSchedules = (long?)null;
                var totalExpectedSchedules = (long?)null;
                foreach (var breakdown in this.Breakdowns)
                {
                    if (breakdown.ObtainedSchedules != null)
                    {
                        totalObtainedSchedules = (totalObtainedSchedules ?? 0) + breakdown.ObtainedSchedules;
                    }

                    if (breakdown.ExpectedSchedules != null)
                    {
                        totalExpectedSchedules = (totalExpectedSchedules ?? 0) + breakdown.ExpectedSchedules;
                    }
                }

                // If nothing is expected, the result is 100, whether or not some schedules were
                // obtained.
                if (totalExpectedSchedules == null || totalExpectedSchedules == 0)
                {
                    return 100;
                }

                // For example, 3 obtained out of 4 expected gives 75. The result is not capped, so
                // 5 obtained out of 4 expected gives 125.
                return global::System.Convert.ToInt64((100.0 * ((double)(totalObtainedSchedules ?? 0) / (double)totalExpectedSchedules)));
            }
        }
        public long TotalTasksPercentage
        {
            get
            {
                var totalTasksRun = (long?)null;
                var totalTasksComplete = (long?)null;
                foreach (var breakdown in this.Breakdowns)
                {
                    if (breakdown.TasksRun != null)
                    {
                        totalTasksRun = (totalTasksRun ?? 0) + breakdown.TasksRun;
                    }
                    if (breakdown.TasksCompleted != null)
                    {
                        totalTasksComplete = (totalTasksComplete ?? 0) + breakdown.TasksCompleted;
                    }
                }

                // No tasks run reads as 100 rather than 0, whether or not some tasks were completed.
                if (totalTasksRun == null || totalTasksRun == 0)
                {
                    return 100;
                }

                // For example, 2 of 3 tasks completed gives 66.67, which rounds to 67, the same
                // rounding as the other totals.
                return global::System.Convert.ToInt64((100.0 * ((double)(totalTasksComplete ?? 0) / (double)totalTasksRun)));
            }
        }
    }
}
