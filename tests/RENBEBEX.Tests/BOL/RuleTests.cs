/*
 * Pins business rules that need no database. CalendarEventStatusService turns visits and breached
 * data into calendar status codes. AssociatedObjectUpdateService brings a stored set of linked ids
 * in line with a wanted set. The calculation test supplies an in-memory repository, so the update
 * is checked by reading the dictionary afterwards.
 */
using RENBEBEX.BOL.Common.Types;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Services.AssociatedObjects;
using RENBEBEX.BOL.Services.Calendars;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Date, threshold and calculation rules of the business layer.</summary>
public class RuleTests
{
    [Fact]
    public void A_visit_without_a_status_is_future_or_scheduled_by_its_planned_date()
    {
        // Planned dates a whole day either side of now keep the test clear of the boundary,
        // whatever time it runs.
        var future = new Visit { PlannedDate = DateTime.Now.AddDays(1) };
        var past = new Visit { PlannedDate = DateTime.Now.AddDays(-1) };

        Assert.Equal((int)EventStatus.Visit_Future, CalendarEventStatusService.GetStatusCode(future));
        Assert.Equal((int)EventStatus.Visit_Scheduled, CalendarEventStatusService.GetStatusCode(past));
    }

    [Fact]
    public void A_cancelled_status_id_wins_over_the_planned_date()
    {
        var visit = new Visit { PlannedDate = DateTime.Now.AddDays(1), StatusId = (int)VisitStatus.Cancelled };

        Assert.Equal((int)EventStatus.Visit_Cancelled, CalendarEventStatusService.GetStatusCode(visit));
    }

    /// <summary>
    /// Each row pairs an importance with its expected band: 99 stays in Breach_0, 350 lands in
    /// Breach_300 because it is below 400, and a null importance counts as Breach_0.
    /// </summary>
    [Theory]
    [InlineData(null, EventStatus.Breach_0)]
    [InlineData(99, EventStatus.Breach_0)]
    [InlineData(100, EventStatus.Breach_100)]
    [InlineData(350, EventStatus.Breach_300)]
    [InlineData(400, EventStatus.Breach_400)]
    public void A_breach_falls_in_the_highest_threshold_band_its_importance_reaches(int? importance, EventStatus expected)
    {
        Assert.Equal((int)expected, CalendarEventStatusService.GetStatusCode(new BreachedData { Importance = importance }));
    }

    [Fact]
    public async Task Updating_a_calculations_variables_adds_the_new_ones_and_removes_the_dropped_ones()
    {
        var repository = new CalculationVariables { [5] = new List<int> { 1, 2, 3 } };

        // Starting from 1, 2, 3 and asking for 2, 3, 4, the service must add 4 and remove 1. The
        // assertion sorts the list, so it does not depend on the order in which items were added.
        await new AssociatedObjectUpdateService().UpdateAsync(repository, 5, new[] { 2, 3, 4 });

        Assert.Equal(new[] { 2, 3, 4 }, repository[5].OrderBy(x => x));
    }

    /// <summary>
    /// In-memory repository keyed by object id. Each method reads or changes the list under that
    /// key, so an id that was never added throws KeyNotFoundException from the dictionary indexer.
    /// </summary>
    private class CalculationVariables : Dictionary<int, List<int>>, ICalculationVariableRepository
    {
        /// <summary>
        /// ToList hands out a copy, so enumerating the result is not disturbed by later AddAsync
        /// and RemoveAsync calls on the same list.
        /// </summary>
        public Task<IEnumerable<int>> GetForAsync(int objectId) => Task.FromResult<IEnumerable<int>>(this[objectId].ToList());

        public Task AddAsync(int objectId, int item)
        {
            this[objectId].Add(item);
            return Task.CompletedTask;
        }

        public Task RemoveAsync(int objectId, int item)
        {
            this[objectId].Remove(item);
            return Task.CompletedTask;
        }
    }
}
