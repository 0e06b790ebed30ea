/*
 * Keeps per-user web settings (selected database, its version and count, user id, display flags,
 * data type mode and language) in session state, with cookies as the fallback store. The
 * constructor copies the protected "MP5WebSettings" cookie and the plain "LanguageSetting" cookie
 * into the session, but only when the session is still empty. Reads look in the session first and
 * then in the cookie. Tracked writes go to the session and set a SESSIONCHANGED flag, which
 * SaveCookieIfChanged uses to decide whether to write the cookies back. Setting CurrentDatabaseID
 * also refreshes the version and connection string and writes the cookie at once.
 * VisitThresholdVariables is a small holder pairing a variable id with its thresholds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
    /// <summary>
    /// Apart from the two cached cookies and MP5UserName, the properties keep no state of their
    /// own: every instance reads and writes the same session, so two instances in one request see
    /// the same values.
    /// </summary>
    public class Settings : ISettings
    {
        /// <summary>
        /// This class handles and manages the MP5 settings (stored in a cookie).
        /// If the MP5 web settings cookie does not exist or is invalid, it will be re-created (and any settings restored to valid values)
        /// </summary>

        #region User Settings

        HttpCookie _Cookie;
        /// <summary>
        /// Both cookies are cached for the lifetime of the instance. _Cookie holds plain,
        /// unprotected text, either from ReadCookie or newly created in SaveCookie, so later reads
        /// skip decoding.
        /// </summary>
        HttpCookie _LanguageCookie;

        public Settings()
        {
            LoadSettings();
        }

        void LoadSettings()
        {
            if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null)
            {
                // Restores from the cookie only on a session's first use, when it has no entries
                // yet. Once any key is stored, session values win and the cookie is not copied in
                // again here.
                if (System.Web.HttpContext.Current?.Session.Count == 0)
                {
                    LoadFromCookie();
                }
            }
        }
        void LoadLanguage()
        {
            if (System.Web.HttpContext.Current?.Session != null)
            {
                // Unlike the settings cookie, this one is neither protected nor unprotected; it is
                // read straight from the request.
                _LanguageCookie = System.Web.HttpContext.Current?.Request.Cookies["LanguageSetting"];

                if (_LanguageCookie != null && _LanguageCookie.HasKeys)
                {
                    // Assigning through the property goes through SaveSetting, so a restored
                    // language also marks the session as changed.
                    LanguageSetting = _LanguageCookie["LanguageSetting"];
                }
            }
        }
        void LoadFromCookie()
        {
            if (System.Web.HttpContext.Current?.Session != null)
            {
                LoadLanguage();

                _Cookie = ReadCookie();

                if (_Cookie != null && _Cookie.HasKeys)
                {
                    // This runs the full CurrentDatabaseID setter: it saves the id, looks up the
                    // version, writes the cookie, builds the connection string and informs the
                    // user configuration manager. When the id is missing or not an integer it
                    // becomes 0, and none of the remaining values are restored.
                    CurrentDatabaseID = GetCookieIntSetting("CurrentDatabaseID");
                    if (CurrentDatabaseID > 0)
                    {
                        string connectionString = MPDatabase.CreateNewSqlConnectionString(CurrentDatabaseID);
                        // Stored untracked because the connection string is derived from the id
                        // and is never written to the cookie.
                        SaveSettingWithoutTracking("CurrentConnectionString", connectionString);
                        DatabaseCount = GetCookieIntSetting("DatabaseCount");
                        MP5UserID = GetCookieIntSetting("MP5UserID");
                        // Booleans are stored as bool.ToString text, so only a case-insensitive
                        // "true" (for example "True") restores as true.
                        AggregateSource = (GetCookieSetting("AggregateSource").ToUpperInvariant() == "TRUE");
                        SingleColumn = (GetCookieSetting("SingleColumn").ToUpperInvariant() == "TRUE");
                        DataTypeMode = GetCookieSetting("DataTypeMode");
                        string sDatabaseVersion = GetCookieSetting("CurrentDatabaseVersion");
                        try
                        {
                            // The cookie's version overrides the one the setter just looked up.
                            // Text that does not parse becomes null, which the setter stores as
                            // "".
                            CurrentDatabaseVersion = !string.IsNullOrEmpty(sDatabaseVersion) ? Convert.ToDouble(sDatabaseVersion, CultureInfo.InvariantCulture) : (double?)null;
                        }
                        catch
                        {
                            CurrentDatabaseVersion = null;
                        }
                    }
                }
            }
        }

        public string GetSetting(string key)
        {
            object sValue = null;
            if (System.Web.HttpContext.Current?.Session != null)
            {
                sValue = System.Web.HttpContext.Current?.Session[key];
            }
            
            // A missing session value, or the literal text "null", falls back to the cookie. The
            // result is "" when the cookie has no value either.
            if (sValue == null || sValue.ToString() == "null")
            {
                if (key == "CurrentConnectionString")
                {
                    // The connection string never lives in the cookie, so it is rebuilt from the
                    // cookie's database id.
                    return MPDatabase.CreateNewSqlConnectionString(GetCookieIntSetting("CurrentDatabaseID"));
                }

                return GetCookieSetting(key) ?? "";
            }

            return sValue.ToString();
        }
        /// <summary>
        /// Retrieves the specific setting
        /// </summary>
        public string GetCookieSetting(string key)
        {
            // Reads the cookie lazily and caches it. If reading fails, _Cookie stays null, so the
            // next call tries again.
            if (_Cookie == null)
            {
                _Cookie = ReadCookie();
                if (_Cookie == null)
                {
                    return null;
                }
            }

            // Returns null when the cookie exists but lacks the key.
            return _Cookie[key];
        }
        /// <summary>
        /// The request's settings cookie, its value unprotected with the machine key as SaveCookie protects it. A value that
        /// does not unprotect (edited by the client, or written unprotected) counts as no cookie.
        /// </summary>
        public static HttpCookie ReadCookie()
        {
            var cookie = System.Web.HttpContext.Current?.Request.Cookies["MP5WebSettings"];
            try
            {
                // Reverses SaveCookie step by step: URL-token decode, unprotect with the same
                // purpose string, then UTF-8 decode to the subkey text. The new HttpCookie then
                // exposes that text as subkeys.
                return cookie == null ? null : new HttpCookie(cookie.Name, Encoding.UTF8.GetString(MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(cookie.Value), "MP5WebSettings")));
            }
            catch
            {
                // Any failure here (bad token text, or data protected under another key or
                // purpose) yields null, the same as a missing cookie.
                return null;
            }
        }

        /// <summary>
        /// Frequently used to control the currently selected database on the web site
        /// </summary>
        public int GetIntSetting(string key)
        {
            int? iValue = null;
            if (System.Web.HttpContext.Current?.Session != null)
            {
                if (System.Web.HttpContext.Current?.Session[key] != null)
                {
                    int iResult;
                    // The session value counts only if it parses as an integer. For example, "abc"
                    // in the session falls back to the cookie, and when both are missing the
                    // result is 0, so 0 stands for unset.
                    if (int.TryParse(System.Web.HttpContext.Current?.Session[key].ToString(), out iResult))
                    {
                        iValue = iResult;
                    }
                }
            }

            if (!iValue.HasValue)
            {
                return GetCookieIntSetting(key);
            }

            return iValue.Value;
        }

        /// <summary>
        /// Returns 0 when there is no cookie, no such key, or a non-integer value.
        /// </summary>
        public int GetCookieIntSetting(string key)
        {
            if (_Cookie == null)
            {
                _Cookie = ReadCookie();
                if (_Cookie == null)
                {
                    return 0;
                }
            }

            int iValue = 0;
            if (int.TryParse(_Cookie[key], out iValue))
            {
                return iValue;
            }

            return 0;
        }

        /// <summary>
        /// Saves the setting for use
        /// </summary>
        public void SaveSetting(string key, string value)
        {
            if (System.Web.HttpContext.Current?.Session != null)
            {

                // An unchanged value returns early, so saving "True" twice marks the session
                // changed only once.
                if ((System.Web.HttpContext.Current?.Session[key] != null && System.Web.HttpContext.Current.Session[key].ToString() == value))
                {
                    return;
                }
            }
            else
            {
                // Without a session the value is dropped silently.
                return;
            }

            System.Web.HttpContext.Current.Session[key] = value;
            // The flag read by SaveCookieIfChanged; SaveCookie resets it.
            System.Web.HttpContext.Current.Session["SESSIONCHANGED"] = true;
        }

        /// <summary>
        /// Writes without setting SESSIONCHANGED, for derived values that the cookie does not
        /// persist.
        /// </summary>
        public void SaveSettingWithoutTracking(string key, string value)
        {
            if (System.Web.HttpContext.Current?.Session != null)
            {
                System.Web.HttpContext.Current.Session[key] = value;
            }
        }

        /// <summary>
        /// Only saves the cookie if the settings has changed since it was loaded.
        /// EG if the user hasn't modified settings it doesn't bother writing them back.
        /// </summary>
        public void SaveCookieIfChanged()
        {
            if (System.Web.HttpContext.Current?.Session != null)
            {
                if (System.Web.HttpContext.Current?.Session["SESSIONCHANGED"] != null)
                {
                    // The flag is stored as a bool by SaveSetting and SaveCookie, and is converted
                    // back here.
                    bool bChanged = Convert.ToBoolean(System.Web.HttpContext.Current.Session["SESSIONCHANGED"], CultureInfo.InvariantCulture);

                    if (bChanged)
                    {
                        SaveCookie();
                    }
                }
            }
        }
        
        public void SaveCookie()
        {
            // Creates a fresh cookie when none could be read. Every subkey is then filled from
            // GetSetting, so session values take priority over old cookie values.
            if (_Cookie == null)
            {
                _Cookie = new HttpCookie("MP5WebSettings") { HttpOnly = true };
                
            }

            if (_LanguageCookie == null)
            {
                _LanguageCookie = new HttpCookie("LanguageSetting") { HttpOnly = true };
            }

            _LanguageCookie["LanguageSetting"] = HttpUtility.HtmlEncode(GetSetting("LanguageSetting"));
            // Both cookies expire one day after each write. A cookie not rewritten within that day
            // is no longer sent by the browser.
            _LanguageCookie.Expires = DateTime.Now.AddDays(1);

            string sDatabaseVersion = GetSetting("CurrentDatabaseVersion");
            _Cookie.HttpOnly = true;
            _Cookie["CurrentDatabaseID"] = HttpUtility.HtmlEncode(GetSetting("CurrentDatabaseID"));
            // An empty version is stored as null rather than as an empty string, and it is not
            // HTML-encoded like the other subkeys.
            _Cookie["CurrentDatabaseVersion"] = String.IsNullOrEmpty(sDatabaseVersion) ? null : sDatabaseVersion;
            _Cookie["DatabaseCount"] = HttpUtility.HtmlEncode(GetSetting("DatabaseCount"));
            _Cookie["MP5UserID"] = HttpUtility.HtmlEncode(GetSetting("MP5UserID"));
            _Cookie["AggregateSource"] = HttpUtility.HtmlEncode(GetSetting("AggregateSource"));
            _Cookie["SingleColumn"] = HttpUtility.HtmlEncode(GetSetting("SingleColumn"));
            _Cookie["DataTypeMode"] = HttpUtility.HtmlEncode(GetSetting("DataTypeMode"));
            _Cookie.Expires = DateTime.Now.AddDays(1);
            if (HttpContext.Current?.Response.Cookies != null)
            {
                // Removes a cookie of this name already added earlier in the same response, for
                // example by the CurrentDatabaseID setter, so the latest values replace it.
                if (System.Web.HttpContext.Current.Response.Cookies.AllKeys.Contains(_Cookie.Name))
                {
                    System.Web.HttpContext.Current?.Response.Cookies.Remove(_Cookie.Name);
                }

                // Only the response copy is protected, with the same purpose string ReadCookie
                // uses; _Cookie keeps the plain text for later reads in this instance.
                System.Web.HttpContext.Current?.Response.Cookies.Add(new HttpCookie(_Cookie.Name, HttpServerUtility.UrlTokenEncode(MachineKey.Protect(Encoding.UTF8.GetBytes(_Cookie.Value), "MP5WebSettings"))) { HttpOnly = true, Expires = _Cookie.Expires });
                // The change flag is reset only when the response cookies were available to write.
                System.Web.HttpContext.Current.Session["SESSIONCHANGED"] = false;
            }
            System.Web.HttpContext.Current?.Response.Cookies.Add(_LanguageCookie);
        }

        public void Clear()
        {
            // Each line runs a setter. Setting the id to 0 stores version "0", writes the cookie
            // and builds a connection string for id 0; the next line then replaces the version
            // with "".
            CurrentDatabaseID = 0;
            CurrentDatabaseVersion = null;
            DatabaseCount = 0;
            MP5UserID = 0;
            AggregateSource = false;
            SingleColumn = false;
            DataTypeMode = "";
        }

        public bool AggregateSource
        {
            get
            {
                string sAggregateSource = GetSetting("AggregateSource");
                if (sAggregateSource == null)
                {
                    sAggregateSource = false.ToString();
                    return false;
                }

                // Anything other than empty or a case-insensitive "false" counts as true, so "yes"
                // reads as true. The setter writes "True" or "False".
                if (sAggregateSource.ToUpperInvariant() == "FALSE" || string.IsNullOrEmpty(sAggregateSource))
                {
                    return false;
                }

                return true;
            }
            set
            {
                SaveSetting("AggregateSource", value.ToString());
            }
        }

        public bool SingleColumn
        {
            get
            {
                string sSingleColumn = GetSetting("SingleColumn");
                if (sSingleColumn == null)
                {
                    sSingleColumn = false.ToString();
                    return false;
                }

                // Same rule as AggregateSource: only empty or "false" in any case reads as false.
                if (sSingleColumn.ToUpperInvariant() == "FALSE" || string.IsNullOrEmpty(sSingleColumn))
                {
                    return false;
                }

                return true;
            }
            set
            {
                SaveSetting("SingleColumn", value.ToString());
            }
        }

        public string CurrentConnectionString
        {
            get
            {
                // Comes from the session, or is rebuilt from the cookie's database id when
                // missing. Writes are untracked.
                return GetSetting("CurrentConnectionString");
            }
            set
            {
                SaveSettingWithoutTracking("CurrentConnectionString", value);
            }
        }

        public string DataTypeMode
        {
            get
            {
                string sDataTypeMode = GetSetting("DataTypeMode");
                // Returns the value upper-cased; the setter stores it exactly as given.
                return sDataTypeMode.ToUpperInvariant();
            }
            set
            {
                SaveSetting("DataTypeMode", value);
            }
        }

        public bool bDataTypeModeOn
        {
            get
            {
                string sDataTypeMode = GetSetting("DataTypeMode");
                // On unless the mode is empty or "OFF" in any case; for example, "Basic" gives
                // true.
                return !(sDataTypeMode.ToUpperInvariant() == "OFF" || sDataTypeMode == "");
            }
        }

        public int MP5UserID
        {
            get
            {
                // 0 when no user id is stored in the session or the cookie.
                int iMPUserId = GetIntSetting("MP5UserID");
                return iMPUserId;
            }
            set
            {
                SaveSetting("MP5UserID", value.ToString(CultureInfo.InvariantCulture));

            }
        }

        public MP5Role MP5Role
        {
            get
            {
                // The role id is kept in the session only. SaveCookie never writes it, so in a new
                // session the cookie fallback yields 0, cast to MP5Role.
                return (MP5Role)GetIntSetting("MP5RoleID"); ;
            }
            set
            {
                SaveSetting("MP5RoleID", ((int)value).ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// A plain per-instance value, held in neither the session nor the cookie.
        /// </summary>
        public string MP5UserName { get; set; }

        public Guid? MP5LinkGUID
        {
            get
            {
                Guid? mp5LinkGuid = null;

                if (System.Web.HttpContext.Current?.Session != null && System.Web.HttpContext.Current.Session["MP5LinkGUID"] != null)
                {
                    // Session-only value. The stored object must be a Guid, or null, for this cast
                    // to succeed.
                    mp5LinkGuid = (Guid?) System.Web.HttpContext.Current?.Session["MP5LinkGUID"];
                }

                return mp5LinkGuid;
            }
            set
            {
                if (System.Web.HttpContext.Current?.Session != null)
                {
                    System.Web.HttpContext.Current.Session["MP5LinkGUID"] = value;
                }
            }
        }

        public DAL.Gateway.usp_Database_Load_Result DatabaseDetails
        {
            get
            {
                if (CurrentDatabaseID > 0)
                {
                    // Looks up the gateway record on every read, and only when a database is
                    // selected. The setter ignores its value.
                    return DAL.Gateway.GatewayDatabase.GetMP5Database(CurrentDatabaseID);
                }

                return null;
            }

            set
            {
            }
        }

        public string LanguageSetting
        {
            get
            {
                string sLanguage = GetSetting("LanguageSetting");
                return sLanguage;
            }
            set
            {
                SaveSetting("LanguageSetting", value);
            }
        }

        public int DatabaseCount
        {
            get
            {
                int iDatabaseCount = GetIntSetting("DatabaseCount");
                return iDatabaseCount;
            }
            set
            {
                SaveSetting("DatabaseCount", value.ToString(CultureInfo.InvariantCulture));
            }
        }

        public string DatabaseName
        {
            get
            {
                var context = new DAL.Gateway.EFGatewayContextBuilder().Build("");
                
                // Queries the database description on every read. The result is null when no row
                // has the current id.
                return context.tblDatabases.Where(db => db.ID == CurrentDatabaseID).Select(db => db.Description).FirstOrDefault();
            }
            set
            {
                // This should never get called, because the DB should be derived from the current database ID
            }
        }

        public double? CurrentDatabaseVersion
        {
            get
            {
                // Commas become dots, so a version saved as "5,2" under a comma-decimal culture
                // parses as 5.2 with the invariant culture.
                var databaseVersion = GetSetting("CurrentDatabaseVersion").Replace(",", ".");

                return !string.IsNullOrEmpty(databaseVersion) ? Convert.ToDouble(databaseVersion, CultureInfo.InvariantCulture) : (double?)null;
            }
            set
            {
                // value.ToString() uses the current culture, for example "5,2" under de-DE, which
                // the getter's comma replacement then handles.
                SaveSetting("CurrentDatabaseVersion", !value.HasValue ? "" : value.ToString());
            }
        }

        /// <summary>
        /// Frequently used to control the currently selected database on the web site
        /// </summary>
        public int CurrentDatabaseID
        {
            get 
            {
                return GetIntSetting("CurrentDatabaseID"); 
            }
            set
            {
                // Order matters: the id is saved first, because UpdateCurrentDatabaseVersion
                // writes the cookie from GetSetting values and so picks up the new id.
                SaveSetting("CurrentDatabaseID", value.ToString(CultureInfo.InvariantCulture));
                UpdateCurrentDatabaseVersion(value);
                CurrentConnectionString = MPDatabase.CreateNewSqlConnectionString(value);

                // Lets the user configuration manager act on the newly selected database.
                var userConfigManager = ServiceLocator.Current.Create<IUserConfigurationManager>();
                userConfigManager.SetCurrentDatabaseId();
            }
        }

        private void UpdateCurrentDatabaseVersion(int value)
        {
            using (var gatewayContext = new DAL.Gateway.EFGatewayContextBuilder().Build(""))
            {
                EF_Repositories.DataDatabaseRepository repo = new EF_Repositories.DataDatabaseRepository();
                double canFilter = 0;
                // Id 0 means no database, and a failed version lookup is treated the same way. In
                // both cases the version is stored as "0", not as null.
                if (value == 0)
                {
                    canFilter = 0;
                }
                else
                {
                    try
                    {
                        canFilter = repo.GetDatabaseVersion(value);
                    }
                    catch
                    {
                        canFilter = 0;
                    }
                }
                SaveSetting("CurrentDatabaseVersion", canFilter.ToString(CultureInfo.InvariantCulture));
                // Writes the cookie immediately, whether or not anything else changed in this
                // request.
                SaveCookie();
            }
        }

        
        public int GetFilterSelectionID()
        {
            int iSelectionID;

            // Without a selected database there is no selection to return.
            if (CurrentDatabaseID <= 0)
            {
                return 0;
            }

            using (RENBEBEX.DAL.DataDBContext db = DalManager.MP5DAL(CurrentDatabaseID))
            {
                // Fetches or creates the user's temporary selection, with an empty name, in the
                // selected database. The context is disposed right after.
                iSelectionID = db.GetOrCreateTemporarySelection(MP5UserID, string.Empty);
            }

            return iSelectionID;
        }
        #endregion
    }

    /// <summary>
    /// Pairs a variable id with its list of thresholds. The list starts empty rather than null.
    /// </summary>
    public class VisitThresholdVariables
    {
        public long VarID;
        public List<VisitThreshold> Thresholds = new List<VisitThreshold>();

        public VisitThresholdVariables(int variableId)
        {
            // The int id is widened into the long field.
            VarID = variableId;
        }

        /// <summary>
        /// Leaves VarID at 0 and the threshold list empty.
        /// </summary>
        public VisitThresholdVariables()
        {

        }
    }
}
