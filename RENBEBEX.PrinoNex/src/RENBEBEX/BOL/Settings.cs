using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL.Gateway;
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace RENBEBEX.BOL
{
    /// <summary>
    /// Class that handles all user specific cookie settings
    /// 
    /// NOTE: any setting that uses the equals sign (=) or an ampersand (&) in it's value will be corrupted
    /// </summary>
    public class Settings : ISettings
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IConfiguration _configuration;
        private int? _databaseId;
        private int? _userId;


        public Settings(IHttpContextAccessor httpContextAccessor, IConfiguration configuration)
        {
            _httpContextAccessor = httpContextAccessor;
            _configuration = configuration;

            if (_httpContextAccessor.HttpContext != null)
            {
                LoadFromCookie();
            }
        }

        private void LoadFromCookie()
        {
            var cookieValue = _httpContextAccessor.HttpContext.Request.Cookies["MP5WebSettings"];
            if (!string.IsNullOrEmpty(cookieValue) && TryUnprotectCookie(cookieValue, out var settingsValue)) ParseCookie(settingsValue);
        }

        private IDataProtector CreateCookieProtector()
        {
            return _httpContextAccessor.HttpContext.RequestServices
                .GetRequiredService<IDataProtectionProvider>()
                .CreateProtector("MP5WebSettings");
        }

        private bool TryUnprotectCookie(string cookieValue, out string settingsValue)
        {
            try
            {
                settingsValue = CreateCookieProtector().Unprotect(cookieValue);
                return !string.IsNullOrEmpty(settingsValue);
            }
            catch (CryptographicException)
            {
                settingsValue = null;
                return false;
            }
        }

        /// <summary>
        /// Retrieve a generic saved setting as a string.
        /// </summary>
        /// <param name="key">The name of the setting to retrieve.</param>
        /// <returns>The saved value, or string empty if none found for given key.</returns>
        public string GetSetting(string key)
        {
            Object value = null;
            if (_httpContextAccessor.HttpContext?.Session != null) value = _httpContextAccessor.HttpContext.Session.GetString(key);

            return value is not null ? value.ToString() : string.Empty;
        }

        /// <summary>
        /// Retrieve a generic saved setting as an integer.
        /// </summary>
        /// <param name="key">The name of the setting to retrieve.</param>
        public int? GetIntSetting(string key)
        {
            int? value = null;
            if (_httpContextAccessor.HttpContext.Session.IsAvailable && _httpContextAccessor.HttpContext.Session.Keys.Any(x => x == key))
            {
                value = _httpContextAccessor.HttpContext.Session.GetInt32(key);
            }

            return value;
        }

        /// <summary>
        /// Save a generic string setting for the current user and session.
        /// </summary>
        /// <param name="key">The name of the setting to save.</param>
        /// <param name="value">The new value.</param>
        public void SaveSetting(string key, string value)
        {
            if (_httpContextAccessor.HttpContext?.Session == null) return;

            var currentValue = _httpContextAccessor.HttpContext.Session.GetString(key);

            if (currentValue == value)
                return;

            _httpContextAccessor.HttpContext.Session.SetString(key, value);

            _httpContextAccessor.HttpContext.Session.SetInt32("SESSIONCHANGED", 1);
        }

        /// <summary>
        /// Save a generic integer setting for the current user and session.
        /// </summary>
        /// <param name="key">The name of the setting to save.</param>
        /// <param name="value">The new value.</param>
        public void SaveIntSetting(string key, int? value)
        {
            if (_httpContextAccessor.HttpContext?.Session == null) return;

            if (_httpContextAccessor.HttpContext.Session.Keys.Any(x => key == x))
            {
                var currentValue = _httpContextAccessor.HttpContext.Session.GetInt32(key);
                if (currentValue == value) return;
            }

            if (value is null)
            {
                _httpContextAccessor.HttpContext.Session.Remove(key);
            }
            else
            {
                _httpContextAccessor.HttpContext.Session.SetInt32(key, value.Value);
            }

            _httpContextAccessor.HttpContext.Session.SetInt32("SESSIONCHANGED", 1);
        }


        /// <summary>
        /// If any setting has changed (by using the Save setting methods) then the cookie will be updated so they are persisted between sessions.
        /// </summary>
        public void SaveCookieIfChanged()
        {
            if (_httpContextAccessor.HttpContext?.Session != null)
            {
                if (_httpContextAccessor.HttpContext.Session.Keys.Any(x => x == "SESSIONCHANGED"))
                {
                    SaveCookie();

                    //Remove flag, cookie will not be updated on next page state change
                    _httpContextAccessor.HttpContext.Session.Remove("SESSIONCHANGED");
                }
            }
        }

        /// <summary>
        /// Updates the MP5 settings cookie with the current User settings
        /// </summary>
        public void SaveCookie()
        {
            _httpContextAccessor.HttpContext.Response.Cookies.Append("MP5WebSettings", CreateCookieProtector().Protect(BuildCookie()), new CookieOptions { HttpOnly = true, Expires = DateTime.Now.AddDays(1) });
        }

        /// <summary>
        /// Clears all MP5 settings for the current user/session. e.g. User logs out.
        /// </summary>
        public void Clear()
        {
            CurrentDatabaseID = 0;
            MP5UserID = 0;
        }

        /// <summary>
        /// Holds the current user's connection string
        /// </summary>
        public string CurrentConnectionString { get; set; }


        public int? MP5UserID
        {
            get
            {
                var value = GetIntSetting("MP5UserID");
                //if the value does not exist in session then search the cookie
                if (value == null || value == 0) value = _userId;

                return value;
            }

            set
            {
                SaveIntSetting("MP5UserID", value);
                _userId = value;
            }
        }



        /// <summary>
        /// Hold the MP5 Link GUID, saved for the DB Chooser & Records for an Establishment pages
        /// </summary>
        public Guid? MP5LinkGUID
        {
            get
            {
                Guid? mp5LinkGUID = null;
                if (_httpContextAccessor.HttpContext?.Session != null 
                    && _httpContextAccessor.HttpContext.Session.Keys.Contains("MP5LinkGUID"))
                {
                    var sLinkGUID = _httpContextAccessor.HttpContext.Session.GetString("MP5LinkGUID");
                    mp5LinkGUID = Guid.Parse(sLinkGUID);
                }

                return mp5LinkGUID;
            }
            set
            {
                if (_httpContextAccessor.HttpContext?.Session != null)
                {
                    if (!value.HasValue)
                    {
                        _httpContextAccessor.HttpContext.Session.Remove("MP5LinkGUID");
                    }
                    else
                    {
                        _httpContextAccessor.HttpContext.Session.SetString("MP5LinkGUID", value.ToString());
                    }
                }
            }

        }

        /// <summary>
        /// Details of the current database
        /// </summary>
        public usp_Database_Load_Result DatabaseDetails
        {
            get
            {
                if (CurrentDatabaseID > 0)
                    return GatewayDatabase.GetMP5Database(CurrentDatabaseID.GetValueOrDefault(), _configuration);
                return null;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The ID of the currently selected MP5 database
        /// </summary>
        public int? CurrentDatabaseID
        {
            get
            {
                //Prefer getting the value from the session cookie, that way we support multiple browser tabs having different databases selected
                var value = GetIntSetting("CurrentDatabaseID");

                //if the value does not exist in session then use the variable that may have been populated from the request cookie
                if (value == null || value == 0) value = _databaseId;

                return value;
            }
            set
            {
                SaveIntSetting("CurrentDatabaseID", value);
                _databaseId = value;
            }
        }

        /// <summary>
        /// Parse the cookie and update the relevant settings 
        /// </summary>
        /// <param name="cookieValue">the full cookie contents</param>
        private void ParseCookie(string cookieValue)
        {
            _databaseId = null;

            //Syntax: 'Key=Value&NewKey=NewValue'
            var settings = cookieValue.Split("&");

            int parsedCastVal;

            foreach (var item in settings)
            {
                var keyValue = item.Split("=");

                switch (keyValue[0])
                {
                    case "CurrentDatabaseID":
                        if (int.TryParse(keyValue[1], out parsedCastVal))
                            _databaseId = parsedCastVal;
                        break;
                    case "MP5UserID":
                        if (int.TryParse(keyValue[1], out parsedCastVal))
                            _userId = parsedCastVal;
                        break;
                }
            }
        }

        /// <summary>
        /// Converts all MP5 Settings on the user into a cookie string.  If the property is null or has never been initalised, it will not be output to the cookie string.
        /// </summary>
        private string BuildCookie()
        {
            var sb = new StringBuilder();

            if (CurrentDatabaseID.HasValue) sb.Append(CultureInfo.InvariantCulture, $"CurrentDatabaseID={ CurrentDatabaseID}");
            if (MP5UserID.HasValue)
            {
                if (sb.Length > 0) sb.Append('&');
                sb.Append(CultureInfo.InvariantCulture, $"MP5UserID={ MP5UserID}");
            }

            return sb.ToString();
        }
    }

}
