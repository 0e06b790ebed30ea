/*
 * Looks up, lists, adds and removes aliases of objects through the alias table and context
 * procedures, mapping the results to domain types with the shared AutoMapper instance. The three
 * AddAsync overloads all end in the one that takes a name and an optional importer id. Removing an
 * alias also removes its favourites entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Reports;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases;
using RENBEBEX.DAL.SprocResults.Aliases;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Importers.Aliases
{
    public class AliasRepository : BaseRepository, IAliasRepository
    {
        private readonly IMapper _mapper;

        public AliasRepository(System.Lazy<DataDBContext> context, IMapper mapper)
            : base(context)
        {
            _mapper = mapper;
        }
        public async Task<Alias> GetExistsAsync(ObjectType objectType, string aliasName, int? importerId)
        {
            // The name match ignores case because both sides are upper-cased, and the importer id
            // must also match. SingleOrDefaultAsync throws if more than one alias matches. When
            // none matches, null is mapped.
            var alias = await Context.tblAlias.Include(t => t.tblAutoImport).Where(a => a.lObjectTypeID == (int)objectType && a.sAlias.ToUpper() == aliasName.ToUpper() && a.lAutoImportID == importerId).SingleOrDefaultAsync().ConfigureAwait(false);
            return _mapper.Map<Alias>(alias);
        }

        public Task<IEnumerable<Alias>> GetByObjectIdAsync(ObjectType objectType, int? objectId)
        {
            return AsyncHelper.Async(() =>
            {
                var aliases = Context.GetAliasesByObjectId((int)objectType, objectId);
                return _mapper.Map<IEnumerable<Alias>>(aliases);
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetHeadersAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var aliases = Context.GetAliasHeaders();
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(aliases);
            });
        }

        /// <summary>
        /// Removes the alias first and then its favourites entry, stored under the key "ALIAS" with
        /// the same id.
        /// </summary>
        public Task RemoveAsync(int id, int updateUserId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveAlias(id, updateUserId);
                Context.RemoveFromFavourites("ALIAS", id);
            });
        }

        /// <summary>
        /// Takes the name and importer id from the Alias object and passes them to the
        /// five-argument overload.
        /// </summary>
        public Task<int> AddAsync(ObjectType objectType, int objectId, Alias alias, int updateUserId)
        {
            return AddAsync(objectType, objectId, alias.Name, alias.ImporterId, updateUserId);
        }

        /// <summary>
        /// An alias added without an importer is stored with a null importer id.
        /// </summary>
        public Task<int> AddAsync(ObjectType objectType, int objectId, string aliasName, int updateUserId)
        {
            return AddAsync(objectType, objectId, aliasName, null, updateUserId);
        }

        public Task<int> AddAsync(ObjectType objectType, int objectId, string aliasName, int? importerId, int updateUserId)
        {
            return AsyncHelper.Async(() =>
            {
                // Returns whatever AddAlias gives back for the new alias.
                return Context.AddAlias(aliasName, (int)objectType, objectId, importerId, updateUserId);
            });
        }
    }
}
