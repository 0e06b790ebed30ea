/*
 * Covers one path each of UserEditingManager and UserConfigurationManager, built with Faked. The
 * fakes' Answers tables supply return values by method name, and their Calls lists record which
 * methods ran.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Managers.Users;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Users: editing an account and reading its selections.</summary>
public class UserTests
{
    [Fact]
    public async Task An_edit_whose_password_is_only_spaces_keeps_the_current_password()
    {
        var users = Fake<IUserManager>.Create();
        // The lookups are answered with a blank current user and empty role and group lists.
        users.Fake.Answers["GetUserAsync"] = _ => new GatewayUser();
        var roles = Fake<IRoleManager>.Create();
        roles.Fake.Answers["GetAll"] = _ => Enumerable.Empty<Role>();
        var groups = Fake<IUserGroupManager>.Create();
        groups.Fake.Answers["GetAllAsync"] = _ => Enumerable.Empty<UserGroup>();
        var manager = Faked.Build<UserEditingManager>(users.Instance, roles.Instance, groups.Instance);
        var details = new UserDetails
        {
            User = new GatewayUser { Username = "ann", FirstName = "Ann", Surname = "Lee", Email = "ann@example.com" },
            Password = "   ",
            PasswordConfirmation = "   ",
        };

        // A password made only of spaces counts as no password: the profile is updated, but no
        // password reset is issued.
        await manager.UpdateProfileAndRolesAsync(Guid.NewGuid(), details, null);

        Assert.Contains("UpdateProfileAsync", users.Fake.Calls);
        Assert.DoesNotContain("ResetPasswordAsync", users.Fake.Calls);
    }

    [Fact]
    public async Task A_user_without_personal_settings_has_no_temporary_selection()
    {
        // A factory that returns null stands for a user with no personal settings store; the
        // manager must answer 0 for the selection id.
        Func<int, IUsersRepository> usersRepositories = _ => null;
        var manager = Faked.Build<UserConfigurationManager>(usersRepositories);
        var user = new UserPrincipalities(new GatewayUser { Id = Guid.NewGuid(), Username = "ann" }, [], new Dictionary<int, UserRole>(), 0, false);

        Assert.Equal(0, await manager.GetTemporarySelectionIdAsync(user));
    }
}
