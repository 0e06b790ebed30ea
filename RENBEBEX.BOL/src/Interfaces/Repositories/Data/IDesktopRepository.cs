/*
 * Creates a desktop session for a user and role; the returned Guid is nullable.
 */
using RENBEBEX.BOL.Enums;
using System;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IDesktopRepository
    {
        Guid? CreateDesktopUserSession(int userId, MP5Role role);
    }
}
