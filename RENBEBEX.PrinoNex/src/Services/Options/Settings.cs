/*
 * Holds per-user settings, chiefly the current database id and the MP5UserID, in the session, with
 * a data-protected SETTINGS cookie as backup. The constructor reads the cookie into the fields,
 * and the getters prefer the session value. Setters write both the session and the fields and mark
 * the session as changed. SaveCookieIfChanged then writes the cookie back once per change, so it
 * must run after the setters for the new values to reach the next request.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Results.Databases;

using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

#nullable enable

namespace RENBEBEX.PrinoNex.Services.Options;

public class Settings : ISettings
{
    private readonly IHttpContextAccessor _httpContextAccessor;
    private readonly IConfiguration _configuration;
    private readonly IAppSettings _appSettings;
    /// <summary>
    /// Values from the cookie or the last setter call, used when the session has no non-zero value.
    /// </summary>
    private int? _databaseId;
    private int? _userId;

    public Settings(IHttpContextAccessor httpContextAccessor, IConfiguration configuration, IAppSettings appSettings)
    {
        this._httpContextAccessor = httpContextAccessor;
        this._configuration = configuration;
        this._appSettings = appSettings;
        // Outside a request there is no context, so both fields stay null until a setter runs.
        if (this._httpContextAccessor.HttpContext != null)
        {
            this.LoadFromCookie();
        }
    }

    private void LoadFromCookie()
    {
        // An unreadable or tampered cookie makes Unprotect throw; the catch below ignores it and
        // keeps the fields null.
        string? cookieValue = this._httpContextAccessor.HttpContext!.Request.Cookies["SETTINGS"];

        if (!string.IsNullOrEmpty(cookieValue))
        {
            string unprotectedValue;
            try
            {
                unprotectedValue = this.CookieProtector().Unprotect(cookieValue);
            }
            catch (CryptographicException)
            {
                return;
            }

            this.ParseCookie(unprotectedValue);
        }
    }

    /// <summary>
    /// The purpose string must match between Protect and Unprotect; changing it makes every
    /// existing cookie unreadable, so those cookies are ignored.
    /// </summary>
    private IDataProtector CookieProtector()
    {
        return this._httpContextAccessor.HttpContext!.RequestServices
            .GetRequiredService<IDataProtectionProvider>()
            .CreateProtector("RENBEBEX.PrinoNex.Services.Options.Settings");
    }

    /// <summary>
    /// Returns the session string, or an empty string when there is no session or no such key.
    /// </summary>
    public string GetSetting(string key)
    {
        object? value = null;
        if (this._httpContextAccessor.HttpContext?.Session != null)
        {
            value = this._httpContextAccessor.HttpContext.Session.GetString(key);
        }
        if (value != null)
        {
            return value.ToString()!;
        }

        return string.Empty;
    }

    /// <summary>
    /// Assumes an HttpContext exists. It returns null when the session is unavailable or the key is
    /// absent.
    /// </summary>
    public int? GetIntSetting(string key)
    {
        int? value = null;
        if (this._httpContextAccessor.HttpContext!.Session.IsAvailable && this._httpContextAccessor.HttpContext.Session.Keys.Any(x => x == key))
        {
            value = this._httpContextAccessor.HttpContext.Session.GetInt32(key);
        }

        return value;
    }

    /// <summary>
    /// The change flag is set only when the stored string actually differs, so saving an equal
    /// value does not lead to a cookie rewrite.
    /// </summary>
    public void SaveSetting(string key, string value)
    {
        if (this._httpContextAccessor.HttpContext?.Session == null)
        {
            return;
        }

        if (this._httpContextAccessor.HttpContext.Session.GetString(key) == value)
        {
            return;
        }

        this._httpContextAccessor.HttpContext.Session.SetString(key, value);
        this._httpContextAccessor.HttpContext.Session.SetInt32("SESSIONCHANGED", 1);
    }

    /// <summary>
    /// An unchanged value returns early. Null removes the key, so the getter later falls back to
    /// the field.
    /// </summary>
    public void SaveIntSetting(string key, int? value)
    {
        if (this._httpContextAccessor.HttpContext?.Session == null)
        {
            return;
        }

        if (this._httpContextAccessor.HttpContext.Session.Keys.Any(x => key == x))
        {
            int? originalValue = this._httpContextAccessor.HttpContext.Session.GetInt32(key);
            if (originalValue == value)
            {
                return;
            }
        }

        if (value == null)
        {
            this._httpContextAccessor.HttpContext.Session.Remove(key);
        }
        else
        {
            this._httpContextAccessor.HttpContext.Session.SetInt32(key, (int)value);
        }
        this._httpContextAccessor.HttpContext.Session.SetInt32("SESSIONCHANGED", 1);
    }

    /// <summary>
    /// The flag is removed after the cookie is appended, so later calls in the same session do
    /// nothing until another setter changes a value.
    /// </summary>
    public void SaveCookieIfChanged()
    {
        if (this._httpContextAccessor.HttpContext?.Session != null)
        {
            if (this._httpContextAccessor.HttpContext.Session.Keys.Any(x => x == "SESSIONCHANGED"))
            {
                this.SaveCookie();
                this._httpContextAccessor.HttpContext.Session.Remove("SESSIONCHANGED");
            }
        }
    }

    /// <summary>
    /// The cookie lasts one day, is HttpOnly and strict same-site, and is marked Secure only when
    /// SSL is enabled in the app settings.
    /// </summary>
    public void SaveCookie()
    {
        this._httpContextAccessor.HttpContext!.Response.Cookies.Append(
            "SETTINGS",
            this.CookieProtector().Protect(this.BuildCookie()),
            new CookieOptions
            {
                HttpOnly = true,
                Expires = DateTime.Now.AddDays(1),
                IsEssential = true,
                SameSite = SameSiteMode.Strict,
                Secure = this._appSettings.EnableSSL
            });
    }

    public void Clear()
    {
        // Zero is stored rather than null, and the getters treat zero as unset, so reads fall back
        // to the cookie value, which the setters also set to zero.
        this.CurrentDatabaseID = 0;
        this.MP5UserID = 0;
    }

    public string? CurrentConnectionString { get; set; }
    /// <summary>
    /// Session value first; zero or null falls back to the cookie or setter value. For example,
    /// session 0 with cookie 42 returns 42.
    /// </summary>
    public int? MP5UserID
    {
        get
        {
            int? userId = this.GetIntSetting("MP5UserID");
            if (userId == 0 || userId == null)
            {
                userId = this._userId;
            }

            return userId;
        }
        set
        {
            this.SaveIntSetting("MP5UserID", value);
            this._userId = value;
        }
    }

    /// <summary>
    /// Kept only in the session and never written to the cookie. A null value removes the key.
    /// </summary>
    public Guid? MP5LinkGUID
    {
        get
        {
            Guid? linkGUID = null;
            if (_httpContextAccessor.HttpContext?.Session !=null && this._httpContextAccessor.HttpContext.Session.Keys.Contains("MP5LinkGUID"))
            {
                string? guidString = this._httpContextAccessor.HttpContext.Session.GetString("MP5LinkGUID");
                linkGUID = Guid.Parse(guidString!);
            }

            return linkGUID;
        }

        set
        {
            if (this._httpContextAccessor.HttpContext?.Session != null)
            {
                if (value == null)
                {
                    this._httpContextAccessor.HttpContext.Session.Remove("MP5LinkGUID");
                    
                    return;
                }
               this._httpContextAccessor.HttpContext.Session.SetString("MP5LinkGUID", value.ToString()!);
            }
        }
    }


    /// <summary>
    /// Loads the database record on every read when the id is positive; otherwise returns null. It
    /// cannot be set.
    /// </summary>
    public usp_Database_Load_Result? DatabaseDetails
    {
        get
        {
            if (this.CurrentDatabaseID > 0)
            {
                return GatewayDatabase.GetMP5Database((int)this.CurrentDatabaseID, this._configuration);
            }
            return null;
        }
        set => throw new NotSupportedException();
    }

    /// <summary>
    /// Same lookup rule as MP5UserID, with the session value first and the field when the session
    /// value is zero or null.
    /// </summary>
    public int? CurrentDatabaseID
    {
        get
        {
            int? databaseId = this.GetIntSetting("CurrentDatabaseID");
            if (databaseId == 0 || databaseId == null)
            {
                databaseId = this._databaseId;
            }

            return databaseId;
        }
        set
        {
            this.SaveIntSetting("CurrentDatabaseID", value);
            this._databaseId = value;
        }
    }

    /// <summary>
    /// Expects pairs such as CurrentDatabaseID=3&amp;MP5UserID=42. Unknown names are skipped, and a
    /// value that is not an integer leaves that field unchanged.
    /// </summary>
    private void ParseCookie(string cookieValue)
    {
        // Only the database id is reset before parsing; _userId keeps whatever it had.
        this._databaseId = null;
        string[] array = cookieValue.Split("&");
        foreach (string cookieSub in array)
        {
            string[] bits = cookieSub.Split("=");
            switch (bits[0])
            {
                case "CurrentDatabaseID":
                    if (!int.TryParse(bits[1], out int databaseId))
                    {
                        continue;
                    }
                    this._databaseId = databaseId;
                    break;

                case "MP5UserID":
                    if (!int.TryParse(bits[1], out int userId))
                    {
                        continue;
                    }
                    this._userId = userId;
                    break;
            }

        }
    }

    /// <summary>
    /// Writes only non-null values, joined by an ampersand: id 3 with user 42 gives
    /// CurrentDatabaseID=3&amp;MP5UserID=42, and id 3 with no user gives CurrentDatabaseID=3. The
    /// invariant culture keeps the digits parseable by ParseCookie.
    /// </summary>
    private string BuildCookie()
    {
        StringBuilder sb = new ();

        if (this.CurrentDatabaseID != null)
        {
            sb.Append(CultureInfo.InvariantCulture, $"CurrentDatabaseID={this.CurrentDatabaseID}");
        }

        if (this.MP5UserID != null)
        {
            if (sb.Length > 0)
            {
                sb.Append('&');
            }
            sb.Append(CultureInfo.InvariantCulture, $"MP5UserID={this.MP5UserID}");
        }

        return sb.ToString();
    }
}
