using RENBEBEX.BOL.Enums;
using System;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IDesktopRepository
    {
        /// <summary>
        /// Null when no session was created for the user and role.
        /// </summary>
        Guid? CreateDesktopUserSession(int userId, MP5Role role);
    }
}
