/*
 * Checks that ProcedureUserStore saves a role added to a user as an Entity Framework insert into
 * AspNetUserRoles. It also checks that the user's own update goes through the usp_User_Save
 * procedure and not an UPDATE of AspNetUsers.
 */
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Entities.Roles;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.DAL.Gateway.Repositories.Users;
using RENBEBEX.Tests.DataRepositories;
using Xunit;

namespace RENBEBEX.Tests.GatewayRepositories
{
    public class ProcedureUserStoreTests
    {
        [Fact]
        public async Task RoleAddedToAUser_IsSavedByTheUsersUpdate_BesideTheProcedure()
        {
            var server = new ScriptedServer();
            using var context = new GatewayContext(server.Options<GatewayContext>());
            var user = new AspNetUser { Id = Guid.NewGuid(), UserName = "anna" };
            // The role lookup must find ADMIN by its normalized name, and usp_User_Save must
            // answer with the user's Id for UpdateAsync to finish.
            server.Answer("AspNetRoles", ScriptedServer.RowsOf<AspNetRole>(context, new Dictionary<string, object> { ["Id"] = Guid.NewGuid(), ["NormalizedName"] = "ADMIN" }))
                .Answer("usp_User_Save", ScriptedServer.Rows(["Id"], [user.Id]));
            using var store = new ProcedureUserStore(context);

            // As UserManager.AddToRoleAsync: the store adds the role row, then updates the user.
            await store.AddToRoleAsync(user, "ADMIN");
            await store.UpdateAsync(user);

            // The role row is written by the update that follows, since AddToRoleAsync alone only
            // adds it.
            Assert.Contains(server.Commands, c => c.Text.Contains("INSERT INTO [AspNetUserRoles]"));
            // No UPDATE of AspNetUsers may appear, because the user row is saved by the procedure.
            Assert.DoesNotContain(server.Commands, c => c.Text.Contains("UPDATE [AspNetUsers]"));
        }
    }
}
