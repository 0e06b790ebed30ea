using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    /// <summary>
    /// The gateway's client databases in the root-namespace form (RENBEBEX.BOL.Domain.Database);
    /// the same reads as src\SystemDatabases\GatewayDatabaseRepository.cs, which serves the
    /// SystemDatabases interface.
    /// </summary>
    public class DatabaseRepository : BaseRepository, IDatabaseRepository
    {
        public DatabaseRepository(Lazy<GatewayContext> context)
            : base(context)
        {
        }

        public tblDatabase GetDatabase(int id)
        {
            // Single throws when no row or more than one row has this id.
            return Context.tblDatabases.Where(r => r.lDatabaseId == id).Single();
        }

        public IEnumerable<Database> GetAll()
        {
            // Only rows explicitly marked not deleted; a null flag also excludes the row.
            return Context.tblDatabases
                .Where(x => x.bDeleted != null && x.bDeleted.Value == false)
                .Select(x => new Database
                {
                    Id = x.lDatabaseId,
                    Name = x.Description,
                    DatabaseName = x.DatabaseName,
                    Server = x.ServerName,
                }).ToList();
        }

        public IEnumerable<Database> ListDatabasesForUser(UserPrincipalities userPrincipalities)
        {
            return ForUser(userPrincipalities.GetUserId());
        }

        public IEnumerable<Database> ListDatabasesForUser(string username)
        {
            // The context lists a user's databases by user id, so the name is looked up first.
            return ForUser(Context.Users.Where(x => x.UserName == username).Select(x => x.Id).FirstOrDefault());
        }

        public IEnumerable<Database> GetActive()
        {
            // "Active" means not deleted, as in GetAll.
            return GetAll();
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAsync()
        {
            return AsyncHelper.Async(() => GetAll().Select(x => new KeyValuePair<int, string>(x.Id, x.Name)));
        }

        /// <summary>
        /// Returns null when the id is missing or deleted.
        /// </summary>
        public Task<Database> GetByIdAsync(int id)
        {
            return Context.tblDatabases
                .Where(x => x.bDeleted != null && x.bDeleted.Value == false && x.lDatabaseId == id)
                .Select(x => new Database
                {
                    Id = x.lDatabaseId,
                    Name = x.Description,
                    DatabaseName = x.DatabaseName,
                    Server = x.ServerName,
                })
                .FirstOrDefaultAsync();
        }

        private IEnumerable<Database> ForUser(Guid userId)
        {
            // Name carries the display name; DatabaseName and Server stay unset.
            return Context.GetAllDatabasesForUser(userId).Select(x => new Database { Id = x.Id, Name = x.Name }).ToList();
        }
    }
}
