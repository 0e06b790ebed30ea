using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Security.Principal;
using System.Globalization;

using RENBEBEX.BOL;
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.List_Classes;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.PrinoNex.AppCode.ResourceManagers;
using BOL.ClientData;
using BOL;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Services;
 

namespace RENBEBEX.PrinoNex.AppCode
{
    /// <summary>
    /// Some generic helper methods which are useful everywhere..
    /// </summary>
    public sealed class WebHelpers
    {
        /// <summary>
        /// In layout we call this to provide a nice title for the page based on the page header. This function will title case it and add "- MP-Web" to the end.
        /// Note that if the Text DWIM doesn't have a translation for a given text, we will give the title as what is in the view.
        /// </summary>
        /// <param name="resourceKeyOrText"></param>
        /// <returns></returns>
        public static string PageTitle(string resourceKeyOrText)
        {
            // Falls back to the raw text when no translation exists, so the title is built either
            // way.
            string str = GetResource(resourceKeyOrText);
            // Title casing uses the current culture, so for example "site summary" becomes "Site
            // Summary - MP-Web".
            str = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(str) + " - MP-Web";
            return str; 
        }
        

        /// <summary>
        /// Gets any required Session settings..
        /// </summary>
        public static void SetupSession(ISettings settings)
        {
           // Only loads the web user; callers rely on this running after CurrentDatabaseID is set.
           LoadWebUser(settings);
        }
        // For api calls nothing would be setup for MP5 just the username
        public static void SetupMobileWebUser(ISettings settings, String userName)
        {
            // Unlike LoadWebUser, this checks neither authentication nor a selected database and
            // touches no session state, only settings.
            PermissionsManager permMngr = new PermissionsManager(settings);
            var user = permMngr.GetUserForWebLogin(userName);
            if (user != null)
            {
                settings.MP5UserID = user.lUserID;
            }
        }
        

        /// <summary>
        /// Does nothing unless the request is authenticated and a database ID above zero is
        /// selected, so the session keys may stay unset.
        /// </summary>
        private static void LoadWebUser(ISettings settings)
        {
            // okay, has the ASP.NET membership provider been picked up from the network CAS auth and have we got selected db
            if (HttpContext.Current.User.Identity.IsAuthenticated && settings.CurrentDatabaseID > 0)
            {
                PermissionsManager permMngr = new PermissionsManager(settings);
                var user = permMngr.GetUserForWebLogin(CurrentUserName);
                if (user != null)
                {
                        // Session and settings both receive the same user ID, so later code can
                        // read it from either source.
                        HttpContext.Current.Session["MP5UserID"] = user.lUserID;
                        HttpContext.Current.Session["MP5LinkGUID"] = settings.MP5LinkGUID; // we use the link for tracking log tracking at the moment
                        settings.MP5UserID = user.lUserID;
                }
            }
        }

        public static string CurrentUserName
        {
            get { return HttpContext.Current.User.Identity.Name; }
        }

        public static IIdentity CurrentUser
        {
            get { return HttpContext.Current.User.Identity; }
        }

        public static bool IsAuthenticated()
        {
            return HttpContext.Current.User.Identity.IsAuthenticated;
        }

        public static bool IsDebug()
        {
            // Reads the compilation section of the web config, so the result follows the config
            // file, not the build configuration.
            CompilationSection configurations = (CompilationSection)ConfigurationManager.GetSection("system.web/compilation");
            var isDebug = configurations.Debug;
            return isDebug;
        }

        /// <summary>
        /// Our rapping method for GetResource which wraps for the static
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public static string GetResource(string sName)
		{
            // A null translation falls back to the key itself, so this never returns null for a
            // non-null name.
            string s = TranslationExpressionBuilder.TranslateAndFill(sName);
            if (s == null)
                return sName;
            else
                return s;
 		}

        public static string GetDatabaseName(long lDatabaseID)
        {
            GatewayDatabase gatewayDatabase = new GatewayDatabase();
            IEnumerable<RENBEBEX.DAL.Gateway.usp_Database_Load_Result> dbs = gatewayDatabase.ListDatabases();
            IEnumerable<RENBEBEX.DAL.Gateway.usp_Database_Load_Result> dbsWhere = dbs.Where(db => db.ID == lDatabaseID);
            // FirstOrDefault returns null for an unknown ID, so reading DatabaseName then throws a
            // NullReferenceException.
            return dbsWhere.FirstOrDefault().DatabaseName;
        }

        public static bool GetAppSettingAsBoolean(string sKeyName)
        {
            string value = WebConfigurationManager.AppSettings[sKeyName];
            bool result;

            // A missing key or an unparseable value both give false; parsing ignores case, so
            // "TRUE" reads as true.
            if (value != null && bool.TryParse(value.ToLowerInvariant(), out result))
            {
                return result;
            }

            return false;
        }

        /// <summary> Change the current database being used by the users database must be part of the users assigned databases
        /// 
        /// </summary>
        public static void ChangeDatabase(IUserPrincipalityFactory userPrincipalityFactory, UserPrincipalities userPrincipalities, int databaseID, int? selectionId = null)
        {
            // Changes are made on a new Settings instance and reach the client only through
            // SaveCookieIfChanged further down.
            ISettings settings = new Settings();
           
            var gw = new GatewayDatabase();
            using (var gwRepo =new GatewayDatabaseRepository())
            {
                var dataDbRepo = new DataDatabaseRepository();
                var databases = gwRepo.ListDatabasesForUser(userPrincipalities);
                var selectedDatabase = databases.FirstOrDefault(x => x.Id == databaseID);
                // Does nothing at all if the ID is not among the user's databases.
                if (selectedDatabase != null)
                {
                    // Set before the permission lookup below, since PermissionsManager takes these
                    // settings and must see the new database.
                    settings.CurrentDatabaseID = databaseID;
                    try
                    {
                        // Any failure reading or converting the version falls back to 0.1 instead
                        // of aborting the switch.
                        settings.CurrentDatabaseVersion = Convert.ToDouble(dataDbRepo.GetDatabaseVersion(databaseID), CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                        // default to version 0.1
                        settings.CurrentDatabaseVersion = 0.1;
                    }

                    using (var mp5UserRepo = new MP5UsersRepository())
                    {
                        var permMngr = new PermissionsManager(settings);
                        var user = permMngr.GetUserForWebLogin(HttpContext.Current.User.Identity.Name);
                        if (user != null)
                        {
                            var userConfigurationManager = ServiceLocator.Current.Create<IUserConfigurationManager>();
                            MPUser mpUser = mp5UserRepo.GetUser(user.lUserID);
                            settings.MP5UserID = mpUser.lUserID;

                            // The selection is only set when the user resolves in the new
                            // database.
                            if (selectionId != null)
                            {
                                var principalities = userPrincipalityFactory.GetPrincipalities();
                                RENBEBEX.DAL.AsyncHelper.RunSync(userConfigurationManager.SetCurrentSelectionIdAsync(principalities, selectionId.Value));
                            }
                        }
                    }
                   
                    // Loaded after CurrentDatabaseID changes, so the option comes from the newly
                    // selected database.
                    settings.DataTypeMode = MP5OptionsManager.Load("DataTypeMode").sLocal;
                    // Must follow the database change so LoadWebUser sees an ID above zero and
                    // fills the session.
                    SetupSession(settings); // stuff we need for user session before continuing
                    settings.SaveCookieIfChanged();
                    // The stored database for the username is updated last, after settings and
                    // session already point at it.
                    gw.UpdateDatabaseForUsername(HttpContext.Current.User.Identity.Name, databaseID);
                }
            }
        }

        public static bool IsNumeric(string str)
        {
            double val;
            // Parses with the current culture and default number styles, so "1,5" may or may not
            // count depending on locale.
            if (double.TryParse(str, out val))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
