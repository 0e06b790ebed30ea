/*
 * Computes a reporting window from an obligation status widget's settings and fetches the
 * condition status breakdown for that window. CalculateStartAndEndDates turns a period (week,
 * month, quarter or year) and a placement (current or last) into a start and end relative to
 * GetNow. It then trims the end to the last second of today. ReportDataAsync takes a start and end
 * tuple of that shape and passes it on, with the obligation id and the hide-no-associations flag.
 * The receiving repository is resolved for the given database id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Dashboards.ObligationStatusWidget;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;

namespace RENBEBEX.BOL.Managers.Obligations
{
    /// <summary>
    /// Obligation Condition Report Manager
    /// </summary>
    public class ObligationConditionReportManager : IObligationConditionReportManager
    {
        private const int _numberOfMonthsInAQuarter = 3;
        private const int _numberOfDaysInAWeek = 7;
        /// <summary>
        /// Resolves a repository for a database id; ReportDataAsync calls it on every request.
        /// </summary>
        private readonly Func<int, IObligationConditionRepository> _obligationConditionRepositoryFunc;

        /// <summary>
        /// Constructor for Obligation Condition Report Manager
        /// </summary>
        /// <param name="obligationConditionRepositoryFunc"></param>
        public ObligationConditionReportManager(
            Func<int, IObligationConditionRepository> obligationConditionRepositoryFunc)
        {
            _obligationConditionRepositoryFunc = obligationConditionRepositoryFunc;
        }

        /// <summary>
        /// Calculate Obligation Condition Status
        /// </summary>
        /// <param name="databaseId"></param>
        /// <param name="settings"></param>
        /// <param name="startEnd"></param>
        /// <returns></returns>
        public Task<IEnumerable<ObligationConditionBreakdown>> ReportDataAsync(int databaseId,
            ObligationStatusWidgetSettings settings, Tuple<DateTime, DateTime> startEnd)
        {
            var obligationConditionRepository = _obligationConditionRepositoryFunc(databaseId);
            // The repository's task is returned without awaiting, so its exceptions surface when
            // the caller awaits.
            return obligationConditionRepository.StatusReportAsync(settings.ObligationId, startEnd.Item1,
                startEnd.Item2, settings.HideNoAssociations);
        }

        /// <summary>
        /// Calculates the start and end dates.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns>Tuple&lt;DateTime, DateTime&gt; - the start date and end date</returns>
        public Tuple<DateTime, DateTime> CalculateStartAndEndDates(ObligationStatusWidgetSettings settings)
        {
            // Captured once so that every derived date and the final trim use the same instant.
            DateTime now = GetNow();
            DateTime start = now;
            DateTime end = now;

            switch (settings.DatePeriod)
            {
                case DatePeriod.Week:
                    // Depends on the current culture, so the same moment can give different week
                    // windows under different cultures.
                    var firstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;

                    start = new DateTime(now.Year, now.Month, now.Day);

                    // Steps back at most six days; with Monday as the first day, a Wednesday moves
                    // back two days to Monday midnight.
                    while (start.DayOfWeek != firstDayOfWeek)
                    {
                        start = start.AddDays(-1);
                    }

                    switch (settings.DatePeriodPlacement)
                    {
                        case DatePeriodPlacement.Current:
                            end = start.AddDays(_numberOfDaysInAWeek);
                            end = end.AddSeconds(-1);
                            break;
                        case DatePeriodPlacement.Last:
                            // The last week ends one second before this week's start. Subtracting
                            // seven days and adding one second lands exactly on the previous first
                            // day at 00:00:00.
                            end = start.AddSeconds(-1);
                            start = end.AddDays(-1 * _numberOfDaysInAWeek).AddSeconds(1);
                            break;
                        default:
                            // Placements other than Current and Last throw here, in each period
                            // branch; unknown periods throw below.
                            throw new NotImplementedException("DatePeriodPlacement not known");
                    }

                    break;
                case DatePeriod.Month:
                    start = new DateTime(now.Year, now.Month, 1);

                    switch (settings.DatePeriodPlacement)
                    {
                        case DatePeriodPlacement.Current:
                            end = start.AddMonths(1);
                            end = end.AddSeconds(-1);
                            break;
                        case DatePeriodPlacement.Last:
                            // The last month ends one second before the first of this month, and
                            // starts on the first of whichever month that second falls in. This
                            // handles differing month lengths and the step back into the previous
                            // year.
                            end = start.AddSeconds(-1);
                            start = new DateTime(end.Year, end.Month, 1);
                            break;
                        default:
                            throw new NotImplementedException("DatePeriodPlacement not known");
                    }

                    break;
                case DatePeriod.Quarter:

                    // Integer division gives a zero-based quarter index: month 5 gives (5-1)/3 =
                    // 1, so the quarter starts in month 1*3+1 = 4. Month 12 gives 3, so its
                    // quarter starts in month 10.
                    int quarter = ((now.Month - 1) / _numberOfMonthsInAQuarter);
                    start = new DateTime(now.Year, ((quarter * _numberOfMonthsInAQuarter) + 1), 1);

                    switch (settings.DatePeriodPlacement)
                    {
                        case DatePeriodPlacement.Current:
                            end = start.AddMonths(_numberOfMonthsInAQuarter);
                            end = end.AddSeconds(-1);
                            break;
                        case DatePeriodPlacement.Last:
                            // In a quarter starting in month 1, this lands on the last second of
                            // month 12 of the previous year.
                            end = start.AddSeconds(-1);
                            // Going back three months from this quarter's first midnight reaches
                            // the previous quarter's first midnight, because quarter-starting
                            // months all fall on day 1.
                            start = start.AddMonths((-1 * _numberOfMonthsInAQuarter));
                            break;
                        default:
                            throw new NotImplementedException("DatePeriodPlacement not known");
                    }

                    break;
                case DatePeriod.Year:
                    start = new DateTime(now.Year, 1, 1);

                    switch (settings.DatePeriodPlacement)
                    {
                        case DatePeriodPlacement.Current:
                            end = start.AddYears(1);
                            end = end.AddSeconds(-1);
                            break;
                        case DatePeriodPlacement.Last:
                            end = start.AddSeconds(-1);
                            start = new DateTime(end.Year, 1, 1);
                            break;
                        default:
                            throw new NotImplementedException("DatePeriodPlacement not known");
                    }

                    break;
                default:
                    throw new NotImplementedException("DatePeriod unknown");
            }

            // Clamps the end to the last second of today, so a Current window stops at today
            // rather than running to the period's end. Last windows always end before today and
            // pass through unchanged.
            var tempDate = new DateTime(now.Year, now.Month, now.Day);
            tempDate = tempDate.AddDays(1);
            var endOfToday = tempDate.AddSeconds(-1);
            end = end > endOfToday ? endOfToday : end;

            return new Tuple<DateTime, DateTime>(start, end);
        }

        /// <summary>
        /// Gets the now.
        /// </summary>
        /// <returns>DateTime.</returns>
        protected virtual DateTime GetNow()
        {
            // Local time from DateTime.Now; the method is virtual so a subclass can supply a fixed
            // clock.
            return DateTime.Now;
        }
    }
}
