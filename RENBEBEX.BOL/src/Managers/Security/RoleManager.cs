/*
 * Answers role questions for a user: the admin, manager, supervisor and standard-user checks go
 * straight to the injected role checker, while the read-only check is worked out here from the
 * user's role for one database.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Services.Security;

namespace RENBEBEX.BOL.Managers.Security
{
    public class RoleManager : IRoleManager
    {
        private readonly IRoleChecker _roleChecker;

        public RoleManager(IRoleChecker roleChecker)
        {
            _roleChecker = roleChecker;
        }

        public bool HasAdmin(UserPrincipalities userPrincipalities)
        {
            return _roleChecker.HasAdmin(userPrincipalities);
        }

        public bool HasManager(UserPrincipalities userPrincipalities, int dbId)
        {
            return _roleChecker.HasManager(userPrincipalities, dbId);
        }

        public bool HasSupervisor(UserPrincipalities userPrincipalities, int dbId)
        {
            return _roleChecker.HasSupervisor(userPrincipalities, dbId);
        }

        public bool HasStandardUser(UserPrincipalities userPrincipalities, int dbId)
        {
            return _roleChecker.HasStandardUser(userPrincipalities, dbId);
        }

        public bool IsReadOnly(UserPrincipalities userPrincipalities, int dbId)
        {
            // If GetRole returns null, the null-conditional yields null, which never equals the
            // role name string, so the result is false rather than an exception.
            var userTypeRole = userPrincipalities.GetRole(dbId);
            return userTypeRole?.RoleName == Role.ReadOnlyUser.ToString();
        }
    }

}
