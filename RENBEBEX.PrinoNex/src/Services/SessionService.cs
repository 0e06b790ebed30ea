/*
 * Keeps per-user flags, an impersonation id, a heartbeat and chart print-preview settings in the
 * ASP.NET Core session of the current request, reached through the injected HttpContextAccessor.
 * The properties and chart accessors tolerate a missing HttpContext: reads then return false or
 * null and writes do nothing. SetupAsync instead reads the request's user directly. Given the
 * request's settings, it finds or creates the signed-in user in the current data database and
 * records the user id both in the session and on the settings object.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.Interfaces.Services;
using Microsoft.AspNetCore.Http;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services
{
    public class SessionService : ISessionService
    {
        /// <summary>
        /// Concrete accessor type rather than the interface. Each member reads HttpContext on every
        /// call instead of caching it.
        /// </summary>
        private readonly HttpContextAccessor _httpContextAccessor;

        /// <summary>
        /// Factory that gives a users repository for a database id; SetupAsync passes it the
        /// current database id.
        /// </summary>
        private readonly Func<int, IUsersRepository> _usersRepositoryFunc;

        public SessionService(HttpContextAccessor httpContextAccessor, Func<int, IUsersRepository> usersRepositoryFunc)
        {
            _httpContextAccessor = httpContextAccessor;
            _usersRepositoryFunc = usersRepositoryFunc;
        }

        public bool UserSetupHasBeenChecked
        {
            get
            {
                var httpContext = _httpContextAccessor.HttpContext;
                if (httpContext == null) { return false; }
                // A flag is stored as the presence of a key. The stored value is 1, but only
                // HasValue is tested, so clearing the flag means removing the key.
                return httpContext.Session.GetInt32("UserChecked").HasValue;
            }
            set
            {
                if (value)
                {
                    var httpContext = _httpContextAccessor.HttpContext;
                    if (httpContext == null) { return; }
                    httpContext.Session.SetInt32("UserChecked", 1);
                }
                else
                {
                    // Setting false removes the key, so the getter reports false again. With no
                    // HttpContext there is nothing to remove.
                    _httpContextAccessor.HttpContext?.Session.Remove("UserChecked");
                }
            }
        }

        public bool UserHasSelectionsChecked
        {
            get
            {
                var httpContext = _httpContextAccessor.HttpContext;
                if (httpContext == null) { return false; }
                return httpContext.Session.GetInt32("UserHasSelections").HasValue;
            }
            set
            {
                if (value)
                {
                    var httpContext = _httpContextAccessor.HttpContext;
                    if (httpContext == null) { return; }
                    httpContext.Session.SetInt32("UserHasSelections", 1);
                }
                else
                {
                    _httpContextAccessor.HttpContext?.Session.Remove("UserHasSelections");
                }
            }
        }

        public bool UserCurrentSelectionChecked
        {
            get
            {
                var httpContext = _httpContextAccessor.HttpContext;
                if (httpContext == null) { return false; }
                return httpContext.Session.GetInt32("SelectionChecked").HasValue;
            }
            set
            {
                if (value)
                {
                    var httpContext = _httpContextAccessor.HttpContext;
                    if (httpContext == null) { return; }
                    httpContext.Session.SetInt32("SelectionChecked", 1);
                }
                else
                {
                    _httpContextAccessor.HttpContext?.Session.Remove("SelectionChecked");
                }
            }
        }

        public int? SuperUserImpersonationId
        {
            get
            {
                var httpContext = _httpContextAccessor.HttpContext;
                if (httpContext == null) { return null; }
                return httpContext.Session.GetInt32("SuperUserImpersonationId");
            }
            set
            {
                var httpContext = _httpContextAccessor.HttpContext;
                if (httpContext == null) { return; }
                // Assigning null removes the entry instead of storing a value, so a later read
                // returns null.
                if (value == null) { httpContext.Session.Remove("SuperUserImpersonationId"); return; }
                httpContext.Session.SetInt32("SuperUserImpersonationId", value.Value);
            }
        }
        public bool? Heartbeat
        {
            get
            {
                var httpContext = _httpContextAccessor.HttpContext;
                // Heartbeat has three states: null when the key was never set, true when it holds
                // 1, and false for any other stored number such as 0.
                int? value = httpContext?.Session.GetInt32("Heartbeat");
                if (value != null)
                {
                    return value == 1;
                }
                return null;
            }
            set
            {
                var httpContext = _httpContextAccessor.HttpContext;
                if (httpContext == null) return;
                // True is stored as 1 and false as 0. Unlike the flags above, false keeps the key
                // present.
                httpContext.Session.SetInt32("Heartbeat", value.Value ? 1 : 0);
            }
        }

        /// <summary>
        /// The caller chooses the session key, so different charts can keep separate preview
        /// settings side by side. Null comes back when the key is absent or there is no
        /// HttpContext.
        /// </summary>
        public string GetChartPrintPreviewSettings(string previewSettingsKey)
        {
            var httpContext = _httpContextAccessor.HttpContext;
            if (httpContext == null) { return null; }
            return httpContext.Session.GetString(previewSettingsKey);
        }

        public void SetChartPrintPreviewSettings(string previewSettingsKey, string settings)
        {
            var httpContext = _httpContextAccessor.HttpContext;
            if (httpContext == null) { return; }
            httpContext.Session.SetString(previewSettingsKey, settings);
        }

        /// <summary>
        /// Runs only for an authenticated request whose settings carry a positive
        /// CurrentDatabaseID. A null id fails the lifted comparison, so setup is skipped.
        /// </summary>
        public async Task SetupAsync(ISettings settings)
        {
            if (_httpContextAccessor.HttpContext.User.Identity.IsAuthenticated)
            {
                if (settings.CurrentDatabaseID > 0)
                {
                    var usersRepository = _usersRepositoryFunc.Invoke(settings.CurrentDatabaseID.Value);
                    // The identity name is the lookup key, so the first call for a new name
                    // creates the user record in that database.
                    var user = await usersRepository.GetOrCreateUserAsync(_httpContextAccessor.HttpContext.User.Identity.Name).ConfigureAwait(false);
                    if (user != null)
                    {
                        // The user id is stored in the session under MP5UserID. When the settings
                        // carry a link GUID, it is stored as a string under MP5LinkGUID. Then the
                        // id is copied onto the settings instance the caller passed in.
                        _httpContextAccessor.HttpContext?.Session.SetInt32("MP5UserID",  user.Id);
                        if (settings.MP5LinkGUID != null)
                        {
                            _httpContextAccessor.HttpContext?.Session.SetString("MP5LinkGUID", settings.MP5LinkGUID.Value.ToString());
                        }
                        settings.MP5UserID = user.Id;
                    }
                }
            }
        }
    }
}
