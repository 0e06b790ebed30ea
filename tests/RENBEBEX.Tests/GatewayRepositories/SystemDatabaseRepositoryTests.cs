using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Databases;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Repositories.SystemDatabases;
using Xunit;

namespace RENBEBEX.Tests.GatewayRepositories
{
    public class SystemDatabaseRepositoryTests
    {
        /// <summary>
        /// Every connection check reports Red, as though no server answers.
        /// </summary>
        private sealed class UnreachableDatabase : ISystemCheckDatabaseRepository
        {
            public CheckState CheckGatewayDatabaseConnection(DatabaseDetails details) => new() { Status = StatusColour.Red };
            public CheckState CheckDataDatabaseConnection(DatabaseDetails details) => new() { Status = StatusColour.Red };
        }

        [Fact]
        public void AddNewDatabase_WhoseConnectionCheckFails_IsASaveError_AndTouchesNoGatewayRow()
        {
            var built = false;
            // The flag records whether the context was ever built. Returning null is harmless
            // because the test expects the factory never to run.
            var repository = new SystemDatabaseRepository(new Lazy<GatewayContext>(() => { built = true; return null; }), GatewayMappingProfileTests.Configuration.CreateMapper(), new UnreachableDatabase());

            var result = repository.AddNewDatabaseToGateway(new DatabaseDetails { Server = " localhost ", Database = "MP ", DisplayName = "MP" });

            // A failed connection check must stop the add before any gateway write, giving
            // SaveError, id 0 and no context built.
            Assert.Equal((DatabaseStatus.SaveError, 0, false), (result.Item1, result.Item2, built));
        }
    }
}
