/*
 * An immutable view of one user's identity. It holds the gateway user, group memberships,
 * per-database roles, the desktop user id, a passthrough flag, and the ids to stamp on updates.
 * Everything is fixed in the constructor and read back through getter methods. Nothing here
 * changes state after construction.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.DAL.Gateway.Entities;

namespace RENBEBEX.BOL.Domain.Users
{
    public class UserPrincipalities
    {
        /// <summary>
        /// The constant -1 serves as the database id meaning global.
        /// </summary>
        public const int GlobalDatabaseId = -1;

        private readonly Dictionary<int, UserRole> _usersRoles; //Key = databaseId
        private readonly IEnumerable<KeyValuePair<Guid, string>> _userGroups;
        private readonly GatewayUser _user;
        private readonly int _desktopUserId;
        private readonly bool _fromPassthrough;
        private readonly UpdateParameters _updateParameters;
        private readonly DAL.Enums.UpdateUserId _updateDesktopUserId;

        /// <summary>
        /// In the short form, the user's own Guid and desktop id become the update ids, so updates
        /// are stamped with the same user.
        /// </summary>
        public UserPrincipalities(GatewayUser user, IEnumerable<KeyValuePair<Guid, string>> userGroups, Dictionary<int, UserRole> databaseRoles, int desktopUserId, bool fromPassthrough) : this(user, userGroups, databaseRoles, desktopUserId, fromPassthrough, user.Id, desktopUserId) { }

        public UserPrincipalities(GatewayUser user, IEnumerable<KeyValuePair<Guid, string>> userGroups, Dictionary<int, UserRole> databaseRoles, int desktopUserId, bool fromPassthrough, Guid updateUserId, int updateDesktopUserId)
        {
            _user = user;
            _userGroups = userGroups;
            // The dictionary is kept by reference, so later changes made by the caller show
            // through GetRole and AllRoles.
            _usersRoles = databaseRoles;
            _desktopUserId = desktopUserId;
            _fromPassthrough = fromPassthrough;
            _updateParameters = new DAL.Gateway.Entities.UpdateParameters() { UserId = updateUserId };
            // The int is cast straight to the enum without any check, so values with no named
            // member are accepted as they are.
            _updateDesktopUserId = (DAL.Enums.UpdateUserId)updateDesktopUserId;
        }

        public UserRole GetRole(int databaseId)
        {
            // Returns null rather than throwing when the database has no entry. For example,
            // GetRole(GlobalDatabaseId) is null unless -1 is a key.
            return !_usersRoles.ContainsKey(databaseId) ? null : _usersRoles[databaseId];
        }

        public IEnumerable<UserRole> AllRoles()
        {
            return _usersRoles.Values;
        }

        public GatewayUser GetUser()
        {
            return _user;
        }

        public Guid GetUserId()
        {
            return _user.Id;
        }

        public UpdateParameters GetUpdateParameters()
        {
            return _updateParameters;
        }

        public IEnumerable<Guid> GetUserGroupIds()
        {
            // Yields only the group Guids and drops the names. The projection runs again on each
            // enumeration.
            return _userGroups.Select(x => x.Key);
        }
        
        public int GetDesktopUserId()
        {
            return _desktopUserId;
        }

        public DAL.Enums.UpdateUserId GetUpdateDesktopUserId()
        {
            return _updateDesktopUserId;
        }

        public bool FromPassthrough()
        {
            return _fromPassthrough;
        }
    }
}
