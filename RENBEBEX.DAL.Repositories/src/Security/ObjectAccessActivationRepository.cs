/*
 * Tracks which object types have access control activated for a principality object. The
 * principality enum is cast to int and paired with a string object id. Reads use EF Core queries
 * on ObjectAccessActivations. Writes go through the context's save and delete calls, stamped with
 * the updating desktop user id. A separate check asks the context whether access control applies
 * to a user for a type.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Security
{
    public class ObjectAccessActivationRepository : BaseRepository, IObjectAccessActivationRepository
    {
        public ObjectAccessActivationRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext) { }

        public async Task<IEnumerable<ObjectType>> GetActivatedObjectTypesAsync(Principality principality, string principalityObjectId)
        {
            var principalityId = (int)principality;

            return await Context.ObjectAccessActivations
                .Where(x => x.PrincipalityId == principalityId && x.PrincipalityObjectId == principalityObjectId)
                .Select(x => (ObjectType)x.ObjectTypeId)
                .ToListAsync()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Reconciles the stored rows with objectTypes. Rows whose type is not in objectTypes are
        /// deleted first, and then every requested type without a row is saved. For example, stored
        /// {A, B} and requested {B, C} deletes A, saves C and leaves B as it is. An empty
        /// objectTypes deletes every activation for this principality object. objectTypes is
        /// enumerated in both steps.
        /// </summary>
        public async Task UpdateActivatedObjectTypesAsync(Principality principality, string principalityObjectId, IEnumerable<ObjectType> objectTypes, UserPrincipalities userPrincipalities)
        {
            var principalityId = (int)principality;

            // Delete unselected
            var objectTypeActivations = await Context.ObjectAccessActivations.Where(x => !objectTypes.Contains((ObjectType)x.ObjectTypeId) && x.PrincipalityId == principalityId && x.PrincipalityObjectId == principalityObjectId).ToListAsync().ConfigureAwait(false);
            // Each unwanted row is removed through ObjectAccessActivationDelete rather than by
            // removing the tracked entity.
            foreach (var objectTypeActivation in objectTypeActivations)
            {
                Context.ObjectAccessActivationDelete(objectTypeActivation.ObjectTypeId, principalityId, principalityObjectId, userPrincipalities.GetUpdateDesktopUserId());
            }

            // Insert new
            foreach (var objectType in objectTypes.Where(x => Context.ObjectAccessActivations.FirstOrDefault(y => y.ObjectTypeId == (int)x && y.PrincipalityId == principalityId && y.PrincipalityObjectId == principalityObjectId) == null))
            {
                // The existence check in the loop header runs a separate FirstOrDefault query for
                // every requested type.
                Context.ObjectAccessActivationSave(principalityId, principalityObjectId, (int)objectType, userPrincipalities.GetUpdateDesktopUserId());
            }
        }

        /// <summary>
        /// Saves one type directly, without checking whether it is already stored.
        /// </summary>
        public Task ActivateObjectTypeAsync(Principality principality, string principalityObjectId, ObjectType objectType, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.ObjectAccessActivationSave((int)principality, principalityObjectId, (int)objectType, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        /// <summary>
        /// The user's id, role for this database, group ids and desktop user id are all passed, so
        /// access can match on any of them.
        /// </summary>
        public Task<bool> CheckObjectAccessEnabledForUserAndObjectTypeAsync(UserPrincipalities userPrincipalities, ObjectType objectType)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.CheckObjectAccessEnabledForUserAndObjectType(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId(), (int)objectType);
            });
        }
    }
}
