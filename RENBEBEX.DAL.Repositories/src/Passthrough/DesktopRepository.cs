/*
 * Creates a desktop user session through the shared repository context for a given user id and
 * role. It calls the same procedure as DesktopPassthroughRepository but sends an empty computer
 * name.
 */
using System;
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Passthrough;

namespace RENBEBEX.DAL.Repositories.Passthrough
{
    public class DesktopRepository : BaseRepository, IDesktopRepository
    {
        #region CONSTRUCTORS / DESTRUCTORS
        public DesktopRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }
        #endregion

        public Guid? CreateDesktopUserSession(int userId, MP5Role role)
        {
            // FirstOrDefault returns null when the procedure yields no row.
            return Context.sproc_PrinoNexLink_CreateUserSession(userId, (byte)role, "")
                .FirstOrDefault();
        }
    }
}
