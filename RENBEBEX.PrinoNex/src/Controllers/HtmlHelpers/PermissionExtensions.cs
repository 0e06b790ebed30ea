/*
 * Lets views ask whether the current user holds a given role in the current database. Each call
 * passes the enum's name to IRoleChecker, with principalities and settings resolved through
 * ServiceLocator.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Services;
using System.Web.Mvc;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Controllers.HtmlHelpers
{
    public static class PermissionExtensions
    {
        public static bool CheckRole(this HtmlHelper html, Role roleToCheck)
        {
            var roleChecker = ServiceLocator.Current.Create<IRoleChecker>();
            var settings = ServiceLocator.Current.Create<ISettings>();
            var userPrincipalityFactory = ServiceLocator.Current.Create<IUserPrincipalityFactory>();
            return roleChecker.Check(userPrincipalityFactory.GetPrincipalities(), roleToCheck.ToString(), settings.CurrentDatabaseID);
        }
    }
}
