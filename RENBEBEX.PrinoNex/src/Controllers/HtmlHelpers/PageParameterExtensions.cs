/*
 * Builds the JSON of per-user page parameters that views embed for client script. It resolves its
 * managers through ServiceLocator and blocks on their async calls. It then picks a database and
 * selection ids and serializes the result with camel-cased names, so TemporarySelectionId and
 * IsPassThrough appear as temporarySelectionId and isPassThrough.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Linq;
using System.Threading;
using System.Web.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.HtmlHelpers
{
    public static class PageParameterExtensions
    {
        public static MvcHtmlString GetPageParameters(this HtmlHelper html, UserPrincipalities userPrincipalities)
        {
            var gatewayUserRepository = ServiceLocator.Current.Create<IGatewayUserRepository>();
            var gatewayDatabase = ServiceLocator.Current.Create<IGatewayDatabase>();
            var roleManager = ServiceLocator.Current.Create<IRoleManager>();
            var userFeatureAccessManager = ServiceLocator.Current.Create<IUserFeatureAccessManager>();
            // Feature access is fetched before the database is chosen, and the feature codes sent
            // later depend on the pass-through flag.
            var userFeatureAccess = userFeatureAccessManager.GetUserFeatureAccessAsync(userPrincipalities.GetUserId()).GetAwaiter().GetResult();
            var userConfigurationManager = ServiceLocator.Current.Create<IUserConfigurationManager>();

            var username = userPrincipalities.GetUser().UserName;
            var databaseId = gatewayUserRepository.GetCurrentDatabaseForUsernameAsync(username).GetAwaiter().GetResult();
            // With no saved current database, the first database the user can write to, ordered by
            // Description, is used. If none qualifies, databaseId becomes -1, so it is never null
            // after this block.
            if (!databaseId.HasValue)
            {
                var nearestDatabase = gatewayDatabase.ListDatabasesForWebUserAndRoles(username)
                    .Where(d => !roleManager.IsReadOnly(userPrincipalities, d.ID))
                    .OrderBy(d => d.Description)
                    .FirstOrDefault();
                databaseId = nearestDatabase?.ID ?? -1;
            }

            int selectionId = 0;
            int temporarySelectionId = 0;

            // Selection ids are only looked up for a positive database id, so for -1 both stay 0.
            if (databaseId.HasValue && databaseId > 0)
            {
                selectionId = AsyncHelper.RunSync(userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities));
                temporarySelectionId = AsyncHelper.RunSync(userConfigurationManager.GetTemporarySelectionIdAsync(userPrincipalities));
            }

            // The ?? 0 fallbacks never apply, since databaseId is set by now, so a missing
            // database reaches the client as -1.
            var data = new
            {
                gatewayUserId = userPrincipalities.GetDesktopUserId(),
                language = Thread.CurrentThread.CurrentUICulture.Name,
                databaseId = databaseId ?? 0,
                selectionId = selectionId,
                roleName = userPrincipalities.GetRole(databaseId ?? 0)?.RoleName,
                TemporarySelectionId = temporarySelectionId,
                featureAccess = userFeatureAccess.GetFeatureCodes(userPrincipalities.FromPassthrough()),
                IsPassThrough = userPrincipalities.FromPassthrough()
            };

            var dataJson = JsonConvert.SerializeObject(data, new JsonSerializerSettings() { ContractResolver = new CamelCasePropertyNamesContractResolver() });
            return MvcHtmlString.Create(dataJson);
        }
    }
}
