/*
 * Reads database entries from a GatewayContext that it takes directly and disposes itself, rather
 * than through Lazy. GetAll keeps only rows whose bDeleted is explicitly false, GetActive returns
 * exactly that, and GetByIdAsync adds an id match to the same filter. ListDatabasesForUser calls a
 * context function for the user and maps its key/value rows through AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.DAL.Gateway.Results.Databases;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain = RENBEBEX.BOL.Domain.Databases;

namespace RENBEBEX.DAL.Gateway.Repositories.SystemDatabases
{
    public class GatewayDatabaseRepository : IDatabaseRepository, IDisposable
    {
        /// <summary>
        /// Owned by this instance: Dispose releases it, so the context must not be shared with code
        /// that outlives the repository.
        /// </summary>
        private readonly GatewayContext _context;
        private readonly IMapper _mapper;

        public GatewayDatabaseRepository(GatewayContext context, IMapper mapper)
        {
            _context = context;
            _mapper = mapper;
        }

        /// <summary>
        /// Single throws when no row, or more than one row, has the id, and no deleted filter is
        /// applied here.
        /// </summary>
        public tblDatabase GetDatabase(int id)
        {
            return _context.tblDatabases.Where(r => r.lDatabaseId == id).Single();
        }

        public IEnumerable<Domain.Database> GetAll()
        {
            // The query is deferred, so it runs when the caller enumerates it and needs the
            // context to still be undisposed; rows whose bDeleted is null are left out.
            return _context.tblDatabases
                .Where(x => x.bDeleted != null && x.bDeleted.Value == false)
                .Select(x => new Domain.Database
                {
                    Id = x.lDatabaseId,
                    Name = x.Description
                });
        }

        public async Task<Domain.Database> GetByIdAsync(int id)
        {
            // FirstOrDefaultAsync yields null when no undeleted row has the id.
            return await _context.tblDatabases
                .Where(x => x.bDeleted != null && x.bDeleted.Value == false && x.lDatabaseId == id)
                .Select(x => new Domain.Database
                {
                    Id = x.lDatabaseId,
                    Name = x.Description
                })
                .FirstOrDefaultAsync()
                .ConfigureAwait(false);
        }

        public IEnumerable<Domain.Database> GetActive()
        {
            return GetAll();
        }

        public IEnumerable<KeyValuePair<int, string>> ListDatabasesForUser(UserPrincipalities userPrincipalities)
        {
            // Resolves the user id from the principalities and reuses the Guid overload.
            return ListDatabasesForUser(userPrincipalities.GetUserId());
        }

        public IEnumerable<KeyValuePair<int, string>> ListDatabasesForUser(Guid userId)
        {
            IEnumerable<Results.Objects.KeyValueResult> raw =
                _context.GetAllDatabasesForUser(userId);

            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(raw);
        }

        /// <inheritdoc cref="IDisposable"/>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing, so the context is disposed once.
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _context?.Dispose();
                }

                _disposedValue = true;
            }
        }

        /// <inheritdoc cref="IDisposable"/>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        private bool _disposedValue;
    }
}
