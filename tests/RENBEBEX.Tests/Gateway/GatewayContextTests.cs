/*
 * The builder tests check that Build without arguments reads ConnectionStrings:Gateway, targets
 * SQL Server, turns on MultipleActiveResultSets and maps both user and dashboard entities. Build
 * given a string uses that string as it stands. The rule tests pin how SQL parameters are made,
 * the online window of a user, and that an unreachable server surfaces as SqlException. They also
 * check that saving an e-mail rule marks its id as an output.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.Tests.DataRepositories;
using Xunit;

namespace RENBEBEX.Tests.Gateway
{
    public class EFGatewayContextBuilderTests
    {
        /// <summary>
        /// Builds a configuration holding only the gateway connection string, the one key the
        /// builder reads.
        /// </summary>
        static IConfiguration Settings(string gateway) =>
            new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["ConnectionStrings:Gateway"] = gateway })
                .Build();

        [Fact]
        public void Build_TakesGatewaySetting_ForSqlServer_AndBuildsTheModel()
        {
            using var context = new EFGatewayContextBuilder(Settings("Server=localhost;Database=Gateway")).Build();

            Assert.True(context.Database.IsSqlServer());
            var used = new SqlConnectionStringBuilder(context.Database.GetConnectionString());
            // The setting names no MultipleActiveResultSets, yet the used string has it true, so
            // Build adds it.
            Assert.Equal(("localhost", "Gateway", true), (used.DataSource, used.InitialCatalog, used.MultipleActiveResultSets));
            Assert.NotNull(context.Model.FindEntityType(typeof(AspNetUser)));
            Assert.NotNull(context.Model.FindEntityType(typeof(tblDashboard)));
        }

        [Fact]
        public void Build_GivenStringWithMars_KeepsIt()
        {
            const string given = "Server=localhost;Database=Other;MultipleActiveResultSets=False";

            // The configured string is a placeholder that could not be parsed as a server; the
            // test passes only because Build(given) ignores it.
            using var context = new EFGatewayContextBuilder(Settings("unused")).Build(given);

            var used = new SqlConnectionStringBuilder(context.Database.GetConnectionString());
            // An explicit MultipleActiveResultSets=False survives, unlike the default case where
            // Build turns it on.
            Assert.Equal(("Other", false), (used.InitialCatalog, used.MultipleActiveResultSets));
        }
    }

    public class GatewayRulesTests
    {
        [Fact]
        public void CreateSqlParameter_NullAndEmptyNullable_SendDbNull_WithGivenType()
        {
            // A null value becomes DBNull.Value while still keeping the declared SqlDbType.
            var fromNull = GatewayContext.CreateSqlParameter("psName", null, SqlDbType.NVarChar);
            var fromValue = GatewayContext.CreateSqlParameter("plId", 5, SqlDbType.Int);

            Assert.Equal(DBNull.Value, fromNull.Value);
            Assert.Equal(SqlDbType.NVarChar, fromNull.SqlDbType);
            Assert.Equal("plId", fromValue.ParameterName);
            Assert.Equal(5, fromValue.Value);
        }

        [Fact]
        public void AspNetUser_IsOnline_OnlyWithinTwentyMinutesOfLastActivity()
        {
            // 19 and 21 minutes sit either side of the twenty-minute limit; a user with no
            // activity date counts as offline.
            Assert.True(new AspNetUser { LastActivityDate = DateTimeOffset.UtcNow.AddMinutes(-19) }.IsOnline);
            Assert.False(new AspNetUser { LastActivityDate = DateTimeOffset.UtcNow.AddMinutes(-21) }.IsOnline);
            Assert.False(new AspNetUser().IsOnline);
        }

        [Fact]
        public void GetMP5Database_WithoutServer_ReportsTheMissingServer()
        {
            var settings = new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["ConnectionStrings:Gateway"] = "Server=localhost,1;Database=Gateway;Connect Timeout=2;TrustServerCertificate=True" })
                .Build();

            Assert.ThrowsAny<SqlException>(() => GatewayDatabase.GetMP5Database(1, settings));
        }

        [Fact]
        public void SaveEmailRule_MarksTheRuleIdAsOutput_SoTheProcedureCanReturnIt()
        {
            var server = new ScriptedServer();
            using var context = new GatewayContext(server.Options<GatewayContext>());

            context.SaveEmailRule(0, "rule", new UpdateParameters { UserId = Guid.NewGuid() }, "", "", "", "", 1, 2, false, false, 0);

            // The id goes as OUT so the procedure can write the new rule's id back; 0 is passed
            // for a new rule.
            Assert.StartsWith("dbo.usp_EmailRule_Save @plEmailRuleId OUT,", server.Commands.Single().Text);
        }
    }
}
