/*
 * Wraps session storage behind typed members, so callers read and write check flags, an
 * impersonation id, a heartbeat time and chart print settings without handling keys. Most flags
 * are stored as the presence of an int key: true writes 1, false removes the key, and reading only
 * tests whether the key exists. When there is no current HttpContext, every member except
 * SetupAsync reads as false or null and writes nothing. SetupAsync fetches or creates the user's
 * record in the current database and copies its id into both the session and the settings.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Microsoft.AspNetCore.Http;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    public class SessionService : ISessionService
    {
        private readonly HttpContextAccessor _httpContextAccessor;
        private readonly IDatabaseUserManager _databaseUserManager;

        public SessionService(
            HttpContextAccessor httpContextAccessor,
            IDatabaseUserManager databaseUserManager)
        {
            _httpContextAccessor = httpContextAccessor;
            _databaseUserManager = databaseUserManager;
        }

        /// <summary>
        /// Has the check for duplicate username from a different database been checked
        /// </summary>
        public bool UserSetupHasBeenChecked
        {
            // Presence alone counts here, so any int stored under UserChecked reads as true, not
            // just the 1 the setter writes.
            get => _httpContextAccessor.HttpContext?.Session.GetInt32("UserChecked") != null;

            set
            {
                if (value)
                {
                    _httpContextAccessor.HttpContext?.Session.SetInt32("UserChecked", 1);
                }
                else
                {
                    _httpContextAccessor.HttpContext?.Session.Remove("UserChecked");
                }
            }
        }

        /// <summary>
        /// Has the check for user seletion inheritance been checked
        /// </summary>
        public bool UserHasSelectionsChecked
        {
            get => _httpContextAccessor.HttpContext?.Session.GetInt32("UserHasSelections") != null;

            set
            {
                if (value)
                {
                    _httpContextAccessor.HttpContext?.Session.SetInt32("UserHasSelections", 1);
                }
                else
                {
                    _httpContextAccessor.HttpContext?.Session.Remove("UserHasSelections");
                }
            }
        }
        
        /// <summary>
        /// Has the check for user selection inheritance been checked
        /// </summary>
        public bool UserCurrentSelectionChecked
        {
            get => _httpContextAccessor.HttpContext?.Session.GetInt32("SelectionChecked") != null;

            set
            {
                if (value)
                {
                    _httpContextAccessor.HttpContext?.Session.SetInt32("SelectionChecked", 1);
                }
                else
                {
                    _httpContextAccessor.HttpContext?.Session.Remove("SelectionChecked");
                }
            }
        }

        /// <summary>
        /// This is true only when the incoming request carries a SESSION-TOKEN cookie. It does not
        /// check the session behind that cookie.
        /// </summary>
        public bool RequestHadCookie => _httpContextAccessor.HttpContext != null && _httpContextAccessor.HttpContext.Request != null && _httpContextAccessor.HttpContext.Request.Cookies.ContainsKey("SESSION-TOKEN");

        public int? SuperUserImpersonationId
        {
            get => _httpContextAccessor.HttpContext?.Session.GetInt32("SuperUserImpersonationId");
            set
            {
                if (value.HasValue)
                {
                    _httpContextAccessor.HttpContext?.Session.SetInt32("SuperUserImpersonationId", value.Value);
                }
                else
                {
                    _httpContextAccessor.HttpContext?.Session.Remove("SuperUserImpersonationId");
                }
            }
        }

        public DateTimeOffset? Heartbeat
        {
            get
            {
                var value = _httpContextAccessor.HttpContext?.Session.GetString("Heartbeat");
                if (value != null)
                {
                    // The setter stores the value with invariant culture, so this parse works
                    // whatever the server locale is, to the second, because fractions are dropped.
                    // A value stored elsewhere that does not parse throws FormatException.
                    return DateTimeOffset.Parse(value, CultureInfo.InvariantCulture);
                }

                return null;
            }

            set
            {
                if (value != null)
                {
                    _httpContextAccessor.HttpContext?.Session.SetString("Heartbeat", value.Value.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    _httpContextAccessor.HttpContext?.Session.Remove("Heartbeat");
                }
            }
        }

        public bool HasRecordedFieldLogin
        {
            // Unlike the flags above, false is stored as 0 rather than removed, so the getter
            // compares with 1 instead of testing presence.
            get => _httpContextAccessor.HttpContext?.Session.GetInt32("RecordedFieldLogin") == 1;
            set => _httpContextAccessor.HttpContext?.Session.SetInt32("RecordedFieldLogin", value ? 1 : 0);
        }

        /// <summary>
        /// Returns the print preview settings for the given key
        /// </summary>
        public string GetChartPrintPreviewSettings(string previewSettingsKey)
        {
            // The caller chooses the key, which shares the session with the fixed keys used above,
            // so reusing one of those names would overwrite it.
            return _httpContextAccessor.HttpContext?.Session.GetString(previewSettingsKey);
        }

        /// <summary>
        /// Stores the given print preview settings state against the key
        /// </summary>
        public void SetChartPrintPreviewSettings(string previewSettingsKey, string settings)
        {
            _httpContextAccessor.HttpContext?.Session.SetString(previewSettingsKey, settings);
        }

        /// <summary>
        /// Setup details for the user inherited from the WebServer
        /// </summary>
        public async Task SetupAsync(ISettings settings)
        {
            // Unlike the other members, this reads HttpContext and User without null checks, so it
            // needs an active request.
            if (_httpContextAccessor.HttpContext.User.Identity.IsAuthenticated)
            {
                // A null CurrentDatabaseID compares false here, so setup runs only once a database
                // has been chosen.
                if (settings.CurrentDatabaseID > 0)
                {
                    var databaseUser = await _databaseUserManager.GetOrCreateUserAsync(_httpContextAccessor.HttpContext.User.Identity.Name, settings.CurrentDatabaseID.Value).ConfigureAwait(false);

                    if (databaseUser != null)
                    {
                        _httpContextAccessor.HttpContext?.Session.SetInt32("MP5UserID", databaseUser.Id);

                        // The GUID is stored in its default string form and only when settings
                        // carry one. Otherwise any earlier session value stays.
                        if (settings.MP5LinkGUID.HasValue)
                        {
                            _httpContextAccessor.HttpContext?.Session.SetString("MP5LinkGUID", settings.MP5LinkGUID.Value.ToString());
                        }

                        // Settings receive the id last and only when a record came back. When the
                        // record is null, the settings and session keep their previous values.
                        settings.MP5UserID = databaseUser.Id;
                    }
                }
            }
        }
    }
}
