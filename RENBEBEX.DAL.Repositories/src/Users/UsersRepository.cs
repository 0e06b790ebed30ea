/*
 * Reads and changes user records for the data layer. Lookups query tblUsers with EF Core LINQ and
 * map tblUser entities to DatabaseUser through AutoMapper. Create, delete, restore, audit and
 * selection operations are single DataDBContext calls wrapped in AsyncHelper.Async so they return
 * tasks. Soft deletion is shown by bDeleted: the name lookups, GetActiveByIdAsync and
 * GetAllUsersAsync skip those rows, but GetByIdAsync does not. Updates load the tracked entity
 * first, change it, then call SaveChangesAsync.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.DAL.Entities.Users;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Objects;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Users;

public class UsersRepository : BaseRepository, IUsersRepository
{
    #region Fields
    private readonly IMapper _mapper;
    #endregion

    #region Constructors
    public UsersRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext) => _mapper = mapper;
    #endregion

    #region Interface IUsersRepository Methods
    /// <summary>
    /// All five arguments go unchanged to TransferAndDeleteUserAssociations, so the transfer target
    /// is named both by name and by id.
    /// </summary>
    public Task DeleteUserAsync(string userName, Guid userId, string transferTo, Guid transferId, bool deleteAssociations) =>
        AsyncHelper.Async(() => Context.TransferAndDeleteUserAssociations(userName, userId, transferTo, transferId, deleteAssociations));

    public Task<int?> RestoreUserAsync(string userName) =>
        AsyncHelper.Async(() => Context.RestoreUser(userName));

    public Task<IEnumerable<AuditHistory>> GetHistoryAsync(int userId, Guid gatewayUserId) =>
        AsyncHelper.Async(() => 
        {
            IEnumerable<AuditHistoryResult> result = Context.GetUserAuditHistory(userId, gatewayUserId);
            return _mapper.Map<IEnumerable<AuditHistory>>(result);
        });

    public Task<int> CreateUserAsync(string userName) =>
        AsyncHelper.Async(() => Context.CreateUser(userName));

    /// <summary>
    /// Returns null both when the id is unknown and when that user is soft-deleted.
    /// </summary>
    public async Task<DatabaseUser?> GetActiveByIdAsync(int id)
    {
        tblUser? entity = await Context.tblUsers.Where(x => x.lUserID == id && !x.bDeleted)
                                                .FirstOrDefaultAsync()
                                                .ConfigureAwait(false);

        return _mapper.Map<DatabaseUser?>(entity);
    }
    /// <summary>
    /// Soft-deleted and internal users are both left out, and the list is sorted by sName before
    /// mapping.
    /// </summary>
    public async Task<IEnumerable<DatabaseUser>> GetAllUsersAsync()
    {
        List<tblUser> users = await Context.tblUsers.Where(x => !x.bDeleted && !x.bInternal)
                                                    .OrderBy(x => x.sName)
                                                    .ToListAsync()
                                                    .ConfigureAwait(false);
        return _mapper.Map<IEnumerable<DatabaseUser>>(users);
    }

    /// <summary>
    /// Casts the UpdateUserId to int and delegates to the int overload, so deleted users can be
    /// returned here as well.
    /// </summary>
    public async Task<DatabaseUser?> GetByIdAsync(UpdateUserId id) =>
        await GetByIdAsync((int)id).ConfigureAwait(false);

    /// <summary>
    /// There is no bDeleted filter, so a soft-deleted user is still found and mapped.
    /// </summary>
    public async Task<DatabaseUser?> GetByIdAsync(int id)
    {
        tblUser? entity = await Context.tblUsers.Where(x => x.lUserID == id).FirstOrDefaultAsync().ConfigureAwait(false);
        return _mapper.Map<DatabaseUser?>(entity);
    }

    /// <summary>
    /// Only the id column is projected; when no active user has the name, FirstOrDefaultAsync
    /// yields default(int), so the caller gets 0 rather than null.
    /// </summary>
    public async Task<int> GetUserIdAsync(string userName) =>
        await Context.tblUsers.Where(x => x.sName == userName && !x.bDeleted).Select(x => x.lUserID).FirstOrDefaultAsync().ConfigureAwait(false);

    public async Task<DatabaseUser?> GetUserByNameAsync(string username)
    {
        tblUser? user = await Context.tblUsers.Where(x => x.sName == username && !x.bDeleted).FirstOrDefaultAsync().ConfigureAwait(false);
        return _mapper.Map<DatabaseUser?>(user);
    }

    public Task<int> CreateCurrentSelectionAsync(int userId, string userName) =>
        AsyncHelper.Async(() => Context.CreateUserCurrentSelection(userId, userName));

    public Task<bool> ValidateCurrentSelectionAsync(int userId, int selectionId) =>
        AsyncHelper.Async(() => Context.ValidateUserCurrentSelection(userId, selectionId));

    public Task UpdateLastLoginAsync(UpdateUserId updateUserId) =>
        AsyncHelper.Async(() => Context.UpdateUserLastLogin(updateUserId));

    public Task<int?> FindCurrentSelectionAsync(int userId) =>
        AsyncHelper.Async(() => Context.FindUserCurrentSelection(userId));

    /// <summary>
    /// The second argument is always the empty string.
    /// </summary>
    public Task<int> GetTemporarySelectionIdAsync(int userId) =>
        AsyncHelper.Async(() => Context.GetOrCreateTemporarySelection(userId, string.Empty));

    /// <summary>
    /// The entity comes from a tracked query, so the field values that the mapping copies from user
    /// onto it are what SaveChangesAsync writes back.
    /// </summary>
    public async Task UpdateUserAsync(DatabaseUser user)
    {
        tblUser entity = await Context.tblUsers.Where(x => x.lUserID == user.Id).FirstOrDefaultAsync().ConfigureAwait(false);
        _mapper.Map(user, entity);

        await Context.SaveChangesAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// FindAsync looks up the primary key and can return an entity the context already tracks
    /// without a new query.
    /// </summary>
    public async Task UpdateWebCurrentSelectionAsync(UpdateUserId userId, int selectionId)
    {
        tblUser? entity = await Context.tblUsers.FindAsync((int)userId).ConfigureAwait(false);

        // An unknown user id is ignored and nothing is saved.
        if(entity != null)
        {
            entity.lCurrentWebSelectionID = selectionId;
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }
    }
    #endregion
}
