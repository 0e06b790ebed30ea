/*
 * Runs the user stored procedures for this context: restoring and creating users, stamping the
 * last login, reading audit history, moving a user's associations and fetching the web sign-in
 * row. Generated ids come back through InputOutput parameters that are read only after
 * ExecuteSqlRaw has run. The two queries call ToList, so each procedure executes inside its
 * method. BuildUsersModel holds the model setup for a result type that has no key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENBEBEX.DAL.Entities.Users;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.SamplePointGroups;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Users;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL;

public partial class DataDBContext
{
    public DbSet<tblWeb_UserSelection> tblWeb_UserSelection { get; set; }
    public DbSet<tblUser> tblUsers { get; set; }
    public DbSet<CreateUserSessionResult> CreateUserSessionResult { get; set; }
    public DbSet<CountSelectionsForUserResult> CountSelectionsForUserResult { get; set; }

    /// <summary>
    /// Restores a deleted user
    /// </summary>
    /// <returns>Int ID of restored user</returns>
    public int? RestoreUser(string userName)
    {
        // The id starts out null and is marked InputOutput so the procedure can write the restored
        // user's id into it.
        var userIdParam = CreateSqlParameter("@plUserID", null, SqlDbType.Int);
        userIdParam.Direction = ParameterDirection.InputOutput;
        var usernameParam = CreateSqlParameter("@psUserName", userName, SqlDbType.NVarChar);
        Database.ExecuteSqlRaw(
            "dbo.usp_User_Restore @plUserID OUT, @psUserName",
            userIdParam,
            usernameParam);

        // A DBNull output becomes a null return; any other value is unboxed as int.
        return userIdParam.Value == DBNull.Value ? null : (int)userIdParam.Value;
    }

    /// <summary>
    /// Creates a new user, including default user selection
    /// </summary>
    /// <returns>Int ID of created user</returns>
    public int CreateUser(string userName)
    {
        // Starts at 0 and is InputOutput, so the procedure receives 0 and writes back the id of
        // the user it saved.
        var userIdParam = CreateSqlParameter("@plUserID", 0, SqlDbType.Int);
        userIdParam.Direction = ParameterDirection.InputOutput;
        var nameParam = CreateSqlParameter("@psName", userName, SqlDbType.NVarChar);
        var entryParam = CreateSqlParameter("@pbDoubleClickEntry", 0, SqlDbType.Bit);
        var currentSelectionIdParam = CreateSqlParameter("@plCurrentSelectionID", 0, SqlDbType.Int);
        var quickViewParam = CreateSqlParameter("@plDefaultQuickView", 0, SqlDbType.Int);
        // Apart from the name, each setting is a fixed default: zeros for the ids, views and bit
        // flags, an empty start-up title and this start-up item string.
        var startUpItemParam = CreateSqlParameter("@psStartUpItem", "DBEXP;DBASE", SqlDbType.NVarChar);
        var startupTitleParam = CreateSqlParameter("@psStartUpTitle", string.Empty, SqlDbType.NVarChar);
        var defaultSourceParam = CreateSqlParameter("@plDefaultSourceID", 0, SqlDbType.Int);
        var explorerViewParam = CreateSqlParameter("@plExplorerView", 0, SqlDbType.Int);
        var sortAlphaParam = CreateSqlParameter("@pbSortAlpha", 0, SqlDbType.Bit);
        Database.ExecuteSqlRaw(
            @"dbo.usp_User_SaveSelf @plUserID OUTPUT, @psName, @pbDoubleClickEntry, @plCurrentSelectionID,
        @plDefaultQuickView, @psStartUpItem, @psStartUpTitle, @plDefaultSourceID, @plExplorerView, @pbSortAlpha",
            userIdParam,
            nameParam,
            entryParam,
            quickViewParam,
            currentSelectionIdParam,
            startUpItemParam,
            startupTitleParam,
            defaultSourceParam,
            explorerViewParam,
            sortAlphaParam);

        // Read after ExecuteSqlRaw returns; the int cast throws if the output comes back as
        // DBNull.
        return (int)userIdParam.Value;
    }

    /// <summary>
    /// Update users last login date to current date
    /// </summary>
    public void UpdateUserLastLogin(UpdateUserId userId)
    {
        Database.ExecuteSqlRaw(
            "dbo.usp_User_UpdateLastLogin @p0",
            (int)userId);
    }
    
    public IEnumerable<AuditHistoryResult> GetUserAuditHistory(int userId, Guid gatewayUserId)
    {
        return AuditHistory.FromSqlRaw(
                "dbo.usp_User_ListHistoryAudit @p0, @p1",
                gatewayUserId,
                userId)
            .ToList();
    }

    /// <summary>
    /// Transfers user associations from one user to another
    /// </summary>
    public void TransferAndDeleteUserAssociations(string userName, Guid userId, string transferTo, Guid transferId, bool deleteAssociations)
    {
        // Arguments bind positionally to @p0 through @p4 in the order listed, with
        // deleteAssociations last.
        Database.ExecuteSqlRaw(
            "dbo.usp_User_TransferAndDeleteAssociations @p0, @p1, @p2, @p3, @p4",
            userName,
            userId,
            transferTo,
            transferId,
            deleteAssociations);
    }

    /// <summary>
    /// The user row the web sign-in uses for this name (its caller, GetOrCreateUserAsync, counts on the procedure adding a missing user).
    /// </summary>
    public IEnumerable<tblUser> sproc_Permissions_GetUserForWebLogin(string psUserName)
    {
        var userNameParam = CreateSqlParameter("@psUserName", psUserName, SqlDbType.NVarChar);
        return tblUsers.FromSqlRaw(
                "dbo.sproc_Permissions_GetUserForWebLogin @psUserName",
                userNameParam)
            .ToList();
    }

    private void BuildUsersModel(ModelBuilder modelBuilder)
    {
        // Keyless, so EF Core can fill it from query results but will not track its rows for
        // updates.
        modelBuilder.Entity<CreateUserSessionResult>().HasNoKey();
    }
}
