/*
 * Serves a JavaScript snippet that defines page globals for the client: the base URL, a
 * camel-cased JSON object of user and database parameters, the current database id, and an mp5
 * object holding initial timeout state. Values come from the caller's principalities, feature
 * access, user configuration and settings. They stay at their zero or empty defaults unless all
 * six services resolve and principalities exist. The handler writes the response itself and never
 * calls the next middleware.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Services.Security;
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class PageParametersMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;

        public PageParametersMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            // The body is script, so the response is marked as JavaScript before anything is
            // written.
            context.Response.Headers.ContentType = "application/javascript";
            StringBuilder content = new();
            content.Append("var baseUrl = '/';");
            int selectionId = 0;
            int filteredSelectionId = 0;
            int currentDatabaseId = 0;
            int dataUserId = 0;
            string roleName = string.Empty;
            IEnumerable<FeatureCode> features = [];
            bool fromPassthrough = false;

            IRoleChecker? roleChecker = context.RequestServices.GetService<IRoleChecker>();
            IUserFeatureAccessManager? userFeatureAccessManager = context.RequestServices.GetService<IUserFeatureAccessManager>();
            IUserPrincipalityFactory? userPrincipalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();
            IUserConfigurationManager? userConfigurationManager = context.RequestServices.GetService<IUserConfigurationManager>();
            ISettings? settings = context.RequestServices.GetService<ISettings>();
            ISystemDatabaseRepository? systemDatabaseRepository = context.RequestServices.GetService<ISystemDatabaseRepository>();

            if ((roleChecker != null) && (userFeatureAccessManager != null) && (systemDatabaseRepository != null)
                && (userPrincipalityFactory != null) && (userConfigurationManager != null) && (settings != null))
            {
                UserPrincipalities? principalities = userPrincipalityFactory.GetPrincipalities();

                if (principalities is not null)
                {
                    // The passthrough flag also decides which feature codes GetFeatureCodes
                    // returns below.
                    fromPassthrough = principalities.FromPassthrough();
                    dataUserId = principalities.GetDesktopUserId();
                    UserFeatureAccess featureAccess = await userFeatureAccessManager.GetUserFeatureAccessAsync(principalities.GetUserId()).ConfigureAwait(false);

                    features = featureAccess.GetFeatureCodes(fromPassthrough);

                    // Selections and the settings database id are read only for a user with a
                    // non-zero desktop user id; otherwise the database stays 0 and no role is
                    // looked up.
                    if (dataUserId != 0)
                    {
                        selectionId = await userConfigurationManager.GetCurrentSelectionIdAsync(principalities).ConfigureAwait(false);
                        filteredSelectionId = await userConfigurationManager.GetTemporarySelectionIdAsync(principalities).ConfigureAwait(false);
                        // GetValueOrDefault turns an unset database id into 0, which skips both
                        // checks below.
                        currentDatabaseId = settings.CurrentDatabaseID.GetValueOrDefault();
                    }

                    // The id is confirmed against the system database list, and an unknown id is
                    // reset to 0 so the page never reports a database the repository cannot find.
                    if (currentDatabaseId != 0)
                    {
                        DatabaseDetails? db = systemDatabaseRepository.GetDatabase(currentDatabaseId);

                        if (db is not null)
                        {
                            currentDatabaseId = db.Id;
                        }
                        else
                        {
                            currentDatabaseId = 0; // Unable to find database from provided database id
                        }
                    }

                    // The role name is looked up only for a confirmed database and is left empty
                    // otherwise.
                    if (currentDatabaseId != 0)
                    {
                        UserRole role = await roleChecker.GetRoleAtAsync(currentDatabaseId, principalities.GetUser()).ConfigureAwait(false);
                        roleName = role.RoleName;
                    }
                }
            }

            // CamelCase naming turns UserId into userId and FromPassthrough into fromPassthrough
            // in the emitted object; UICulture comes from the current thread's UI culture.
            string pageParameters = JsonSerializer.Serialize(new { UserId = dataUserId,
                UICulture = Thread.CurrentThread.CurrentUICulture.Name, CurrentDatabaseId = currentDatabaseId, SelectionId = selectionId, RoleName = roleName,
                FilteredSelectionId = filteredSelectionId, Features = features, FromPassthrough = fromPassthrough }, new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase });

            content.AppendFormat(CultureInfo.InvariantCulture, "var pageParametersInternal = {0};", pageParameters);

            // The id is written again as a quoted string, so a database id of 7 yields var
            // currentDbID = '7'; and 0 appears when none was found.
            content.AppendFormat(CultureInfo.InvariantCulture, "var currentDbID = '{0}';", currentDatabaseId);

            content.Append("var mp5 = {units: [],variables: [],sites: [],samplepoints: [],resources: [],timeout: {");
            // Only isPassthrough varies here; every other timeout field is a fixed starting value
            // for client-side code.
            content.AppendFormat(CultureInfo.InvariantCulture, " isPassthrough: {0},", fromPassthrough ? "true" : "false");
            content.Append("warningDateTime: 0,expiryDateTime: 0,currentDateTime: 0,serverTimeZoneOffset: 0,clientTimeZoneOffSet: 0,");
            content.Append("clientServerDifference: 0,dialogOpen: false,warningCountdown: 60,warningDialog: null,sessionExpired: false,");
            content.Append("hasUserClickedSinceLastCheck: false,interval: null,currentTime: null,timeout: 0,startTime: null,targetTime: null,");
            content.Append("isLogoutPending: false}};");

            await context.Response.WriteAsync(content.ToString()).ConfigureAwait(false);
        }
    }
}
