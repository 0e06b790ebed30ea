/*
 * Wraps the stored calls for single aliases behind asynchronous repository methods. Each method
 * runs one synchronous call on the Context inherited from BaseRepository inside AsyncHelper.Async,
 * and AutoMapper turns the returned rows into domain types. Adding and updating both go through
 * SaveAlias: an add passes id 0 and an update passes the alias's own Id. Every write passes the
 * user id from GetUpdateDesktopUserId.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;

namespace RENBEBEX.DAL.Repositories.Aliases
{
    public class AliasRepository(Lazy<DataDBContext> context, IMapper mapper) : BaseRepository(context), IAliasRepository
    {
        private readonly IMapper _mapper = mapper;

        public Task<IEnumerable<AliasConflict>> CheckForConflictsAsync(AliasCheck aliasCheck)
        {
            return AsyncHelper.Async(() =>
            {
                // Sends the checked alias's own AliasId with the candidate name, owning object,
                // importer and every filter, and casts ObjectType to its underlying int. The rows
                // that come back are mapped to AliasConflict values.
                var data = Context.CheckForConflictsWithAlias(aliasCheck.AliasId, aliasCheck.Alias, (int)aliasCheck.ObjectType, aliasCheck.ObjectId, aliasCheck.ImporterId, aliasCheck.FilterSamplePointId, aliasCheck.FilterVariableId, aliasCheck.FilterDataSourceId, aliasCheck.FilterSampleTypeId, aliasCheck.FilterDataQualifierId, aliasCheck.FilterTestMethod, aliasCheck.FilterUDF1, aliasCheck.FilterUDF2, aliasCheck.FilterUDF3, aliasCheck.FilterUDF4, aliasCheck.FilterUDF5);
                return _mapper.Map<IEnumerable<AliasConflict>>(data);
            });
        }

        public Task<IEnumerable<Alias>> GetByObjectIdAsync(ObjectType objectType, int? objectId)
        {
            return AsyncHelper.Async(() =>
            {
                // A null objectId is passed through unchanged rather than replaced with a default.
                var data = Context.GetAliasesByObjectId((int)objectType, objectId);
                return _mapper.Map<IEnumerable<Alias>>(data);
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetHeadersAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var data = Context.GetAliasHeaders();
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(data);
            });
        }

        public Task RemoveAsync(int id, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The alias is removed first and then its favourites entry, keyed by "ALIAS" and
                // the same id. These are two separate calls, so if RemoveAlias throws, the
                // favourites call never runs.
                Context.RemoveAlias(id, userPrincipalities.GetUpdateDesktopUserId());
                Context.RemoveFromFavourites("ALIAS", id);
            });
        }

        public Task<int> AddAsync(ObjectType objectType, int objectId, Alias objectAlias, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Id 0 is what marks this SaveAlias call as an add. The five user-defined filter
                // slots are taken from FilterUserDefinedValues by key, from 1 to 5. A missing key
                // yields the default pair, so that slot gets the default of the value type, and if
                // a key appears twice the first pair wins. For example, pairs {1:"A", 3:"C"} give
                // slot 1 "A", slot 2 the default and slot 3 "C".
                return Context.SaveAlias(0, objectAlias.Name, (int)objectType, objectId, objectAlias.ImporterId, userPrincipalities.GetUpdateDesktopUserId(), objectAlias.FilterSamplePointId, objectAlias.FilterVariableId, objectAlias.FilterDataSourceId, objectAlias.FilterSampleTypeId, objectAlias.FilterDataQualifierId, objectAlias.FilterTestMethod, objectAlias.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 1).Value, objectAlias.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 2).Value, objectAlias.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 3).Value, objectAlias.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 4).Value, objectAlias.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 5).Value);
            });
        }

        public Task<int> UpdateAsync(ObjectType objectType, int objectId, Alias objectAlias, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The arguments are the same as in the object-based AddAsync, except that the
                // alias's existing Id is passed instead of 0.
                return Context.SaveAlias(objectAlias.Id, objectAlias.Name, (int)objectType, objectId, objectAlias.ImporterId, userPrincipalities.GetUpdateDesktopUserId(), objectAlias.FilterSamplePointId, objectAlias.FilterVariableId, objectAlias.FilterDataSourceId, objectAlias.FilterSampleTypeId, objectAlias.FilterDataQualifierId, objectAlias.FilterTestMethod, objectAlias.FilterUserDefinedValues.FirstOrDefault(x=>x.Key == 1).Value, objectAlias.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 2).Value, objectAlias.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 3).Value, objectAlias.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 4).Value, objectAlias.FilterUserDefinedValues.FirstOrDefault(x => x.Key == 5).Value);
            });
        }

        public Task<int> AddAsync(ObjectType objectType, int objectId, string aliasName, UserPrincipalities userPrincipalities)
        {
            // Delegates to the overload below with no importer.
            return AddAsync(objectType, objectId, aliasName, null, userPrincipalities);
        }

        public Task<int> AddAsync(ObjectType objectType, int objectId, string aliasName, int? importerId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the name, importer and user are sent; every filter argument is null.
                return Context.SaveAlias(0, aliasName, (int)objectType, objectId, importerId, userPrincipalities.GetUpdateDesktopUserId(), null, null, null, null, null, null, null, null, null, null, null);
            });
        }
    }
}
