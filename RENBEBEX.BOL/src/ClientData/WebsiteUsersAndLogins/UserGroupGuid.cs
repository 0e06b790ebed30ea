/*
 * Pairs a user group's GUID with its name, which subclasses may override.
 */
using System;

namespace RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins
{
    public class UserGroupGuid
    {
        public Guid Guid { get; set; }
        public virtual string Name { get; set; }
    }
}
