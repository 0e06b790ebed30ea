/*
 * Tests SystemDatabaseRepository.AddNewDatabaseToGateway. A database whose connection check fails
 * must give SaveError before the lazy GatewayContext is ever built. With a reachable database, the
 * result depends on what the tblDatabase lookups find, and those are scripted per call through
 * ScriptedServer. The second test also installs fake services in the global ServiceLocator and
 * removes them afterwards, even on failure.
 */
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Databases;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.BOL.Managers.Dashboards;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Repositories.SystemDatabases;
using RENBEBEX.Tests.BOL;
using RENBEBEX.Tests.DataRepositories;
using Xunit;

namespace RENBEBEX.Tests.GatewayRepositories
{
    public class SystemDatabaseRepositoryTests
    {
        /// <summary>
        /// Reports both connection checks as red.
        /// </summary>
        private sealed class UnreachableDatabase : ISystemCheckDatabaseRepository
        {
            public CheckState CheckGatewayDatabaseConnection(DatabaseDetails details) => new() { Status = StatusColour.Red };
            public CheckState CheckDataDatabaseConnection(DatabaseDetails details) => new() { Status = StatusColour.Red };
        }

        [Fact]
        public void AddNewDatabase_WhoseConnectionCheckFails_IsASaveError_AndTouchesNoGatewayRow()
        {
            // Set only if the repository asks the lazy for its context; the factory itself returns
            // null.
            var built = false;
            var repository = new SystemDatabaseRepository(new Lazy<GatewayContext>(() => { built = true; return null; }), GatewayMappingProfileTests.Configuration.CreateMapper(), new UnreachableDatabase());

            var result = repository.AddNewDatabaseToGateway(new DatabaseDetails { Server = " localhost ", Database = "MP ", DisplayName = "MP" });

            // Item1 is the status, and Item2 must be 0.
            Assert.Equal((DatabaseStatus.SaveError, 0, false), (result.Item1, result.Item2, built));
        }

        private sealed class ReachableDatabase : ISystemCheckDatabaseRepository
        {
            public CheckState CheckGatewayDatabaseConnection(DatabaseDetails details) => new() { Status = StatusColour.Green };
            public CheckState CheckDataDatabaseConnection(DatabaseDetails details) => new() { Status = StatusColour.Green };
        }

        [Fact]
        public void AddNewDatabase_IsSavedWhenNew_RecoveredWhenItsRowWasDeleted_AndExistsOtherwise()
        {
            // Fake repositories whose GetAll calls answer with empty lists, so the clean-up
            // manager finds no widgets or widget data.
            var widgets = Fake<IDashboardWidgetRepository>.Create();
            widgets.Fake.Answers["GetAll"] = _ => new List<RENBEBEX.BOL.Domain.Dashboards.DashboardWidget>();
            var data = Fake<IDataWidgetRepository>.Create();
            data.Fake.Answers["GetAll"] = _ => new List<RENBEBEX.BOL.Domain.Dashboards.GraphWidgetData>();
            var services = Fake<ICreateServices>.Create();
            // Every Create call on the fake services returns a DashboardDeletedDataCleanUpManager
            // built on those empty fakes.
            services.Fake.Answers["Create"] = _ => new DashboardDeletedDataCleanUpManager(Fake<IGatewayFlagRepository>.Create().Instance, widgets.Instance, _ => data.Instance, Fake<IDataDatabaseRepository>.Create().Instance);

            // Runs one add against a fresh scripted server; rowsFoundInTurn gives, for each
            // tblDatabase lookup in order, the row found, or null for none.
            DatabaseStatus Add(params Dictionary<string, object>?[] rowsFoundInTurn)
            {
                var server = new ScriptedServer();
                var context = new GatewayContext(server.Options<GatewayContext>());
                var turn = 0;
                // turn advances with each lookup, so the first query gets the first entry, and a
                // lookup past the end of the array throws.
                server.Answer("[tblDatabase]", _ => rowsFoundInTurn[turn++] is { } row ? ScriptedServer.RowsOf<tblDatabase>(context, row) : ScriptedServer.RowsOf<tblDatabase>(context));
                var repository = new SystemDatabaseRepository(new Lazy<GatewayContext>(context), GatewayMappingProfileTests.Configuration.CreateMapper(), new ReachableDatabase());
                return repository.AddNewDatabaseToGateway(new DatabaseDetails { Server = "localhost", Database = "MP", DisplayName = "MP" }).Item1;
            }

            // Builds database row 4, matching the added server and database, flagged as deleted or
            // not.
            var row = (bool deleted) => new Dictionary<string, object> { ["lDatabaseId"] = 4, ["Description"] = "MP", ["ServerName"] = "localhost", ["DatabaseName"] = "MP", ["bDeleted"] = deleted };
            // The locator is global, so it is set only around the assertions and cleared in
            // finally, even when an assertion fails.
            ServiceLocator.SetServiceLocator(services.Instance);
            try
            {
                // No row and then a live row gives Saved, a deleted row gives
                // PreviousDatabaseRecovered, and a live row gives DatabaseExists.
                Assert.Equal(new[] { DatabaseStatus.Saved, DatabaseStatus.PreviousDatabaseRecovered, DatabaseStatus.DatabaseExists },
                    new[] { Add(null, row(false)), Add(row(true)), Add(row(false)) });
            }
            finally
            {
                ServiceLocator.SetServiceLocator(null);
            }
        }
    }
}
