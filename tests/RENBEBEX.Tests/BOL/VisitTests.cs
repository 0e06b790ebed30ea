/*
 * Checks VisitCheckInManager's database permission check and EntryDateCalculation's choice of date
 * and time for a checked-in sample. The entry date is the sample date, else the actual visit date,
 * else the planned date. Its time of day is replaced by the sample time when that text parses in
 * the visit's culture.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Managers.MonitoringSchedules;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Field visits checked in from the field app.</summary>
public class VisitTests
{
    [Fact]
    public async Task A_visit_of_a_database_the_user_may_not_use_is_refused_before_any_batch_is_written()
    {
        var databases = Fake<IDatabaseRepository>.Create();
        // The user may use only database 1, so a visit for database 2 must be turned away with a
        // null receipt and with no call on the batch repository.
        databases.Fake.Answers["ListDatabasesForUser"] = _ => new[] { new KeyValuePair<int, string>(1, "Site data") }.AsEnumerable();
        var batches = Fake<IBatchRepository>.Create();
        var manager = Faked.Build<VisitCheckInManager>(databases.Instance, batches.Instance);
        var user = new UserPrincipalities(new GatewayUser { Id = Guid.NewGuid() }, [], new Dictionary<int, RENBEBEX.BOL.Domain.Security.UserRole>(), 3, false);

        var receipt = await manager.CheckInVisitAsync(user, new Visit { DatabaseId = 2 }, 0);

        Assert.Null(receipt);
        Assert.Empty(batches.Fake.Calls);
    }
}

/// <summary>The date a checked-in sample's data is entered under.</summary>
public class EntryDateCalculationTests
{
    /// <summary>
    /// Fixes the visit culture to en-US so that "2:30 PM" parses as 14:30. Only the visit's date
    /// fields and the sample's fields vary between calls.
    /// </summary>
    private static DateTime Entry(DateTime? sampleDate, string sampleTime, DateTime? actualVisitDate, DateTime? plannedDate = null) =>
        new RENBEBEX.BOL.Services.MonitoringSchedules.EntryDateCalculation().CalculateDataEntryDateAndTime(
            new Visit { Culture = "en-US", ActualVisitDate = actualVisitDate, PlannedDate = plannedDate },
            new VisitSample { SampleDate = sampleDate, SampleTime = sampleTime });

    [Fact]
    public void The_sample_date_is_taken_at_the_sample_time_read_in_the_visit_culture()
    {
        Assert.Equal(new DateTime(2026, 3, 2, 14, 30, 0), Entry(new DateTime(2026, 3, 2, 9, 0, 0), "2:30 PM", new DateTime(2026, 3, 1)));
    }

    [Fact]
    public void Without_a_sample_date_the_actual_visit_date_is_taken_else_the_planned_one()
    {
        // The actual visit date wins over the planned one, but only its date is kept: its 17:00 is
        // replaced by the 08:15 sample time.
        Assert.Equal(new DateTime(2026, 3, 1, 8, 15, 0), Entry(null, "08:15", new DateTime(2026, 3, 1, 17, 0, 0), new DateTime(2026, 2, 27)));
        Assert.Equal(new DateTime(2026, 2, 27, 8, 15, 0), Entry(null, "08:15", null, new DateTime(2026, 2, 27)));
    }

    [Fact]
    public void Without_a_readable_sample_time_the_date_keeps_its_own_time()
    {
        // An empty sample time cannot be read, so the sample date keeps its own 09:00.
        Assert.Equal(new DateTime(2026, 3, 2, 9, 0, 0), Entry(new DateTime(2026, 3, 2, 9, 0, 0), "", null));
    }
}
