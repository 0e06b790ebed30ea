/*
 * Picks the data database that each authenticated request works in and stores it in the request
 * settings and in the user's personal profile. Passthrough users and the _SUPERUSER account skip
 * the selection. For everyone else, a missing profile is created first, then GetDatabaseToUseAsync
 * chooses a database from the data query value, the saved profile or the user's first database.
 * The result is written to ISettings and saved back to the profile. When no database can be
 * chosen, the request fails with 401 or a redirect, to /NoDatabases when none exist at all.
 */
using System.Net;

using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;

using Microsoft.AspNetCore.Http;

using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware;

public class CurrentDatabaseMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
{
    public CurrentDatabaseMiddlewareResultHandler(RequestDelegate next) : base(next)
    {
        // CheckUserSetup is false, so ValidateAsync runs on every authenticated request, whether
        // or not the session setup check has run.
        CheckUserSetup = false;
        FailedStatusCode = HttpStatusCode.Unauthorized;
        FailRedirectPage = "/NoDatabaseAccess";
    }

    protected override async Task<bool> ValidateAsync(HttpContext context)
    {
        var databaseIsSetup = false;
        var userPrincipalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();

        if (context.User.Identity?.Name is not null && userPrincipalityFactory is not null)
        {
            var principalities = userPrincipalityFactory.GetPrincipalities(context.User.Identity.Name);

            // The username comparison ignores case because both sides are upper-cased, so
            // "_superuser" also matches.
            if (principalities.FromPassthrough() || principalities?.GetUser().Username.ToUpperInvariant() == "_SUPERUSER")
            {
                databaseIsSetup = true;
            }
            else
            {
                var settings = context.RequestServices.GetService<ISettings>();
                var userPersonalSettingsManager = context.RequestServices.GetService<IUserPersonalSettingsManager>();
                var userManager = context.RequestServices.GetService<IUserManager>();

                // If any of these services is missing, databaseIsSetup stays false and the request
                // fails.
                if (userManager is not null && userPersonalSettingsManager is not null && principalities is not null)
                {
                    var profile = await userPersonalSettingsManager.GetAsync(principalities.GetUpdateParameters()).ConfigureAwait(false);

                    // A user with no profile gets one created and then read back, so the selection
                    // below always has a profile to read and update.
                    if (profile is null)
                    {
                        await userPersonalSettingsManager.CreateAsync(principalities.GetUserId(), principalities.GetUpdateParameters()).ConfigureAwait(false);
                        profile = await userPersonalSettingsManager.GetAsync(principalities.GetUpdateParameters()).ConfigureAwait(false);
                    }

                    var databaseToUse = await GetDatabaseToUseAsync(context, profile, principalities).ConfigureAwait(false);

                    if (databaseToUse is not null)
                    {
                        if (settings is not null)
                        {
                            var databaseUserManager = context.RequestServices.GetService<IDatabaseUserManager>();

                            if (databaseUserManager is not null)
                            {
                                // Each database keeps its own user record for the signed-in name.
                                // Its Id goes into settings.MP5UserID, alongside CurrentDatabaseID
                                // on the next line.
                                var mp5User = await databaseUserManager.GetOrCreateUserAsync(context.User.Identity.Name, databaseToUse.Value).ConfigureAwait(false);
                                settings.MP5UserID = mp5User.Id;
                            }

                            settings.CurrentDatabaseID = databaseToUse.Value;
                        }

                        // The profile is saved only when the chosen database differs from the
                        // stored one, so repeat requests for the same database cause no write.
                        if (profile.CurrentDatabaseId != databaseToUse)
                        {
                            profile.CurrentDatabaseId = databaseToUse.Value;
                            await userPersonalSettingsManager.UpdateAsync(profile, principalities.GetUpdateParameters()).ConfigureAwait(false);
                        }

                        databaseIsSetup = true;
                    }
                }
            }
        }

        // When the user has no usable database, and no databases exist at all, the failure page
        // becomes /NoDatabases. The page is chosen again on every failing request.
        if (databaseIsSetup is false)
        {
            FailRedirectPage = "/NoDatabaseAccess";
            var dataDatabaseRepository = context.RequestServices.GetService<IDataDatabaseRepository>();

            if (dataDatabaseRepository is not null)
            {
                var allDatabases = await dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);

                if (allDatabases.Any() is false)
                {
                    FailRedirectPage = "/NoDatabases";
                }
            }
        }

        return databaseIsSetup;
    }

    /// <summary>
    /// Chooses a database id in order of preference, and keeps a candidate only if it is among the
    /// databases listed for the user. First comes a parseable "data" query value, then the
    /// profile's CurrentDatabaseId, then the first listed database. Example: the user may use
    /// databases 3 and 7, and the profile holds 3. "?data=7" gives 7, "?data=9" or "?data=x" gives
    /// 3, and if 3 is no longer listed the first entry's key is returned. Returns null when the
    /// repository is missing or nothing qualifies.
    /// </summary>
    private static async Task<int?> GetDatabaseToUseAsync(HttpContext context, UserPersonalSettings profile, UserPrincipalities userPrincipalities)
    {
        int? databaseToUse = null;
        var dataDatabaseRepository = context.RequestServices.GetService<IDataDatabaseRepository>();

        if (dataDatabaseRepository is not null)
        {
            var databases = await dataDatabaseRepository.ListDatabasesForUserAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);

            if (context.Request.Query.Keys.Contains("data"))
            {
                var newDataId = context.Request.Query["data"].FirstOrDefault();

                if (newDataId is not null && int.TryParse(newDataId, out var newDataIdResult))
                {
                    databaseToUse = newDataIdResult;
                }
            }

            if (databaseToUse is not null && databases.Any(x => x.Key == databaseToUse!.Value) is false)
            {
                databaseToUse = null;
            }

            if (databaseToUse is null)
            {
                databaseToUse = profile.CurrentDatabaseId;

                if (databaseToUse is not null && databases.Any(x => x.Key == databaseToUse!.Value) is false)
                {
                    databaseToUse = null;
                }
            }

            if (databaseToUse is null)
            {
                var firstValue = databases.FirstOrDefault();

                // A key of 0 counts as no database, so null is returned and the caller fails the
                // request.
                if (firstValue.Key != 0)
                {
                    databaseToUse = firstValue.Key;
                }
            }
        }

        return databaseToUse;
    }
}
