/*
 * Is an ASP.NET Core Identity user store that inherits EF Core's UserStore but writes the user row
 * through the dbo.usp_User_Save procedure instead of tracked inserts and updates. Create passes
 * NULL as the id and takes the new id from the first row the procedure returns. Update passes the
 * existing id and a fresh concurrency stamp, then marks the entity unchanged so the base
 * SaveChanges writes only related rows. All other store operations come from the base class.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENBEBEX.DAL.Gateway.Entities.Roles;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.DAL.Gateway.Results.Objects;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using static System.ArgumentNullException;

namespace RENBEBEX.DAL.Gateway.Repositories.Users;

public class ProcedureUserStore(GatewayContext context, IdentityErrorDescriber? describer = null)
    : UserStore<AspNetUser, AspNetRole, GatewayContext, Guid>(context, describer)
{
    public override async Task<IdentityResult> CreateAsync(AspNetUser user, CancellationToken cancellationToken = default)
    {
        // Cancellation is checked first, then disposal, then a null user, so a cancelled call
        // fails before any other check runs.
        cancellationToken.ThrowIfCancellationRequested();
        ThrowIfDisposed();
        ThrowIfNull(user);

        // Interpolated FromSql turns each hole into a database parameter, and their order must
        // match the procedure's parameter list; NULL stands in the id position where UpdateAsync
        // passes user.Id.
        var result = Context.Guids.FromSql($"dbo.usp_User_Save NULL, {user.UserName}, {user.NormalizedUserName}, {user.Email}, {user.NormalizedEmail}, {user.EmailConfirmed}, {user.PasswordHash}, {user.SecurityStamp},{user.ConcurrencyStamp}, {user.PhoneNumber}, {user.PhoneNumberConfirmed}, {user.TwoFactorEnabled}, {user.LockoutEnd}, {user.LockoutEnabled}, {user.AccessFailedCount}, {user.FirstName}, {user.Surname}, {user.UniqueLoginGUID}, {user.LastActivityDate}, {user.LastLoginDate}, {user.LastPasswordChangedDate}, {user.Comment}, {user.Deactivated}, {user.Status}, {user.UpdateUserId}").ToList();
        // First throws if the procedure returns no row; no SaveChanges runs here, so only the
        // procedure's write persists.
        user.Id = result.First().Id;
        return IdentityResult.Success;
    }

    public override async Task<IdentityResult> UpdateAsync(AspNetUser user, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        ThrowIfDisposed();
        ThrowIfNull(user);

        // Attaching lets the context track the user so its state can be set after the procedure
        // call.
        Context.Attach(user);
        // The new stamp is assigned before the call so the procedure receives and stores it.
        user.ConcurrencyStamp = Guid.NewGuid().ToString();

        var result = Context.Guids.FromSql($"dbo.usp_User_Save {user.Id}, {user.UserName}, {user.NormalizedUserName}, {user.Email}, {user.NormalizedEmail}, {user.EmailConfirmed}, {user.PasswordHash}, {user.SecurityStamp},{user.ConcurrencyStamp}, {user.PhoneNumber}, {user.PhoneNumberConfirmed}, {user.TwoFactorEnabled}, {user.LockoutEnd}, {user.LockoutEnabled}, {user.AccessFailedCount}, {user.FirstName}, {user.Surname}, {user.UniqueLoginGUID}, {user.LastActivityDate}, {user.LastLoginDate}, {user.LastPasswordChangedDate}, {user.Comment}, {user.Deactivated}, {user.Status}, {user.UpdateUserId}").ToList();
        // The id returned by the procedure replaces the one sent in, so the entity follows
        // whatever row the procedure saved. The user's row is saved already, so SaveChanges writes
        // only the role, claim and login rows added to the context.
        Context.Entry(user).State = EntityState.Unchanged;
        user.Id = result.First().Id;
        // The base SaveChanges writes only when AutoSaveChanges is true.
        await SaveChanges(cancellationToken);

        return IdentityResult.Success;
    }
}
