/*
 * Looks up the last-modified date for a whole object type or, when an id is given, for a single
 * object. Both overloads use one context call that also receives the current culture name. A null
 * result means no date was returned.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;

namespace RENBEBEX.DAL.Repositories.Objects
{
    public class ObjectRepository : BaseRepository, IObjectRepository
    {
        public ObjectRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public async Task<DateTime?> GetLastModifiedDateAsync(ObjectType objectType)
        {
            return await AsyncHelper.Async(() => Context.GetObjectLastModified(CurrentCultureName, (int)objectType, null)).ConfigureAwait(false);
        }

        public async Task<DateTime?> GetLastModifiedDateAsync(ObjectType objectType, int objectId)
        {
            return await AsyncHelper.Async(() => Context.GetObjectLastModified(CurrentCultureName, (int)objectType, objectId)).ConfigureAwait(false);
        }
    }
}
