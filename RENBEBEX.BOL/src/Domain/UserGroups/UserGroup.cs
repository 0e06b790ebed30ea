/*
 * A user group identified by both an int Id and a Guid. It lists its databases and users as
 * key/name pairs, along with its roles.
 */
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Domain.UserGroups
{
    public class UserGroup
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
        public DateTime? dtUpdate { get; set; }

        public IEnumerable<KeyValuePair<int, string>> Databases { get; set; }
        public IEnumerable<Role> Roles { get; set; }
        public IEnumerable<KeyValuePair<Guid, string>> Users { get; set; }
    }
}
