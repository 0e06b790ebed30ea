/*
 * Summarises obligation condition breakdowns for a status widget as three whole-number
 * percentages: compliance, monitoring and tasks. Each percentage property walks the Breakdowns
 * sequence again on every read and sums its two nullable counters as long values. A sum stays null
 * when no breakdown supplied that counter, which the getters treat differently from a zero.
 * Breakdowns is set only in the constructor, while callers set the ids, date range, report, title
 * and setup flag.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class ObligationConditionStatusWidgetViewModel
    {
        /// <summary>
        /// Stores the given sequence as it is and starts IsSetup at false; a null sequence is not
        /// checked here, and reading any percentage would then throw from its foreach.
        /// </summary>
        public ObligationConditionStatusWidgetViewModel(IEnumerable<ObligationConditionBreakdown> breakdowns)
        {
            Breakdowns = breakdowns;
            IsSetup = false;
        }

        /// <summary>
        /// The private setter leaves the constructor as the only place that assigns it; each
        /// percentage getter enumerates it afresh, so a lazy sequence runs again on every read.
        /// </summary>
        public IEnumerable<ObligationConditionBreakdown> Breakdowns { get; private set; }

        /// <summary>
        /// Set by callers; nothing in this class reads the ids, dates, report or title.
        /// </summary>
        public int WidgetId { get; set; }
        public int ObligationId { get; set; }
        public int DatabaseId { get; set; }

        public DateTime From { get; set; }

        public DateTime To { get; set; }

        public ReportFile Report { get; set; }
        public bool IsSetup { get; set; }

        public string FullTitle { get; set; }

        /// <summary>
        /// Percentage of data points without a compliance breach; for example, 3 breaches over 60
        /// points gives 100 * (1 - 0.05) = 95.
        /// </summary>
        public int TotalCompliantPercentage
        {
            get
            {
                // Both sums start as null and become numbers only when some breakdown supplies a
                // value, so the check below can tell no data apart from a zero count.
                var dataPoints = default(long?);
                var breaches = default(long?);
                foreach (var breakdown in Breakdowns)
                {
                    if (breakdown.ComplianceBreaches != null)
                    {
                        breaches = (breaches ?? 0) + breakdown.ComplianceBreaches.Value;
                    }

                    if (breakdown.ComplianceDataPoints != null)
                    {
                        dataPoints = (dataPoints ?? 0) + breakdown.ComplianceDataPoints.Value;
                    }
                }

                // Returns 100 when no breakdown gave a data point count, or when both points and
                // breaches total zero.
                if (dataPoints == null || (dataPoints.Value == 0 && (breaches ?? 0) == 0))
                {
                    // No types, set to met (100%)
                    return 100;
                }

                // Convert.ToInt32 rounds to the nearest integer with ties going to even; for
                // example, 1 breach over 8 points gives 87.5, which becomes 88.
                return Convert.ToInt32(100 * (1 - ((double)(breaches ?? 0) / dataPoints.Value)));
            }
        }

        /// <summary>
        /// Percentage of expected schedules actually obtained; for example, 45 obtained of 50
        /// expected gives 90.
        /// </summary>
        public int TotalMonitoringPercentage
        {
            get
            {
                var expectedSchedules = default(long?);
                var actualSchedules = default(long?);

                foreach (var breakdown in Breakdowns)
                {
                    if (breakdown.ObtainedSchedules != null)
                    {
                        actualSchedules = (actualSchedules ?? 0) + breakdown.ObtainedSchedules.Value;
                    }

                    if (breakdown.ExpectedSchedules != null)
                    {
                        expectedSchedules = (expectedSchedules ?? 0) + breakdown.ExpectedSchedules.Value;
                    }
                }

                // No expected schedules reported, or zero expected, counts as fully met.
                if (expectedSchedules == null || expectedSchedules.Value == 0)
                {
                    // No types, set to met (100%)
                    return 100;
                }

                // Not capped at 100, so 55 obtained of 50 expected gives 110; if no breakdown
                // reported obtained schedules, the result is 0.
                return Convert.ToInt32(100 * ((double)(actualSchedules ?? 0) / expectedSchedules.Value));
            }
        }

        /// <summary>
        /// Percentage of run tasks that completed; for example, 7 completed of 9 run gives 77.8,
        /// which rounds to 78.
        /// </summary>
        public int TotalTasksPercentage
        {
            get
            {
                var runTasks = default(long?);
                var completedTasks = default(long?);
                foreach (var breakdown in Breakdowns)
                {
                    if (breakdown.TasksRun != null)
                    {
                        runTasks = (runTasks ?? 0) + breakdown.TasksRun.Value;
                    }

                    if (breakdown.TasksCompleted != null)
                    {
                        completedTasks = (completedTasks ?? 0) + breakdown.TasksCompleted.Value;
                    }
                }

                // No run tasks reported, or zero run, counts as fully met.
                if (runTasks == null || runTasks.Value == 0)
                {
                    // No types, set to met (100%)
                    return 100;
                }

                // If no breakdown reported completed tasks, the sum counts as 0 and the result is
                // 0, provided some tasks were run.
                return Convert.ToInt32(100 * ((double)(completedTasks ?? 0) / runTasks.Value));
            }
        }
    }
}
