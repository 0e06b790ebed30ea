/*
 * Reads and updates user rows in tblUsers and calls context procedures for web login lookup,
 * deleting a user while transferring their associations, and temporary selections. Soft-deleted
 * users (bDeleted set) are left out by the active, by-name, user id and list queries, while
 * GetByIdAsync and both update methods still find them. Rows are mapped to DatabaseUser with
 * AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.DAL.Entities;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories
{
    public class UsersRepository : BaseRepository, IUsersRepository
    {
        private readonly IMapper _mapper;

        public UsersRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task DeleteUserAsync(string userName, Guid userId, string transferTo, Guid transferId)
        {
            // The transfer and deletion run as one context call, and the task carries no result.
            return AsyncHelper.Async(() => Context.TransferAndDeleteUserAssociations(userName, userId, transferTo, transferId, true));
        }

        public Task<DatabaseUser> GetOrCreateUserAsync(string username)
        {
            return AsyncHelper.Async(() =>
            {
                var user = Context.sproc_Permissions_GetUserForWebLogin(username);
                // First throws when the procedure returns no rows; when it returns several, only
                // the first is mapped.
                return _mapper.Map<DatabaseUser>(user.First());
            });
        }

        public async Task<DatabaseUser> GetActiveByIdAsync(int id)
        {
            var user = await Context.tblUsers.Where(x => x.lUserID == id && !x.bDeleted).FirstOrDefaultAsync().ConfigureAwait(false);
            return _mapper.Map<DatabaseUser>(user);
        }

        public async Task<IEnumerable<DatabaseUser>> GetAllUsersAsync()
        {
            // Besides soft-deleted users, the two named accounts are left out of the list, which
            // is ordered by sName.
            var user = await Context.tblUsers.Where(x => (!x.bDeleted) && x.sName != "_superuser" && x.sName != "renbebex_supprt").OrderBy(x => x.sName).ToListAsync().ConfigureAwait(false);
            return _mapper.Map<IEnumerable<DatabaseUser>>(user);
        }

        public async Task<DatabaseUser> GetByIdAsync(int id)
        {
            var user = await Context.tblUsers.Where(x => x.lUserID == id).FirstOrDefaultAsync().ConfigureAwait(false);
            return _mapper.Map<DatabaseUser>(user);
        }

        public async Task<int> GetUserIdAsync(string userName)
        {
            // Returns 0, the default int, when no active user has that name.
            return await Context.tblUsers.Where(x => x.sName == userName && !x.bDeleted).Select(x => x.lUserID).FirstOrDefaultAsync().ConfigureAwait(false);
        }

        public async Task<DatabaseUser> GetUserByNameAsync(string username)
        {
            var user = await Context.tblUsers.Where(x => x.sName == username && !x.bDeleted).FirstOrDefaultAsync().ConfigureAwait(false);
            return _mapper.Map<DatabaseUser>(user);
        }

        public Task<int> GetTemporarySelectionIdAsync(int userId)
        {
            return AsyncHelper.Async(() => Context.GetOrCreateTemporarySelection(userId, string.Empty)); // We have no "username" any more.
        }

        public async Task UpdateUserAsync(DatabaseUser user)
        {
            var dbUser = await Context.tblUsers.Where(x => x.lUserID == user.Id).FirstOrDefaultAsync().ConfigureAwait(false);
            // The domain values are copied onto the tracked entity, so the save writes only the
            // columns that changed.
            _mapper.Map(user, dbUser);
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        public async Task UpdateWebCurrentSelectionAsync(int userId, int selectionId)
        {
            // Find checks entities already tracked by the context before querying; an unknown id
            // leaves everything unchanged and raises no error.
            var dbUser = Context.tblUsers.Find(userId);
            if (dbUser != null)
            {
                dbUser.lCurrentWebSelectionID = selectionId;
                await Context.SaveChangesAsync().ConfigureAwait(false);
            }
        }
    }
}
