/*
 * Starts a desktop user session through a stored procedure, passing the role's byte value and an
 * empty computer name. It returns the first result, or null when none comes back.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using System;
using System.Linq;

namespace RENBEBEX.DAL.Repositories
{
    public class DesktopRepository : BaseRepository, IDesktopRepository
    {
        public DesktopRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext) { }
        public Guid? CreateDesktopUserSession(int userId, MP5Role role)
        {
            return Context.sproc_PrinoNexLink_CreateUserSession(userId, (byte)role, "")
                .FirstOrDefault();
        }
    }
}
