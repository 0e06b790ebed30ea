/*
 * Reads the gateway's databases for dropdowns, detail lookups and per-user access lists. Most
 * queries filter tblDatabases to rows whose bDeleted is explicitly false and project them into
 * Database, using Description as the name. User-scoped lists go through the context's
 * GetAllDatabasesForUser via ForUser. The repository disposes the GatewayContext passed to it, so
 * deferred results such as GetAll must be enumerated before Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Results.Databases;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Domain.Databases;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class GatewayDatabaseRepository : IDatabaseRepository, IDisposable
    {
        #region Construction / Private Properties

        private readonly GatewayContext _context;

        #endregion

        #region Implementation

        public GatewayDatabaseRepository(GatewayContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Single throws unless exactly one row has the id, and deleted rows are not filtered out
        /// here.
        /// </summary>
        public tblDatabase GetDatabase(int id) =>
            _context.tblDatabases.Where(r => r.lDatabaseId == id).Single();

        public async Task<IEnumerable<KeyValuePair<int, string>>> GetAsync()
        {
            // Rows whose bDeleted is null are left out along with deleted ones; sorting is by
            // DatabaseName, although each pair carries Description.
            var results = await _context
                .tblDatabases
                .Where(x => x.bDeleted != null && x.bDeleted.Value == false)
                .OrderBy(x => x.DatabaseName)
                .ToListAsync()
                .ConfigureAwait(false);

            return results.Select(x =>
            {
                return new KeyValuePair<int, string>(x.lDatabaseId, x.Description);
            });
        }

        public IEnumerable<Database> GetAll()
        {
            // Returns an unexecuted query, so it hits the database each time it is enumerated.
            return _context
                .tblDatabases
                .Where(x => x.bDeleted != null && x.bDeleted.Value == false)
                .Select(x => new Database
                {
                    Id = x.lDatabaseId,
                    Name = x.Description
                });
        }

        public async Task<Database> GetByIdAsync(int id)
        {
            // Yields null when the id is missing or the row is not marked as undeleted.
            return await _context
                .tblDatabases
                .Where(x => x.bDeleted != null && x.bDeleted.Value == false && x.lDatabaseId == id)
                .Select(x => new Database
                {
                    Id = x.lDatabaseId,
                    Name = x.Description
                })
                .FirstOrDefaultAsync()
                .ConfigureAwait(false);
        }

        public IEnumerable<usp_Database_Load_Result> GetListOfDatabasesInGateway()
        {
            // ToList runs the stored procedure at once, so the results no longer depend on the
            // context.
            return _context.usp_Database_Load().Select(db => db).ToList();
        }

        public IEnumerable<Database> GetActive()
        {
            return GetAll();
        }

        public IEnumerable<Database> ListDatabasesForUser(UserPrincipalities userPrincipalities)
        {
            return ForUser(userPrincipalities.GetUserId());
        }

        public IEnumerable<Database> ListDatabasesForUser(string username)
        {
            // GatewayContext lists a user's databases by user id, so the name is looked up first.
            return ForUser(_context.Users.Where(x => x.UserName == username).Select(x => x.Id).FirstOrDefault());
        }

        private IEnumerable<Database> ForUser(Guid userId)
        {
            // Materialised with ToList, unlike GetAll.
            return _context.GetAllDatabasesForUser(userId).Select(db => new Database { Id = db.Id, Name = db.Name }).ToList();
        }

        #endregion

        #region Disposable

        private bool disposedValue;
        /// <summary>
        /// The flag makes second and later calls do nothing, and the context is disposed only on
        /// the explicit path, not from a finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _context?.Dispose();
                }
            }

            disposedValue = true;
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
