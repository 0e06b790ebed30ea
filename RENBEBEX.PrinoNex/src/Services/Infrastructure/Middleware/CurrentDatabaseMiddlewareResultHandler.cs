using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using Microsoft.AspNetCore.Http;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    /// <summary>
    /// Picks the user's data database, stores it in settings and the profile, and fails to
    /// /NoDatabaseAccess, or to /NoDatabases when none exist.
    /// </summary>
    public class CurrentDatabaseMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        public CurrentDatabaseMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            CheckUserSetup = false;
            FailRedirectPage = "/NoDatabaseAccess";
        }

        protected override async Task<bool> ValidateAsync(HttpContext context)
        {
            bool databaseIsSetup = false;

            var principalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();
            if (context.User.Identity?.Name != null && principalityFactory != null)
            {
                UserPrincipalities userPrincipalities = principalityFactory.GetPrincipalities(context.User.Identity.Name);
                // Passthrough users and the super user skip database selection and always pass.
                if (userPrincipalities.FromPassthrough() || userPrincipalities?.GetUser().Username.ToUpperInvariant() == "_SUPERUSER")
                {
                    databaseIsSetup = true;
                }
                else
                {
                    var settings = context.RequestServices.GetService<ISettings>();
                    var userProfileManager = context.RequestServices.GetService<IUserProfileManager>();
                    var userManager = context.RequestServices.GetService<IUserManager>();

                    if (userManager != null && userProfileManager != null && userPrincipalities != null)
                    {
                        // The profile is assumed to be non-null. A null profile throws when it is
                        // used below.
                        var profile = await userProfileManager.GetAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);

                        // get the database based on the query string first and if not found, revert to profile (and if not found, first 'View Only')
                        int? databaseToUse = await GetDatabaseToUseAsync(context, profile, userPrincipalities).ConfigureAwait(false);

                        // set current repository for the end user manager - this ensures child entries are coming back from the correct database
                        // set the 'repository' HTTPContext variable, so that further along in the pipeline, everything picks up the user data database correctly
                        if (databaseToUse.HasValue)
                        {
                            // Later pipeline steps read CurrentDatabaseID from settings, so this
                            // must be set before the request continues.
                            if (settings != null)
                            {
                                settings.CurrentDatabaseID = databaseToUse.Value;
                            }

                            // update profile if it is not set, or it is different to the current id
                            if (profile.CurrentDatabaseId != databaseToUse)
                            {
                                profile.CurrentDatabaseId = databaseToUse;
                                await userProfileManager.UpdateAsync(profile).ConfigureAwait(false);
                            }
                            databaseIsSetup = true;
                        }
                    }
                }
            }

            // if not setup and there's no databases, redirect to fail page for not having any data setup
            if (!databaseIsSetup)
            {
                FailRedirectPage = "/NoDatabaseAccess";
                var datbaseManager = context.RequestServices.GetService<IDataDatabaseRepository>();
                if (datbaseManager != null)
                {
                    // must check all databases - no authorization checks, as user has first to be logged in
                    var databases = await datbaseManager.GetAllAsync().ConfigureAwait(false);
                    if (!databases.Any())
                    {
                        FailRedirectPage = "/NoDatabases";
                    }
                }
            }

            return databaseIsSetup;
        }

        /// <summary>
        /// Order of choice: the "data" query value, then the profile's database, then the first
        /// available one. Each candidate must be in the user's list. Returns null when no database
        /// is available.
        /// </summary>
        private async static Task<int?> GetDatabaseToUseAsync(HttpContext context, UserPersonalSettings profile, UserPrincipalities userPrincipalities)
        {
            int? databaseToUse = null;

            var databaseRepository = context.RequestServices.GetService<IDataDatabaseRepository>();
            if (databaseRepository != null)
            {
                var availableDatabases = await databaseRepository.ListDatabasesForUserAsync(userPrincipalities.GetUser().Username).ConfigureAwait(false);

                // get the database based on the query string first and if not found, revert to profile (and if not found, first 'View Only')
                if (context.Request.Query.Keys.Contains("data"))
                {
                    // get the 'data' value
                    string dataValue = context.Request.Query["data"].FirstOrDefault();
                    if (dataValue != null)
                    {
                        // try and parse to an integer
                        if (int.TryParse(dataValue, out var databaseId))
                        {
                            databaseToUse = databaseId;
                        }
                    }
                }

                if (databaseToUse.HasValue && availableDatabases.FirstOrDefault(x => x.Id == databaseToUse.Value) == null)
                {
                    databaseToUse = null;
                }

                if (databaseToUse == null)
                {
                    // get from the users profile
                    databaseToUse = profile.CurrentDatabaseId;
                    // validate the user can access - if not we'll fall through to get the first below
                    if (databaseToUse.HasValue && availableDatabases.FirstOrDefault(x => x.Id == databaseToUse.Value) == null)
                    {
                        databaseToUse = null;
                    }
                }

                if (databaseToUse == null)
                {
                    // last resort - first database
                    var firstDatabase = availableDatabases.FirstOrDefault();
                    if (firstDatabase != null)
                    {
                        databaseToUse = firstDatabase.Id;
                    }
                }
            }

            return databaseToUse;
        }
    }
}
