/*
 * Reads and writes per-object access lists for principality objects by wrapping data context calls
 * in tasks. Enums are cast to int for the context, and writes are stamped with the updating
 * desktop user id. It also checks a single object for a user and whether an object type is
 * restricted at all.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Security
{
    public class ObjectAccessRepository : BaseRepository, IObjectAccessRepository
    {
        public ObjectAccessRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext) { }

        /// <summary>
        /// Guid.Parse throws FormatException for any id that is not a valid GUID. Because Select is
        /// deferred, this happens when the caller enumerates.
        /// </summary>
        public Task<IEnumerable<Guid>> GetPrincipalityObjectIdsAsync(Principality principality)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.GetPrincipalityObjectIds((int)principality).Select(x => Guid.Parse(x.sPrincipalityObjectId));
            });
        }

        public Task<IDictionary<ObjectType, IEnumerable<int>>> GetSelectedObjectsAsync(Principality principality, string principalityObjectId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetObjectAccessForPrincipality((int)principality, principalityObjectId);

                IDictionary<ObjectType, IEnumerable<int>> objectAccess = new Dictionary<ObjectType, IEnumerable<int>>();

                // GroupBy yields each type once, so Add cannot hit a duplicate key. Rows (1,10),
                // (1,11), (2,5) give {1: [10, 11], 2: [5]}. Types with no rows are absent rather
                // than empty.
                foreach (var objectTypeGroup in result.GroupBy(r => (ObjectType)r.lObjectTypeId))
                {
                    objectAccess.Add(objectTypeGroup.Key, objectTypeGroup.Select(x => x.lObjectId));
                }

                return objectAccess;
            });
        }

        public Task SaveAsync(Principality principality, string principalityObjectId, ObjectType objectType, IEnumerable<int> objectIds, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The whole id list for one object type is handed to the context in a single call.
                Context.ObjectAccessSave((int)principality, principalityObjectId, (int)objectType, objectIds, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task DeleteAsync(Principality principality, string principalityObjectId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // No object type is given, so this applies to the principality object as a whole.
                Context.ObjectAccessDelete((int)principality, principalityObjectId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<bool> CheckPermissionAsync(UserPrincipalities userPrincipalities, ObjectType objectType, int objectId)
        {
            return AsyncHelper.Async(() =>
            {
                // This checks one object id against all of the user's principalities.
                return Context.CheckObjectAccess(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId(), (int)objectType, objectId);
            });
        }

        public Task<bool> CheckObjectAccessRestrictedAsync(ObjectType objectType)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the object type is passed, so the answer does not depend on any user.
                return Context.CheckObjectAccessRestricted((int)objectType);
            });
        }
    }
}
