/*
 * Each test answers one procedure or table query on a scripted server and runs one gateway
 * repository over the real GatewayContext. It then checks the values the repository sent and how
 * the answer rows come back as domain objects. Mapped repositories share the mapper from
 * GatewayMappingProfileTests, so these tests also exercise those profiles. Context gives a lazy
 * context for repositories that create it on demand; other tests pass an already built one so the
 * answer can use its model.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Repositories;
using RENBEBEX.DAL.Gateway.Repositories.Dashboards;
using RENBEBEX.Tests.DataRepositories;
using Xunit;
using SecurityRole = RENBEBEX.BOL.Domain.Enums.Security.Role;

namespace RENBEBEX.Tests.GatewayRepositories
{
    /// <summary>
    /// Gateway repositories run through the real gateway context against a scripted server (no SQL
    /// Server).
    /// </summary>
    public class ScriptedGatewayRepositoryTests
    {
        /// <summary>
        /// The context is created only when the repository first reads Value.
        /// </summary>
        private static Lazy<GatewayContext> Context(ScriptedServer server) => new(() => new GatewayContext(server.Options<GatewayContext>()));

        /// <summary>
        /// Builds a principal named anna with a fresh id and the given database roles.
        /// </summary>
        private static UserPrincipalities Principalities(Dictionary<int, UserRole> roles) =>
            new(new GatewayUser { Id = Guid.NewGuid(), Username = "anna" }, [], roles, 12, false);

        [Fact]
        public async Task DashboardsForUser_AdminFlag_ComesFromTheGlobalRole_AndIsOffWithoutOne()
        {
            var server = new ScriptedServer();
            using var context = new GatewayContext(server.Options<GatewayContext>());
            server.Answer("usp_Dashboard_GetForUser", ScriptedServer.RowsOf<RENBEBEX.DAL.Gateway.Results.Dashboards.DashboardResult>(context));
            var repository = new DashboardRepository(new Lazy<GatewayContext>(context), GatewayMappingProfileTests.Configuration.CreateMapper());

            // The first call holds the global administrator role under GlobalDatabaseId, and the
            // second holds it only under database 3.
            await repository.GetForUserAsync(Principalities(new() { [UserPrincipalities.GlobalDatabaseId] = new UserRole { RoleName = SecurityRole.IXNEDEXGlobalAdministrator.ToString() }, [3] = new UserRole { RoleName = "Admin" } }), false);
            await repository.GetForUserAsync(Principalities(new() { [3] = new UserRole { RoleName = SecurityRole.IXNEDEXGlobalAdministrator.ToString() } }), false);

            // The third parameter is the admin flag. It is true only when the global entry holds
            // the role, so the same role under an ordinary database gives false.
            Assert.Equal(new object[] { true, false }, server.Commands.Select(c => c.Values[2]));
        }

        [Fact]
        public async Task AutoReplyRecipients_AreTheOutgoingEmailsRecipientRows_WithTheirContactAndAddress()
        {
            var server = new ScriptedServer();
            using var context = new GatewayContext(server.Options<GatewayContext>());
            server.Answer("usp_OutgoingEmail_ListRecipients", ScriptedServer.RowsOf<RENBEBEX.DAL.Gateway.Results.Emails.OutgoingEmailRecipientResult>(context,
                new Dictionary<string, object> { ["lEmailRecipientID"] = 3, ["lEmailId"] = 9, ["lContactID"] = 4, ["sContact"] = "Ann", ["sEmail"] = "ann@site", ["yAttempt"] = (byte)2 }));
            var repository = new RENBEBEX.DAL.Gateway.Repositories.Emails.AutoResponderEmailRecipientRepository(new Lazy<GatewayContext>(context), GatewayMappingProfileTests.Configuration.CreateMapper());

            var recipient = (await repository.ForEmailAsync(9)).Single();

            // The one value sent is the e-mail id 9, the same as the EmailId read back.
            Assert.Equal((9, 3, 9, 4, "Ann", "ann@site", (byte)2), ((int)server.Commands.Single().Values.Single(), recipient.Id, recipient.EmailId, recipient.ContactId, recipient.Name, recipient.Email, recipient.Attempts));
        }

        [Fact]
        public async Task UsersWithAccessToDatabase_CallsTheProcedureWithTheDatabaseId_AndReadsItsColumn()
        {
            var user = Guid.NewGuid();
            var server = new ScriptedServer().Answer("sproc_GetAllUsersWithAccessToDatabase", ScriptedServer.Rows(["UserId"], [user]));

            var users = await new DataDatabaseRepository(Context(server)).GetUsersWithAccessToDatabaseAsync(7);

            // The database id goes as the single positional parameter @p0, and the UserId column
            // is returned as a plain Guid.
            Assert.Equal(("dbo.sproc_GetAllUsersWithAccessToDatabase @p0", 7, user), (server.Commands.Single().Text, server.Commands.Single().Values.Single(), users.Single()));
        }

        [Fact]
        public async Task RolePermissionLevel_IsTheRoleRowsLevel_AndZeroForAnUnknownRole()
        {
            var role = Guid.NewGuid();
            var server = new ScriptedServer();
            using var context = new GatewayContext(server.Options<GatewayContext>());
            // The answer depends on the parameters: only a query carrying the known role id gets
            // its row.
            server.Answer("AspNetRoles", values => values.Contains(role)
                ? ScriptedServer.RowsOf<RENBEBEX.DAL.Gateway.Entities.Roles.AspNetRole>(context, new Dictionary<string, object> { ["Id"] = role, ["Name"] = "Manager", ["yPermissionLevel"] = (byte)3 })
                : ScriptedServer.RowsOf<RENBEBEX.DAL.Gateway.Entities.Roles.AspNetRole>(context));
            var repository = new RENBEBEX.DAL.Gateway.Repositories.Security.RolePermissionRepository(new Lazy<GatewayContext>(context));

            // A role with no row reads as permission level 0 instead of failing.
            Assert.Equal((3, 0), (await repository.GetPermissionLevelAsync(role), await repository.GetPermissionLevelAsync(Guid.NewGuid())));
        }

        [Fact]
        public void RootDatabaseRepository_DatabasesForUser_ListsByTheUsersId_NamesFromTheListRows()
        {
            var server = new ScriptedServer().Answer("usp_Database_ListForUser", ScriptedServer.Rows(["Id", "Name"], [4, "North site"]));
            var principalities = Principalities([]);

            var databases = new RENBEBEX.BOL.EF_Repositories.GatewayDatabaseRepository(Context(server).Value).ListDatabasesForUser(principalities).ToList();

            // The one value sent is the principal's user id; the Id and Name columns become each
            // database's id and name.
            Assert.Equal((principalities.GetUserId(), 4, "North site"), ((Guid)server.Commands.Single().Values.Single(), databases.Single().Id, databases.Single().Name));
        }
    }
}
