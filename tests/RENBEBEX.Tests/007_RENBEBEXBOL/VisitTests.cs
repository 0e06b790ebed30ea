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
        databases.Fake.Answers["ListDatabasesForUser"] = _ => new[] { new KeyValuePair<int, string>(1, "Site data") }.AsEnumerable();
        var batches = Fake<IBatchRepository>.Create();
        var manager = Faked.Build<VisitCheckInManager>(databases.Instance, batches.Instance);
        var user = new UserPrincipalities(new GatewayUser { Id = Guid.NewGuid() }, [], new Dictionary<int, RENBEBEX.BOL.Domain.Security.UserRole>(), 3, false);

        var receipt = await manager.CheckInVisitAsync(user, new Visit { DatabaseId = 2 }, 0);

        Assert.Null(receipt);
        Assert.Empty(batches.Fake.Calls);
    }
}
