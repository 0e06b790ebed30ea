/*
 * Answers whether a user may access a given object by forwarding the check to the object access
 * repository.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;

namespace RENBEBEX.BOL.Managers.Security
{
    public class ObjectPermisionsAccessManager : IObjectPermisionsAccessManager
    {
        private readonly IObjectAccessRepository _objectAccessRepository;

        public ObjectPermisionsAccessManager(IObjectAccessRepository objectAccessRepository)
        {
            _objectAccessRepository = objectAccessRepository;
        }

        /// <summary>
        /// Checks if the current user has permission to the object
        /// </summary>
        public async Task<bool> CheckUserHasObjectPermissionAsync(ObjectType type, int ObjectId, UserPrincipalities userPrincipalities)
        {
            // The arguments are reordered to match the repository: principalities first, then
            // type, then Id. The result is passed back unchanged.
            return await _objectAccessRepository.CheckPermissionAsync(userPrincipalities, type, ObjectId).ConfigureAwait(false);
        }
    }
}
