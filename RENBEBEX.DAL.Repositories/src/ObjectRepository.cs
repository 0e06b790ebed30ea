/*
 * Looks up when objects of a given type were last modified, either for the type as a whole or for
 * one object id, by calling GetObjectLastModified with the culture name and the enum value cast to
 * int.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories
{
    public class ObjectRepository : BaseRepository, IObjectRepository
    {
        public ObjectRepository(Lazy<DataDBContext> lazyContext)
            : base(lazyContext)
        {

        }

        public async Task<DateTime?> GetLastModifiedDateAsync(ObjectType objectType)
        {
            return await AsyncHelper.Async<DateTime?>(() =>
            {
                // No object id is passed here; the overload below passes one.
                return Context.GetObjectLastModified(CurrentCultureName, (int)objectType, null);
            }).ConfigureAwait(false);
        }

        public async Task<DateTime?> GetLastModifiedDateAsync(ObjectType objectType, int objectId)
        {
            return await AsyncHelper.Async<DateTime?>(() =>
            {
                return Context.GetObjectLastModified(CurrentCultureName, (int)objectType, objectId);
            }).ConfigureAwait(false);
        }
    }
}
