/*
 * Wraps a list of role entries that starts empty rather than null.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.ClientData.Security {
    public class UserRoles {
        public List<UserRole> Roles { get; set; } = new List<UserRole>();
    }
}
